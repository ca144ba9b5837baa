/*
 * Edits one job action. The user picks a device from the action's data storage, then one of the
 * actions offered by that device's COM object, and enters the action data either as text or in an
 * ActiveX editor. Selecting a device rebuilds the action list, and selecting an action swaps the
 * editor. OK writes all choices back to the same IJobAction and calls its Update.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PowerCommon;

namespace ObleDex
{
    // Настройка шага задания: устройство, его действие и данные действия
    public partial class ActionSettings : Form
    {
        /// <summary>
        /// Combo box entry pairing the stored object with its display text, which the combo shows
        /// through ToString.
        /// </summary>
        class Item
        {
            public object Value;
            public string Text;
            public override string ToString() => Text;
        }

        private readonly IJobAction _action;
        private AxSettings ax;

        public ActionSettings(ref IJobAction action)
        {
            InitializeComponent();
            _action = action;
            var devs = action.DataStorage.Devices;
            for (var i = 0; i < devs.Count; i++)
            {
                var d = devs.ByIndex(i);
                cbDevice.Items.Add(new Item { Value = d, Text = d.Name });
            }
            cbEnabled.Checked = action.IsEnabled;
            // Must run before the selections below, because choosing an action hands tbData.Text
            // to the ActiveX editor as its starting data.
            tbData.Text = action.ActionData;
            // Selecting the device fires cbDevice_SelectedIndexChanged, which fills cbAction, so
            // the action lookup must come after it. If no device ID matches, nothing is selected
            // and the action list stays empty.
            cbDevice.SelectedItem = cbDevice.Items.Cast<Item>().FirstOrDefault(d => ((IPowerDataObject)d.Value).ID == _action.DeviceID);
            cbAction.SelectedItem = cbAction.Items.Cast<Item>().FirstOrDefault(a => ((IDeviceAction)a.Value).ID == _action.ActionID);
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        private IDevice Device => (cbDevice.SelectedItem as Item)?.Value as IDevice;
        private IDeviceAction Action => (cbAction.SelectedItem as Item)?.Value as IDeviceAction;

        private void cbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbAction.Items.Clear();
            var dev = Device;
            // Without a CLSID that parses as a Guid, the device offers no actions.
            if (dev == null || !Guid.TryParse(dev.CLSID, out var clsid))
                return;
            // The device's COM class supplies its action list. If it is not an IDeviceObject or
            // Init rejects the device, the list stays empty.
            var obj = PowerExt.StorageNetExt.CreateInstance(Type.GetTypeFromCLSID(clsid), true) as IDeviceObject;
            if (obj == null || !obj.Init(dev))
                return;
            for (var i = 0; i < obj.Actions.Count; i++)
            {
                var a = obj.Actions.ByIndex(i);
                cbAction.Items.Add(new Item { Value = a, Text = a.Name });
            }
        }

        private void cbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Действие с собственным ActiveX-редактором настраивается в нём, иначе данные вводятся текстом.
            if (ax != null)
            {
                // The old editor is removed and disposed first, so the panel holds at most one.
                panelSettings.Controls.Remove(ax);
                ax.Dispose();
                ax = null;
            }
            var act = Action;
            // tbData.Visible reads false until the form is shown, and the constructor comes here before.
            var text = act == null || string.IsNullOrEmpty(act.ConfigActiveX);
            tbData.Visible = text;
            if (!text)
            {
                ax = new AxSettings(act.ConfigActiveX, tbData.Text) { Dock = DockStyle.Fill };
                panelSettings.Controls.Add(ax);
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            var dev = Device;
            var act = Action;
            if (dev == null || act == null)
            {
                MessageBox.Show("Выберите устройство и действие", "Действие", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _action.DeviceID = ((IPowerDataObject)dev).ID;
            _action.ActionID = act.ID;
            _action.IsEnabled = cbEnabled.Checked;
            // The data comes from the ActiveX editor when one is shown, otherwise from the text.
            _action.ActionData = ax != null ? ax.Settings : tbData.Text;
            _action.Update();
            // Reached only after validation, so Cancel or a rejected OK leaves the action
            // unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
