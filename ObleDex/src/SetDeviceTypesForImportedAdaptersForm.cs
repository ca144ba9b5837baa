/*
 * Lists each archive with its device and lets the user choose a device type from all types, sorted
 * by name. The type column reads and writes a private copy of the dictionary, while the device
 * column is derived from each archive's device.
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
    /// Device types of the child devices that the checked archives become on import. The caller's dictionary is
    /// filled in place on OK; Cancel leaves it as it was.
    /// </summary>
    public partial class SetDeviceTypesForImportedAdaptersForm : Form
    {
        readonly Dictionary<adapters, Devices_Type> result;
        readonly Dictionary<adapters, Devices_Type> types;

        public SetDeviceTypesForImportedAdaptersForm(dbPowerExtDataContext context, Dictionary<adapters, Devices_Type> adaptersDevTypes)
        {
            InitializeComponent();
            result = adaptersDevTypes;
            types = new Dictionary<adapters, Devices_Type>(adaptersDevTypes);
            devTypesLookUpEdit.DataSource = context.Devices_Type.ToList().OrderBy(t => t.TYPE_NAME).ToList();
            // Rows sort by device name, then by logical ID, so the archives of one device sit
            // together.
            adaptersGridControl.DataSource = types.Keys.OrderBy(a => a.devices.DEVICE_NAME).ThenBy(a => a.ADAPTER_LOGICAL_ID).ToList();
        }

        private void adaptersGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var ad = (adapters)e.Row;
            // Only the type column is two-way; the device name column cannot be edited and is
            // computed here on read.
            if (e.Column == devTypeGridColumn)
            {
                if (e.IsGetData) e.Value = types[ad];
                else types[ad] = e.Value as Devices_Type;
            }
            else if (e.Column == deviceGridColumn && e.IsGetData)
                e.Value = ad.devices.DEVICE_NAME;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Without this, a type chosen in a still-open editor would not reach types.
            adaptersGridView.CloseEditor();
            foreach (var pair in types)
                result[pair.Key] = pair.Value;
        }
    }
}
