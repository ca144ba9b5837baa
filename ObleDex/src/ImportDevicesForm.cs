/*
 * Shows a tree of devices and their adapters, lets the user check the ones to import, and runs the
 * import in one of four modes picked in the radio group. Nodes already marked as loaded cannot be
 * checked, and checking a node passes the new state down to its children. The checked nodes are
 * read into SelectedDevices and SelectedAdapters. Two dictionaries follow that selection: one maps
 * adapters to device types, the other maps devices to configuration templates. Both are handed to
 * sub-dialogs for editing and then, together with Mode and ParentRealDevice, to
 * ImportFromStandardDevicesLogic.ImportMainMethod. After a successful import the user may keep the
 * form open, and the tree is then rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PowerExt;
using DevExpress.Xpo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.Data.Filtering;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using TagsBindingForms;


namespace ObleDex
{
    public partial class ImportDevicesForm : Form
    {
        /// <summary>
        /// One data context serves the real-device lookup, the sub-dialogs and the import call, so
        /// objects picked in one of them belong to the same session as the others.
        /// </summary>
        dbPowerExtDataContext context;

        public List<devices> SelectedDevices = new List<devices>();
        public List<adapters> SelectedAdapters = new List<adapters>();
        /// <summary>
        /// Keys follow SelectedAdapters through UpdateAdaptersDevTypesDictionary. A value stays
        /// null until a device type is assigned, and ValidateInfo rejects null values in the modes
        /// that create child devices.
        /// </summary>
        public Dictionary<adapters, Devices_Type> DevTypesForSelectedAdaptersDictionary = new Dictionary<adapters, Devices_Type>();
        public Dictionary<devices, template> ConfigurationTemplatesForSelectedDevicesDictionary = new Dictionary<devices, template>();
        /// <summary>
        /// Passed to ImportMainMethod together with UpdatedRealDevs; nothing in this form adds
        /// items to either list.
        /// </summary>
        public List<acc_RealDevice> AddedRealDevs = new List<acc_RealDevice>();
        public List<acc_RealDevice> UpdatedRealDevs = new List<acc_RealDevice>();

        private bool ShowAllDevices
        {
            get { return showAllCheckEdit.Checked; }
        }

        public ImportMode Mode { get; set; }

        /// <summary>
        /// The designer starts EditValue as a display string, so the "as" cast gives null until a
        /// real device is picked; ValidateInfo treats null as "no parent chosen".
        /// </summary>
        acc_RealDevice ParentRealDevice 
        {
            get { return parentRealDeviceSearchLookUpEdit.EditValue as acc_RealDevice; }
        }


        public ImportDevicesForm(dbPowerExtDataContext dbcontext)
        {
            InitializeComponent();

            context = dbcontext;
            realDevsXpCollection.Session = context;
            // Restricts the parent lookup to real devices whose Parent is null, so only top-level
            // devices can be picked as parents.
            realDevsXpCollection.Filter = new UnaryOperator(UnaryOperatorType.IsNull, "Parent");
        }

        private void ImportDevicesForm_Load(object sender, EventArgs e)
        {
            UpdateTree();
            // The label sizes itself only vertically with word wrap on, so fixing the width lets
            // long mode descriptions wrap and grow downward.
            modeDescriptonLabelControl.Width = 650;
        }

        private void UpdateTree()
        {
            // A wait form stays up while CreateTree rebuilds the nodes and is closed right after.
            SplashScreenManager.ShowDefaultWaitForm(this, true, true, false, 500, NewWaitForm.WaitFormCaption,
                   NewWaitForm.WaitFormDescription_LoadData);

            CreateTree();

            SplashScreenManager.CloseDefaultWaitForm();
        }

        private void treeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {

        }

        /// <summary>
        /// Nodes marked loaded cannot be checked. An unloaded device with at least one loaded child
        /// also keeps its own state; the new state (e.State) is instead applied to its unloaded
        /// children. So such a device never becomes a checked device node, only its free adapters
        /// do.
        /// </summary>
        private void treeList1_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            if (e.Node[isLoadedTreeListColumn] != null)
            {
                if ((bool)e.Node[isLoadedTreeListColumn])
                {
                    e.CanCheck = false;
                }
                else if (e.Node.Tag is devices)
                {
                    if (e.Node.Nodes.Any(n => (bool)n[isLoadedTreeListColumn]))
                    {
                        checkAllChildNodes(e.Node, e.State == CheckState.Checked);
                        e.CanCheck = false;
                    }
                }
            }
        }

        /// <summary>
        /// For devices that are not registrars, any adapter reference counts as loaded. For
        /// registrars, a reference counts only when its real device has a parent and it holds as
        /// many parameter references as the adapter has parameters. For example, an adapter with 5
        /// parameters and a reference covering 3 is not loaded.
        /// </summary>
        private bool IsLoadedAdapter(adapters ad)
        {
            if (!StorageNetExt.isRegistrar(Guid.Parse(ad.devices.DEVICE_CLSID)))
                return ad.acc_ref_adapterss.Any();
            else
                return ad.acc_ref_adapterss.Where(a => a.real_device.Parent != null && a.acc_ref_parameters.Count == ad.adapter_parameters.Count).Select(a => a.real_device).Distinct().Any();
        }

        /// <summary>
        /// All() returns true on an empty sequence, so a device with no adapters counts as loaded.
        /// </summary>
        private bool IsLoadedDevice(devices dev)
        {
            return dev.adapters.All(ad => IsLoadedAdapter(ad));
        }

        private void showAllCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTree();
        }

        private void treeList1_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.HasChildren)
            {
                // Runs after the node's own state has changed, so e.Node.Checked is the new state
                // to spread.
                checkVisibleChildNodes(e.Node, e.Node.Checked);
            }
        }

        /// <summary>
        /// Children that the filter hides and children already loaded are skipped. Device children
        /// get all their unloaded children set, whether visible or not; other children recurse
        /// through their visible descendants only.
        /// </summary>
        private void checkVisibleChildNodes(TreeListNode node, bool check)
        {
            foreach(TreeListNode n in node.Nodes)
            {
                if (n.Visible && !(bool)n[isLoadedTreeListColumn])
                {
                    if (n.Tag is devices)
                        checkAllChildNodes(n, check);
                    else
                        checkVisibleChildNodes(n, check);

                    // Mirrors the BeforeCheckNode rule: a device that has a loaded child is never
                    // checked itself.
                    if ((!(n.Tag is devices)) || (!(n.Nodes.Any(nd => (bool)nd[isLoadedTreeListColumn]))))
                    {
                        treeList1.SetNodeCheckState(n, check ? CheckState.Checked : CheckState.Unchecked);
                    }
                }
            }
        }

        /// <summary>
        /// Works on direct children only and ignores visibility, unlike checkVisibleChildNodes.
        /// </summary>
        private void checkAllChildNodes(TreeListNode node, bool check)
        {
            foreach (TreeListNode n in node.Nodes)
            {
                if (!(bool)n[isLoadedTreeListColumn])
                {
                    treeList1.SetNodeCheckState(n, check ? CheckState.Checked : CheckState.Unchecked);
                }
            }
        }

        /// <summary>
        /// The node Tag holds the entity; device and adapter nodes are told apart by its type.
        /// </summary>
        private List<devices> GetSelectedDevices()
        {
            return treeList1.GetAllCheckedNodes().Where(n => n.Tag is devices).Select(n => (n.Tag as devices)).ToList();
        }

        private List<adapters> GetSelectedAdapters()
        {
            return treeList1.GetAllCheckedNodes().Where(n => n.Tag is adapters).Select(n => (n.Tag as adapters)).ToList();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Mode == ImportMode.AddAdaptersAsChildrenToRealDevice || Mode == ImportMode.AddAdaptersToRealDevice)
            {
                parentRealDeviceSearchLookUpEdit.Enabled = true;
            }
            else
            {
                parentRealDeviceSearchLookUpEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Parent lookup is enabled in the two modes that add adapters to an existing device.
        /// Device-type assignment is enabled in the two modes that create child devices. Template
        /// assignment is enabled in the two modes that create new devices.
        /// </summary>
        private void SetElementsAvailability()
        {
            parentRealDeviceSearchLookUpEdit.Enabled = Mode == ImportMode.AddAdaptersToRealDevice || Mode == ImportMode.AddAdaptersAsChildrenToRealDevice;
            setDeviceTypesForAdaptersButton.Enabled = Mode == ImportMode.ImportDevicesWithAddingAdaptersAsChildren || Mode == ImportMode.AddAdaptersAsChildrenToRealDevice;
            setConfigurationTemplatesForDevicesButton.Enabled = Mode == ImportMode.ImportDevicesAsFullCopy || Mode == ImportMode.ImportDevicesWithAddingAdaptersAsChildren;
        }

        /// <summary>
        /// Keeps existing assignments and only adds or drops keys. For example, keys {A,B} with B
        /// typed and selection {B,C}: A is removed, C is added as null, and B keeps its type.
        /// Copying the keys with ToList matters because Except is lazy; enumerating the live Keys
        /// while removing entries would throw.
        /// </summary>
        private void UpdateAdaptersDevTypesDictionary()
        {
            List<adapters> keysList = DevTypesForSelectedAdaptersDictionary.Keys.ToList();

            IEnumerable<adapters> addedAdapters = SelectedAdapters.Except<adapters>(keysList);
            IEnumerable<adapters> removedAdapters = keysList.Except<adapters>(SelectedAdapters);

            foreach (adapters a in addedAdapters)
            {
                DevTypesForSelectedAdaptersDictionary.Add(a, null);
            }

            foreach (adapters a in removedAdapters)
            {
                DevTypesForSelectedAdaptersDictionary.Remove(a);
            }
        }

        private void UpdateDevicesConfigurationTemplatesDictionary()
        {
            List<devices> keysList = ConfigurationTemplatesForSelectedDevicesDictionary.Keys.ToList();

            IEnumerable<devices> addedDevices = SelectedDevices.Except<devices>(keysList);
            IEnumerable<devices> removedDevices = keysList.Except<devices>(SelectedDevices);

            foreach (devices d in addedDevices)
            {
                ConfigurationTemplatesForSelectedDevicesDictionary.Add(d, null);
            }

            foreach (devices d in removedDevices)
            {
                ConfigurationTemplatesForSelectedDevicesDictionary.Remove(d);
            }
        }

        /// <summary>
        /// The selection is re-read first so the dialog sees the current checks. The same
        /// dictionary instance is handed to the dialog.
        /// </summary>
        private void setDeviceTypesForAdaptersButton_Click(object sender, EventArgs e)
        {
            SelectedAdapters = GetSelectedAdapters();
            UpdateAdaptersDevTypesDictionary();
            SetDeviceTypesForImportedAdaptersForm dtfrm = new SetDeviceTypesForImportedAdaptersForm(context, DevTypesForSelectedAdaptersDictionary);
            dtfrm.ShowDialog();
        }

        private void setConfigurationTemplatesForDevicesButton_Click(object sender, EventArgs e)
        {
            SelectedDevices = GetSelectedDevices();
            UpdateDevicesConfigurationTemplatesDictionary();
            SetConfigurationTemplatesForImportedDevicesForm ctfrm = new SetConfigurationTemplatesForImportedDevicesForm(context, ConfigurationTemplatesForSelectedDevicesDictionary);
            ctfrm.ShowDialog();
        }

        /// <summary>
        /// Lists are refreshed before the dictionaries because the dictionary updates diff against
        /// these lists.
        /// </summary>
        private void UpdateAllLists()
        {
            SelectedDevices = GetSelectedDevices();
            SelectedAdapters = GetSelectedAdapters();
            UpdateDevicesConfigurationTemplatesDictionary();
            UpdateAdaptersDevTypesDictionary();
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes follow the order of the radio items in the designer. Any other index (such
            // as -1) leaves Mode unchanged, but the controls and the description are still
            // refreshed.
            switch (radioGroup1.SelectedIndex)
            {
                case (0):
                    {
                        Mode = ImportMode.ImportDevicesAsFullCopy;
                        break;
                    }
                case (1):
                    {
                        Mode = ImportMode.ImportDevicesWithAddingAdaptersAsChildren;
                        break;
                    }
                case (2):
                    {
                        Mode = ImportMode.AddAdaptersToRealDevice;
                        break;
                    }
                case (3):
                    {
                        Mode = ImportMode.AddAdaptersAsChildrenToRealDevice;
                        break;
                    }

            }

            SetElementsAvailability();
            SetDescriptionForImportMode();
        }

        private void SetDescriptionForImportMode()
        {
            switch (Mode)
            {
                case ImportMode.ImportDevicesAsFullCopy:
                    modeDescriptonLabelControl.Text = "При данном режиме импорта можно указать шаблоны конфигурации, которые будут применены к новым физическим устройствам.";
                    break;
                case ImportMode.ImportDevicesWithAddingAdaptersAsChildren:
                    modeDescriptonLabelControl.Text = "При данном режиме импорта необходимо указать типы устройств для создаваемых на основе архивов данных подчиненных устройств. " +
                        "Для новых родительских устройств можно выбрать применяемый шаблон конфигурации.";
                    break;
                case ImportMode.AddAdaptersToRealDevice:
                    modeDescriptonLabelControl.Text = "При данном режиме импорта необходимо указать родительское физическое устройство, к которому будут добавлены выбранные архивы данных.";
                    break;
                case ImportMode.AddAdaptersAsChildrenToRealDevice:
                    modeDescriptonLabelControl.Text = "При данном режиме импорта необходимо указать родительское физическое устройство, к которому в качестве новых подчиненных устройств будут добавлены" +
                        " выбранные архивы данных. Для каждого нового устройства требуется указать тип.";
                    break;
            }
        }

        private bool CheckIfAllAdaptersHasDeviceTypeAssigned()
        {
            // Also true when no adapters are selected.
            return !DevTypesForSelectedAdaptersDictionary.Values.Any(val => val == null);
        }

        /// <summary>
        /// Device modes need at least one checked device. Adapter modes need at least one checked
        /// adapter and a parent device. The two child-creating modes also need a type for every
        /// selected adapter. For example, in AddAdaptersAsChildrenToRealDevice with a parent set
        /// and 3 adapters, one of them untyped, the result is false.
        /// </summary>
        private bool ValidateInfo()
        {
            UpdateAllLists();
            if (((Mode == ImportMode.ImportDevicesAsFullCopy) || (Mode == ImportMode.ImportDevicesWithAddingAdaptersAsChildren)) && (!SelectedDevices.Any()))
            {
                return false;
            }
            else if (((Mode == ImportMode.AddAdaptersToRealDevice) || (Mode == ImportMode.AddAdaptersAsChildrenToRealDevice)) && (!SelectedAdapters.Any() || ParentRealDevice == null))
            {
                return false;
            }
            else if (((Mode == ImportMode.ImportDevicesWithAddingAdaptersAsChildren) || (Mode == ImportMode.AddAdaptersAsChildrenToRealDevice)) && !CheckIfAllAdaptersHasDeviceTypeAssigned())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK, so each path that must keep the form
        /// open resets DialogResult to None.
        /// </summary>
        private void startImportButton_Click(object sender, EventArgs e)
        {
            if (ValidateInfo())
            {
                try
                {
                    ImportFromStandardDevicesLogic.ImportMainMethod(
                        SelectedDevices, SelectedAdapters, Mode, DevTypesForSelectedAdaptersDictionary,
                        ConfigurationTemplatesForSelectedDevicesDictionary, ParentRealDevice, AddedRealDevs, UpdatedRealDevs, context
                    );

                    if (MessageBox.Show("Выбранные устройства и архивы были успешно добавлены в расширенную базу данных. Вы хотите продолжить импорт?", "Продолжить импорт?", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DialogResult = DialogResult.None;

                        // The tree is rebuilt so that items just imported now show as loaded and
                        // cannot be checked again.
                        UpdateTree();
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("При выполнении процесса импорта произошла ошибка! \r\n" + ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                }
            }
            else
            {
                MessageBox.Show("Для начала процесса импорта укажите всю необходимую информацию!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }
        }

        private void treeList1_FilterNode(object sender, FilterNodeEventArgs e)
        {
            // A child of a visible device node is forced visible and marked handled, so the name
            // auto-filter never hides the adapters of a device that is shown. Every other node
            // falls back to the default filtering.
            if (e.Node.ParentNode != null)
            {
                if (e.Node.ParentNode.Tag is devices && e.Node.ParentNode.Visible)
                {
                    e.Node.Visible = true;
                    e.Handled = true;
                    return;
                }
            }
        }

   
    }
}
