/*
 * Main application window for a device and address database. The constructor binds XPO collections
 * of acc_PostAdress, acc_LevelType, acc_RealDevice and schedules objects to the address tree,
 * lookup and grid controls. Main3_Load gates startup on the license object: it records the serial
 * number, fills the shared usedDBs map with one GUID per licensed component, starts an update
 * check on a separate thread, loads the updater assembly and plugin DLLs, and finally opens
 * database selection. The selected device lives in CurrentRealDev, and its level and root are
 * derived from its Parent chain. The static Updater and SerialNumber are shared with Feedback,
 * which sends an exception report only once the user has agreed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using PowerExt;

namespace ObleDex
{
    public partial class Main3 : DevExpress.XtraEditors.XtraForm
    {
        private TDatabase _tdb;
        public dbPowerExtDataContext dbContext;
        private EditAccResourcesControl accResControl = null;
        private schedules CurrentLockedGroupSchedule;
        /// <summary>
        /// Maps each acc_groups object to the tree node that shows it, so a group can be found in
        /// the tree without walking it.
        /// </summary>
        private Dictionary<acc_groups, TreeListNode> groupNodes = new Dictionary<acc_groups, TreeListNode>();
        FDataView _dataView;
        private acc_RealDevice currentRealDev;
        /// <summary>
        /// The getter returns the backing field. The setter calls OnAdapterSelect on every
        /// assignment, including null or the same device, so code that must change the selection
        /// quietly has to write currentRealDev directly.
        /// </summary>
        private acc_RealDevice CurrentRealDev
        {
            get => currentRealDev;
            set { currentRealDev = value; OnAdapterSelect(currentRealDev); }
        }

        // уровень связи, на котором находится устройство в дереве - 0, 1 или 2.
        private int CurrentRealDevLevel
        {
            // Only the first two Parent links are tested. A device with a grandparent reports 2
            // even if the chain goes deeper, and -1 means no device is selected. Example: a device
            // whose Parent has no Parent gives 1.
            get
            {
                if (CurrentRealDev != null)
                    if (CurrentRealDev.Parent == null)
                        return 0;
                    else if (CurrentRealDev.Parent.Parent == null)
                        return 1;
                    else
                        return 2;
                else
                    return -1;
            }
        }

        // корневое устройство для текущего адаптера
        private acc_RealDevice CurrentRealDevRoot
        {
            get
            {
                // Walks up as many Parent links as the level reports. With no selection (-1) it
                // returns null. For chains deeper than three it returns the grandparent, not the
                // topmost device.
                switch (CurrentRealDevLevel)
                {
                    case 0: return CurrentRealDev;
                    case 1: return CurrentRealDev.Parent;
                    case 2: return CurrentRealDev.Parent.Parent;
                    default: return null;
                }
            }
        }

        private FJobs _frmJobs;
        private TreeListNode root;

        /// <summary>
        /// Holds the Updater.Updater type loaded from updater.exe, or null. It is static so the
        /// static Feedback method can reach it; null turns all error reporting off.
        /// </summary>
        public static Type Updater;
        private FLoraRegistration frmLoraReg;

        private IContainer components = null;

        private BarManager barManager1;
        private Bar bar1;
        private Bar bar2;
        private BarSubItem barSubItem1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private SplitContainerControl splitContainerControl1;
        private BarSubItem barSubItem2;
        private BarSubItem barSubItem3;
        private BarSubItem barSubItem4;
        private BarSubItem barSubItem5;
        private BarButtonItem customersBarButtonItem;
        private BarButtonItem addressTypesBarButtonItem;
        private BarButtonItem devTypesBarButtonItem;
        private BarButtonItem resTypesBarButtonItem;
        private BarButtonItem barButtonItem1;
        private BarButtonItem bSelectDB;
        private ImageList icons;
        private BarButtonItem barButtonItem6;
        private BarButtonItem bAddAddress;
        private BarButtonItem bAddAddressChild;
        private BarButtonItem addNewDeviceBarButtonItem;
        private BarButtonItem bAddDevice;
        private BarButtonItem bAddChildDevice;
        private TreeList realDevicesTreeList;
        private TreeListColumn realDevNameColumn;
        private SplitContainerControl splitContainerControl2;
        private SplitContainerControl splitContainerControl3;
        private TextEdit realDeviceTypeTextEdit;
        private LabelControl labelControl1;
        private TextEdit realDeviceNameTextEdit;
        private LabelControl labelControl2;
        private TreeListLookUpEdit realDeviceAddressTreeListLookUpEdit;
        private TreeList treeAddresses;
        private LabelControl labelControl3;
        private XPCollection postAddressXpCollection;
        private XPCollection levelTypeXpCollection;
        private TreeListColumn addressNameTreeListColumn;
        private TreeListColumn treeListColumn2;
        private TreeListColumn levelTypeTreeListColumn;
        private RepositoryItemLookUpEdit repositoryLevelType;
        private TreeListColumn treeListColumn6;
        private TreeListColumn latitudeTreeListColumn;
        private TreeListColumn longitudeTreeListColumn;
        private TreeListColumn fullNameTreeListColumn;
        private TextEdit realDeviceSerialNumberTextEdit;
        private LabelControl labelControl4;
        private SimpleButton saveTemplateButton;
        private SimpleButton assignParamsToChildrenButton;
        private SimpleButton addChildDeviceButton;
        private PopupMenu popupMenu1;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarButtonItem addressesBarButtonItem;
        private BarButtonItem barButtonItem10;
        private BarLinkContainerItem barLinkContainerItem1;
        private BarListItem barListItem1;
        private BarSubItem barSubItem6;
        private BarSubItem barSubItem7;
        private BarSubItem barSubItem;
        private BarButtonItem rdUserFieldsDescriptionsBarButtonItem;
        private BarButtonItem rdUserFieldsValuesBarButtonItem;
        private BarSubItem barSubItem9;
        private BarButtonItem customersUserFieldDescriptionsBarButtonItem;
        private BarButtonItem customersUserFieldValuesBarButtonItem;
        private BarToolbarsListItem barToolbarsListItem1;
        private BarButtonItem barButtonItem11;
        private BarButtonItem deleteRealBarButtonItem;
        private SimpleButton applyTemplateButton;
        private TreeListColumn realDevCodeColumn;
        private TextEdit realDeviceCodeTextEdit;
        private LabelControl labelControl5;
        private SimpleButton getAddressFromParentButton;
        private SimpleButton setAddressToChildrenButton;
        private TableLayoutPanel tableLayoutPanel1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage tabInfo;
        private XtraTabPage tabMain;
        private BarSubItem barSubItem8;
        private BarButtonItem importDevicesBarButtonItem;
        private BarButtonItem updateRealDevsNamesBarButtonItem;
        private BarSubItem barSubItem10;
        private BarButtonItem contractsBarButtonItem;
        private BarButtonItem createContractsBarButtonItem;
        private BarButtonItem editUserAccountsBarButtonItem;
        private SimpleButton setCheckDateToChildrenButton;
        private SimpleButton setProduceDateToChildrenButton;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private DateEdit produceDateEdit;
        private DateEdit checkDateEdit;
        private BarButtonItem getSerialNumBarButtonItem;
        private BarSubItem barSubItem11;
        private BarButtonItem updateSerialNumberForNevaButtonItem;
        private BarButtonItem updateSerialNumberForSmartonButtonItem;
        private BarButtonItem updateSerialNumberForMercury23xButtonItem;
        private BarButtonItem updateSerialNumberForAllButtonItem;
        private BarButtonItem barButtonItem2;
        private LabelControl labelControl8;
        private SpinEdit checkPeriodSpinEdit;
        private BarButtonItem templatesDictionaryBarButton;
        private BarButtonItem applyTemplatesToManyDevsButtonItem;
        private BarButtonItem rdUserFieldsValuesWithAdditionsBarButtonItem;
        private BarButtonItem rdStructureViewerButtonItem;
        private BarButtonItem modificationsBarButtonItem;
        private BarSubItem barSubItem12;
        private BarButtonItem addressDecriptionDefinitionsBarButtonItem;
        private BarButtonItem addressDescriptionValuesBarButtonItem;
        private BarSubItem barSubItem13;
        private BarButtonItem modificationDescriptionDefinitionsBarButtonItem;
        private BarButtonItem modificationDescriptionValuesBarButtonItem;
        private XtraTabPage tabAction;
        private SplitContainerControl splitContainerControl4;
        private ListView devOpsListView;
        private BarSubItem barSubItem14;
        private BarButtonItem addSimpleGroupBarButtonItem;
        private BarButtonItem addLockedGroupBarButtonItem;
        private BarButtonItem deleteGroupBarButtonItem;
        private BarButtonItem eventTypesBarButtonItem;
        private BarButtonItem schedulesDictionaryBarButtonItem;
        private BarButtonItem scheduleManagerBarButtonItem;
        private BarSubItem barSubItem15;
        private BarButtonItem editAPISettingsBarButtonItem;
        private BarButtonItem barButtonItem3;
        private XtraTabPage tabGroup;
        private SplitContainerControl splitContainerControl5;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private TextEdit groupNameTextEdit;
        private TextBox currentScheduleTextBox;
        private TextEdit currSchedCRCTextEdit;
        private Label label2;
        private Label label3;
        private SimpleButton viewCurrentScheduleButton;
        private SimpleButton assignNewScheduleButton;
        private SimpleButton sendSchedToAllDevsInGroupButton;
        private SimpleButton sendSchedToErrorDevsInGroupButton;
        private SimpleButton startScheduleControlOperationButton;
        private XPCollection schedulesXpCollection;
        private XPCollection realDevsXpCollection;
        private GridControl gridControl1;
        private GridView realDevsGridView;
        private GridColumn rdNameGridColumn;
        private GridColumn statusGridColumn;
        private GridColumn CRCGridColumn;
        private GridColumn sendScheduleGridColumn;
        private RepositoryItemButtonEdit sendScheduleToDeviceRepositoryItemButtonEdit;
        private GridColumn startControlGridColumn;
        private RepositoryItemButtonEdit startControlRepositoryItemButtonEdit;
        private Label label4;
        private TextEdit groupdevaddrTextEdit;
        private GridColumn repeatMulticastGridColumn;
        private RepositoryItemButtonEdit repeatMulticastRepositoryItemButtonEdit1;
        private BarButtonItem newEntitiesBarButtonItem;
        private BarButtonItem bRefresh;
        private DeviceUserFieldsXtraGrid deviceUserFieldsXtraGrid;
        private BarButtonItem barButtonTypes;
        private BarButtonItem mTypesAdapters;
        private BarButtonItem mTypesParameters;
        private BarButtonItem mRefRepair;
        private BarListItem barListItem2;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel status;
        private BarToolbarsListItem barToolbarsListItem2;
        private BarButtonItem bDataView;
        private BarButtonItem bTaskScheduler;
        private BarStaticItem barStaticItem1;
        private BarHeaderItem barHeaderItem1;
        private TreeListColumn colTreeType;
        private BarButtonItem barButtonItem4;
        private TreeListColumn colAddress;
        private BarButtonItem mLoraReg;
        private TreeListColumn colSerial;
        /// <summary>
        /// Submenu that InitPlugins fills with one button per plugin DLL it can load.
        /// </summary>
        private BarSubItem mPlugins;
        private BarButtonItem mItelmaCorrection;
        private BarButtonItem mLinkDevEUI;
        private BarButtonItem mMulKoeff;
        private ToolStripProgressBar ProgressBar;
        private ToolStripProgressBar ProgressBarDetail;
        private XtraTabPage tabData;
        private SplitContainer splitContainer1;
        private RichTextBox textDeviceData;
        private RichTextBox textRealData;
        private SplitContainer splitContainer2;
        private GroupBox groupBox3;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private PropertyGrid propertyDevice;
        private PropertyGrid propertyReal;
        private FlowLayoutPanel flowLayoutPanel1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarSubItem barSubItem16;
        private BarSubItem mReportAddressToDevices;
        private BarSubItem mOpenForms;
        private BarMdiChildrenListItem barMdiChildrenListItem1;
        private BarToggleSwitchItem barToggleSwitchItem1;
        private BarLinkContainerItem barLinkContainerItem2;
        private BarButtonItem barButtonItem5;
        private PopupMenu popupMenu2;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem12;
        private LabelControl labelControl9;
        private TreeListLookUpEdit tlProducer;
        private BindingSource customersBindingSource;
        private TreeList treeListLookUpEdit1TreeList;
        private TreeListColumn treeListColumn3;
        private BarEditItem barEditItem1;
        private RepositoryItemTreeListLookUpEdit repositoryItemTreeListLookUpEdit1;
        private TreeList repositoryItemTreeListLookUpEdit1TreeList;
        private BarEditItem barEditItem2;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private BarSubItem barSubItem17;
        private BarEditItem mFilterAddress;
        private RepositoryItemTreeListLookUpEdit repositoryItemTreeListLookUpEdit2;
        private TreeList repositoryItemTreeListLookUpEdit2TreeList;
        private BarEditItem barEditItem5;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private BarButtonItem mClearFilters;
        private BarEditItem barEditItem3;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private TreeListColumn treeListColumn4;
        private BarButtonItem mByCheckDate;
        private TreeListColumn colNextDate;
        private TreeListColumn colCheckDate;
        private TreeListColumn colPeriod;
        private TreeListBand treeListBand1;
        private ImageList imageList1;
        private XtraTabPage tabParameters;
        private DataGridView dgvParameters;
        private DataGridViewTextBoxColumn colName;
        /// <summary>
        /// Its items are filled with the ParameterType values in Main3_Load, not here.
        /// </summary>
        private DataGridViewComboBoxColumn colType;
        private DataGridViewTextBoxColumn colKoef;

        public Main3(dbPowerExtDataContext db = null)
        {
            InitializeComponent();
            // Layout is suspended while the data sources are rebound, and resumed once all four
            // collections are set up.
            SuspendLayout();

            ((ISupportInitialize)postAddressXpCollection).BeginInit();
            // Setting ObjectType inside BeginInit/EndInit defers the collection's initialization
            // until its type and consumers are set, so it does not load before it knows which
            // class to query.
            postAddressXpCollection.ObjectType = typeof(acc_PostAdress);
            realDeviceAddressTreeListLookUpEdit.Properties.DataSource = postAddressXpCollection;
            // The address lookup editor and the address tree share one collection, so both show
            // the same acc_PostAdress objects.
            treeAddresses.DataSource = postAddressXpCollection;
            ((ISupportInitialize)postAddressXpCollection).EndInit();

            ((ISupportInitialize)levelTypeXpCollection).BeginInit();
            levelTypeXpCollection.ObjectType = typeof(acc_LevelType);
            repositoryLevelType.DataSource = levelTypeXpCollection;
            ((ISupportInitialize)levelTypeXpCollection).EndInit();

            ((ISupportInitialize)realDevsXpCollection).BeginInit();
            // The group grid shows acc_RealDevice objects from this collection.
            realDevsXpCollection.ObjectType = typeof(acc_RealDevice);
            gridControl1.DataSource = realDevsXpCollection;
            ((ISupportInitialize)realDevsXpCollection).EndInit();

            ((ISupportInitialize)schedulesXpCollection).BeginInit();
            // The schedules collection is only typed here; no control is bound to it in this
            // constructor.
            schedulesXpCollection.ObjectType = typeof(schedules);
            ((ISupportInitialize)schedulesXpCollection).EndInit();

            ResumeLayout();
        }

        private void Main3_Load(object sender, EventArgs e)
        {
            // The license object is read once. Its Key decides which components, and with them
            // which database GUIDs, are enabled.
            var licCheck = new MSSQLDrvDotNet.PowerDistributeInfo();

            // Without a notification interface the form closes at once and none of the later
            // startup steps run.
            if (licCheck.NotifyIntf == null)
            {
                Close();
                return;
            }
            // Stored in the static field so Feedback can put it at the head of every report.
            SerialNumber = licCheck.SerialNumber;

            // Each call looks up a component by numeric ID, and a null result means it is not
            // included. The local names record which ID is which.
            MSSQLDrvDotNet.SoftSupportComponents extComp = licCheck.Key.IncludedCompsByID(700);
            MSSQLDrvDotNet.SoftSupportComponents mercComp = licCheck.Key.IncludedCompsByID(810);
            MSSQLDrvDotNet.SoftSupportComponents nevaComp = licCheck.Key.IncludedCompsByID(820);
            MSSQLDrvDotNet.SoftSupportComponents neva100Comp = licCheck.Key.IncludedCompsByID(830);
            MSSQLDrvDotNet.SoftSupportComponents smartonComp = licCheck.Key.IncludedCompsByID(840);

            // With NoSoftLimit false, startup stops early, leaving the form open but unconfigured,
            // when extComp is missing or when all four of the other components are missing. With
            // NoSoftLimit true, both checks pass.
            if (extComp == null && licCheck.Key.NoSoftLimit == false)
            {
                return;
            }
            else if ((mercComp == null && nevaComp == null && neva100Comp == null && smartonComp == null) && licCheck.Key.NoSoftLimit == false)
            {
                return;
            }

            // Cleared first because Dictionary.Add throws on a duplicate key, so a second load
            // would fail without it.
            usedDBs.Clear();


            // Each licensed component adds its own GUID, and NoSoftLimit adds all four. Example:
            // NoSoftLimit false with only nevaComp and extComp present leaves one entry, the
            // second GUID.
            if (mercComp != null || licCheck.Key.NoSoftLimit == true)
                usedDBs.Add(new Guid("{332883DE-EFB1-4E04-BBD9-CAE0C3C3484E}"), "");
            if (nevaComp != null || licCheck.Key.NoSoftLimit == true)
                usedDBs.Add(new Guid("{CEE4DE54-7427-4354-BE5C-224B5CEC1AFD}"), "");
            if (neva100Comp != null || licCheck.Key.NoSoftLimit == true)
                usedDBs.Add(new Guid("{3AA7C1CA-370D-4CE6-8E17-3737A2924494}"), "");
            if (smartonComp != null || licCheck.Key.NoSoftLimit == true)
                usedDBs.Add(new Guid("{88CD3EC2-0042-425D-BFD7-0070D9874BD7}"), "");

            // The update check can block on the network, so it runs off the UI thread.
            // Updatecotrol reports back only through Invoke.
            Thread tup = new Thread(() => { Updatecotrol(); });
            tup.Start();

            // The updater must be loaded before plugins or database selection run, so that
            // failures in them can already be reported through Feedback.
            InitUpdater();
            InitPlugins();

            // Fixes the choices of the parameter grid's type column to the six ParameterType
            // values, in this order.
            colType.Items.AddRange(new object[]
            {
                ParameterType.Абстрактные,
                ParameterType.Текущие,
                ParameterType.Накопительные,
                ParameterType.Приращения,
                ParameterType.Средние,
                ParameterType.Неопределено
            });

            // Database selection is the last startup step and runs only when the license checks
            // pass. The handler receives null sender and args, so it must not depend on them.
            bSelectDB_ItemClick(null, null);
        }

        /// <summary>
        /// Loads every DLL in the Plugins folder next to the executable. Each DLL whose exported
        /// types include one with a Start method and a Caption property gets one button in the
        /// mPlugins menu.
        /// </summary>
        private void InitPlugins()
        {
            var path = System.Windows.Forms.Application.StartupPath;
            // The assignment inside the condition moves path to the Plugins subfolder. Creating
            // the folder when it is missing keeps GetFiles from throwing
            // DirectoryNotFoundException.
            if (!Directory.Exists(path = Path.Combine(path, "Plugins")))
                Directory.CreateDirectory(path);
            var files = Directory.GetFiles(path, "*.dll");
            foreach (var f in files)
            {
                // A loaded assembly stays loaded even when no plugin type is found in it.
                var asm = Assembly.LoadFile(f);
                // Only the first matching exported type per DLL becomes a plugin. Any others in
                // the same DLL are ignored.
                var plugin = asm.ExportedTypes.FirstOrDefault(n => n.GetMethod("Start") != null && n.GetProperty("Caption") != null);
                if(plugin == null)
                    continue;
                // The instance is made through the public parameterless constructor and kept for
                // the life of the button, so every click reuses the same object.
                var obj = plugin.GetConstructor(Type.EmptyTypes).Invoke(new object[0]);
                var meth = plugin.GetMethod("Start");
                // A Caption that is not a string becomes null through the as cast, giving a button
                // with no caption.
                var caption = plugin.GetProperty("Caption")?.GetValue(obj) as string;
                if (obj == null || meth == null)
                    continue;
                // The instance and its Start method travel in Tag as an anonymous object, and
                // MBtn_ItemClick reads them back from there.
                var it = new BarButtonItem
                {
                    Caption = caption,
                    Tag = new { obj, meth }
                };
                it.ItemClick += MBtn_ItemClick;
                mPlugins.AddItem(it);
            }
        }

        /// <summary>
        /// Runs the plugin attached to the clicked button, then refreshes the main view, since the
        /// plugin may have changed data.
        /// </summary>
        private void MBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            var obj = e.Item.Tag;
            // dynamic can read the anonymous object's obj and meth because the anonymous type is
            // declared in this same assembly.
            var method = (obj as dynamic).meth as MethodInfo;
            // The form is passed as Start's only argument, so a plugin's Start must take exactly
            // one parameter that accepts a Main3.
            method.Invoke((obj as dynamic).obj, new object[] { this });
            // The refresh handler is called with null event args, so it must not rely on them.
            bRefresh_ItemClick(sender, null);
        }

        /// <summary>
        /// Runs on the thread started in Main3_Load. It only writes to the status bar when AboutBox
        /// reports a newer version, and the date and note it returns are not used.
        /// </summary>
        private void Updatecotrol()
        {
            string ver, note;
            DateTime date;
            if (AboutBox.GetUpdateVersion(out date, out ver, out note))
            {
                try
                {
                    // Controls must be changed on the UI thread, so the text is set through
                    // Invoke.
                    Invoke(new Action(() =>
                    {
                        status.Text = "Существует обновление программы: " + ver;
                    }));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Loads the error-report updater and asks once whether reports may be sent, remembering
        /// the answer as a marker file. The paths are relative, so they resolve against the current
        /// working directory.
        /// </summary>
        private void InitUpdater()
        {
            // A missing updater.exe or an existing nofeedback marker leaves Updater null, which
            // turns Feedback into a no-op.
            if (!File.Exists("updater.exe") || File.Exists("nofeedback")) return;

            // The type is fetched before any question is asked, so a missing Updater.Updater type
            // returns without prompting.
            Assembly allowed = Assembly.LoadFrom("updater.exe");
            Updater = allowed.GetType("Updater.Updater");

            if (Updater == null) return;

            // An existing feedback marker means consent was already given. Updater stays set and
            // no prompt is shown.
            if (File.Exists("feedback")) return;
            var result = MessageBox.Show("Хотите, чтобы ошибки отправлялись разработчику по сети интернет?\n Ничего кроме ошибок не отправляется.", "Внимание",  MessageBoxButtons.YesNo);

            // Refusal clears Updater for this run, and the nofeedback file makes the first check
            // skip loading on later starts.
            if (result == DialogResult.No)
            {
                Updater = null;
                File.Create("nofeedback");
            }
            else
            {
                // Records consent so the question is not asked again.
                File.Create("feedback");
            }
        }

        /// <summary>
        /// Sends an exception report through the updater's SendFeedback method. It can be called
        /// from anywhere because everything it needs is static.
        /// </summary>
        public static void Feedback(Exception e)
        {
            // Reports go out only after consent, since InitUpdater leaves Updater null otherwise.
            if (Updater == null) return;
            // Passing true asks for file and line data. This trace is of the path that called
            // Feedback, while e.StackTrace, added below, is the path where the exception was
            // thrown.
            var trace = new StackTrace(true);
            // Skip(1) drops Feedback's own frame. Every line after the first starts on a new
            // indented line. File and line are added only when the frame has a file name, which
            // needs debug symbols. Example line: "в ObleDex.Main3.Main3_Load(Object sender,
            // EventArgs e)" followed by "в файле Main3.cs: строка 360".
            var trace1 = trace.GetFrames().Skip(1).Select((n, i) =>
                               (((i >= 1) ? "\r\n   " : "") +
                                "в " + n.GetMethod().DeclaringType.FullName + "." + n.GetMethod().Name +
                                "(" + string.Join(", ", n.GetMethod().GetParameters().Select(x => x.ParameterType.Name + " " + x.Name)) + ")" + ((n.GetFileName() != null)
                                                                                                 ? "\r\n   в файле " + Path.GetFileName(n.GetFileName()) + ": строка " + n.GetFileLineNumber()
                                                                                                 : "")));

            // Both public and non-public static methods are matched. When none is found, method is
            // null and the ?. call below does nothing.
            var method = Updater.GetMethod("SendFeedback", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);

            // Message layout: serial number, the exception message, then the formatted caller
            // frames joined by newlines. A SerialNumber that is still null is concatenated as
            // empty text.
            var msg = SerialNumber + "\r\n" + e.Message + "\n" + string.Join("\n", trace1);
            // The separator and the exception's own trace follow the caller frames with no newline
            // before the separator.
            msg += "======================================\n" + e.StackTrace;

            // The application name and the message are passed as SendFeedback's two arguments.
            var res = method?.Invoke(null, new object[] {"ObleDex", msg });
        }

        /// <summary>
        /// Set from the license in Main3_Load and used to tag Feedback reports.
        /// </summary>
        public static string SerialNumber;
        /// <summary>
        /// Keyed by database GUID and refilled in Main3_Load with one entry per licensed component.
        /// </summary>
        internal static Dictionary<Guid, string> usedDBs = new Dictionary<Guid, string>();
    }
}
