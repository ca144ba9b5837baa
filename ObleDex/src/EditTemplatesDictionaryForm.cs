/*
 * Lists configuration templates in a grid bound to a plain list that is loaded once. The list is
 * sorted by device type name, then level, then name. Only the name can be edited: it is checked to
 * be non-blank, and each accepted change is submitted straight away. The record count column is
 * unbound and is filled per row from the template's configurations. Deleting removes the template
 * from the database and then from the list, and the grid is refreshed by hand because the list
 * does not notify it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// The dictionary of configuration templates: a template is renamed in place or deleted with its records;
    /// each change is saved at once, like the other dictionaries.
    /// </summary>
    public partial class EditTemplatesDictionaryForm : Form
    {
        readonly dbPowerExtDataContext context;
        readonly List<template> templates;

        public EditTemplatesDictionaryForm(dbPowerExtDataContext dbcontext)
        {
            InitializeComponent();
            context = dbcontext;
            // The first `ToList` brings all templates into memory, so the null-safe sort runs
            // locally; a template with no device type sorts first, because null orders before any
            // string.
            templates = context.Query<template>().ToList().OrderBy(t => t.parent_device_type?.TYPE_NAME).ThenBy(t => t.template_level).ThenBy(t => t.template_name).ToList();
            templatesGridControl.DataSource = templates;
        }

        private void templatesGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The count is read each time the grid asks for a cell of the records column.
            if (e.IsGetData && e.Column == recordsGridColumn)
                e.Value = ((template)e.Row).template_configurations.Count;
        }

        private void templatesGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Applies only while the name column is being edited; a blank or whitespace-only value
            // such as "  " is rejected.
            if (templatesGridView.FocusedColumn == nameGridColumn && string.IsNullOrWhiteSpace(e.Value as string))
            {
                e.Valid = false;
                e.ErrorText = "Наименование шаблона не может быть пустым.";
            }
        }

        private void templatesGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            context.SubmitChanges();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (!(templatesGridView.GetFocusedRow() is template tmp)) return;
            if (MessageBox.Show($"Удалить шаблон \"{tmp.template_name}\"?", "Удаление шаблона", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The database delete is submitted first; only then is the row dropped from the list
            // and the grid refreshed.
            context.Remove(tmp, true);
            context.SubmitChanges();
            templates.Remove(tmp);
            templatesGridControl.RefreshDataSource();
        }
    }
}
