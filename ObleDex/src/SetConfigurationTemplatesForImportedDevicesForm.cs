/*
 * Lets the user pick a template for each imported device from the level-0 templates, narrowed to
 * that device's type. Grid edits go through an unbound column into a private copy of the caller's
 * dictionary, and only the OK handler writes them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Configuration templates applied to the new top-level devices after import: each device is offered the
    /// first-level templates of its own device type. The caller's dictionary is filled in place on OK.
    /// </summary>
    public partial class SetConfigurationTemplatesForImportedDevicesForm : Form
    {
        readonly Dictionary<devices, template> result;
        readonly Dictionary<devices, template> templates;
        readonly List<template> allTemplates;

        public SetConfigurationTemplatesForImportedDevicesForm(dbPowerExtDataContext context, Dictionary<devices, template> devicesTemplates)
        {
            InitializeComponent();
            result = devicesTemplates;
            templates = new Dictionary<devices, template>(devicesTemplates);
            // Rows are fetched with the level filter and then sorted by name in memory after
            // ToList.
            allTemplates = context.Query<template>().Where(t => t.template_level == 0).ToList().OrderBy(t => t.template_name).ToList();
            templatesLookUpEdit.DataSource = allTemplates;
            devicesGridControl.DataSource = templates.Keys.OrderBy(d => d.DEVICE_NAME).ToList();
        }

        private List<template> TemplatesFor(devices dev) => allTemplates.Where(t => t.parent_device_type?.Type_Guid == dev.DEVICE_CLSID).ToList();

        private void devicesGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column != templateGridColumn) return;
            var dev = (devices)e.Row;
            // Rows come from templates.Keys, so the lookup always finds the device; a value that
            // is not a template stores null.
            if (e.IsGetData) e.Value = templates[dev];
            else templates[dev] = e.Value as template;
        }

        private void devicesGridView_ShownEditor(object sender, EventArgs e)
        {
            // The repository item keeps the full list from the constructor, and only the opened
            // editor gets this row's own templates.
            if (devicesGridView.FocusedColumn == templateGridColumn && devicesGridView.ActiveEditor is LookUpEdit edit && devicesGridView.GetFocusedRow() is devices dev)
                edit.Properties.DataSource = TemplatesFor(dev);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Posts a still-open cell edit into templates before the entries are copied.
            devicesGridView.CloseEditor();
            foreach (var pair in templates)
                result[pair.Key] = pair.Value;
        }
    }
}
