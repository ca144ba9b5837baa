/*
 * Builds one physical device from a name, an optional type, a code and a serial number, either at
 * top level or under the given parent. The constructor loads the types and sets the captions. On
 * OK the name is checked, then the device is created in the passed context, saved, committed and
 * kept in NewDevice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Adds a physical device: a top-level one, or a child of the given device. The device is saved on OK and
    /// handed back in NewDevice.
    /// </summary>
    public partial class AddNewRealDeviceForm : Form
    {
        readonly dbPowerExtDataContext context;
        readonly acc_RealDevice parentDevice;

        public AddNewRealDeviceForm(dbPowerExtDataContext dbcontext, acc_RealDevice parent)
        {
            InitializeComponent();
            context = dbcontext;
            parentDevice = parent;
            // Types are pulled into memory and then sorted by name. ValueMember "This" makes
            // EditValue the type object itself.
            devTypeLookUpEdit.Properties.DataSource = context.Devices_Type.ToList().OrderBy(t => t.TYPE_NAME).ToList();
            parentLabelControl.Text = parent == null ? "Новое устройство верхнего уровня" : $"Подчиненное устройство для: {parent.Name}";
            if (parent != null) Text = "Добавление подчиненного устройства";
        }

        public string RealDeviceName => (nameTextEdit.Text ?? "").Trim();
        public acc_RealDevice NewDevice { get; private set; }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (RealDeviceName == "")
            {
                MessageBox.Show("Укажите наименование устройства.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // okButton has DialogResult OK, so without resetting it to None the dialog would
                // close on an empty name.
                DialogResult = DialogResult.None;
                return;
            }
            // The "as" cast leaves DeviceType null when no type is chosen.
            NewDevice = new acc_RealDevice(context) { Name = RealDeviceName, DeviceType = devTypeLookUpEdit.EditValue as Devices_Type, Parent = parentDevice };
            NewDevice.SetCodeSerial(codeTextEdit.Text, serialTextEdit.Text);
            NewDevice.Save();
            context.CommitChanges();
        }
    }
}
