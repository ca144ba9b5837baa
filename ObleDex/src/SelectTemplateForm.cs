using System;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Picks a configuration template for devices of one type and level; with allTypes set the type is not
    /// checked. OK without a chosen template keeps the dialog open.
    /// </summary>
    public partial class SelectTemplateForm : Form
    {
        public SelectTemplateForm(dbPowerExtDataContext context, bool allTypes, string typeName, int level)
        {
            InitializeComponent();
            Text += $" ({typeName}, уровень {level})";
            templatesGridControl.DataSource = context.Query<template>().ToList()
                .Where(t => t.template_level == level && (allTypes || t.parent_device_type?.TYPE_NAME == typeName))
                .OrderBy(t => t.template_name).ToList();
        }

        public template SelectedTemplate => templatesGridView.GetFocusedRow() as template;

        private void okButton_Click(object sender, EventArgs e)
        {
            if (SelectedTemplate == null)
            {
                MessageBox.Show("Выберите шаблон конфигурации.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
            }
        }

        private void templatesGridControl_DoubleClick(object sender, EventArgs e)
        {
            if (SelectedTemplate != null)
                DialogResult = DialogResult.OK;
        }
    }
}
