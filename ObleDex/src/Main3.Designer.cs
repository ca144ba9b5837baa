using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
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

namespace ObleDex
{
    partial class Main3
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar(); this.bar2 = new Bar();
            this.barDockControlTop = new BarDockControl(); this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl(); this.barDockControlRight = new BarDockControl();
            this.barSubItem = new BarSubItem(); this.barSubItem1 = new BarSubItem(); this.barSubItem2 = new BarSubItem(); this.barSubItem3 = new BarSubItem();
            this.barSubItem4 = new BarSubItem(); this.barSubItem5 = new BarSubItem(); this.barSubItem6 = new BarSubItem(); this.barSubItem7 = new BarSubItem();
            this.barSubItem8 = new BarSubItem(); this.barSubItem9 = new BarSubItem(); this.barSubItem10 = new BarSubItem(); this.barSubItem11 = new BarSubItem();
            this.barSubItem12 = new BarSubItem(); this.barSubItem13 = new BarSubItem(); this.barSubItem14 = new BarSubItem(); this.barSubItem15 = new BarSubItem();
            this.barSubItem16 = new BarSubItem(); this.barSubItem17 = new BarSubItem(); this.mPlugins = new BarSubItem(); this.mReportAddressToDevices = new BarSubItem(); this.mOpenForms = new BarSubItem();
            this.barButtonItem1 = new BarButtonItem(); this.barButtonItem2 = new BarButtonItem(); this.barButtonItem3 = new BarButtonItem(); this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem5 = new BarButtonItem(); this.barButtonItem6 = new BarButtonItem(); this.barButtonItem7 = new BarButtonItem(); this.barButtonItem8 = new BarButtonItem();
            this.barButtonItem9 = new BarButtonItem(); this.barButtonItem10 = new BarButtonItem(); this.barButtonItem11 = new BarButtonItem(); this.barButtonItem12 = new BarButtonItem();
            this.customersBarButtonItem = new BarButtonItem(); this.addressTypesBarButtonItem = new BarButtonItem(); this.devTypesBarButtonItem = new BarButtonItem(); this.resTypesBarButtonItem = new BarButtonItem();
            this.bSelectDB = new BarButtonItem(); this.bAddAddress = new BarButtonItem(); this.bAddAddressChild = new BarButtonItem(); this.addNewDeviceBarButtonItem = new BarButtonItem();
            this.bAddDevice = new BarButtonItem(); this.bAddChildDevice = new BarButtonItem(); this.addressesBarButtonItem = new BarButtonItem();
            this.rdUserFieldsDescriptionsBarButtonItem = new BarButtonItem(); this.rdUserFieldsValuesBarButtonItem = new BarButtonItem(); this.rdUserFieldsValuesWithAdditionsBarButtonItem = new BarButtonItem();
            this.customersUserFieldDescriptionsBarButtonItem = new BarButtonItem(); this.customersUserFieldValuesBarButtonItem = new BarButtonItem(); this.deleteRealBarButtonItem = new BarButtonItem();
            this.importDevicesBarButtonItem = new BarButtonItem(); this.updateRealDevsNamesBarButtonItem = new BarButtonItem(); this.contractsBarButtonItem = new BarButtonItem();
            this.createContractsBarButtonItem = new BarButtonItem(); this.editUserAccountsBarButtonItem = new BarButtonItem(); this.getSerialNumBarButtonItem = new BarButtonItem();
            this.updateSerialNumberForNevaButtonItem = new BarButtonItem(); this.updateSerialNumberForSmartonButtonItem = new BarButtonItem();
            this.updateSerialNumberForMercury23xButtonItem = new BarButtonItem(); this.updateSerialNumberForAllButtonItem = new BarButtonItem();
            this.templatesDictionaryBarButton = new BarButtonItem(); this.applyTemplatesToManyDevsButtonItem = new BarButtonItem(); this.rdStructureViewerButtonItem = new BarButtonItem();
            this.modificationsBarButtonItem = new BarButtonItem(); this.addressDecriptionDefinitionsBarButtonItem = new BarButtonItem(); this.addressDescriptionValuesBarButtonItem = new BarButtonItem();
            this.modificationDescriptionDefinitionsBarButtonItem = new BarButtonItem(); this.modificationDescriptionValuesBarButtonItem = new BarButtonItem();
            this.addSimpleGroupBarButtonItem = new BarButtonItem(); this.addLockedGroupBarButtonItem = new BarButtonItem(); this.deleteGroupBarButtonItem = new BarButtonItem();
            this.eventTypesBarButtonItem = new BarButtonItem(); this.schedulesDictionaryBarButtonItem = new BarButtonItem(); this.scheduleManagerBarButtonItem = new BarButtonItem();
            this.editAPISettingsBarButtonItem = new BarButtonItem(); this.newEntitiesBarButtonItem = new BarButtonItem(); this.bRefresh = new BarButtonItem();
            this.barButtonTypes = new BarButtonItem(); this.mTypesAdapters = new BarButtonItem(); this.mTypesParameters = new BarButtonItem(); this.mRefRepair = new BarButtonItem();
            this.bDataView = new BarButtonItem(); this.bTaskScheduler = new BarButtonItem(); this.mLoraReg = new BarButtonItem(); this.mItelmaCorrection = new BarButtonItem();
            this.mLinkDevEUI = new BarButtonItem(); this.mMulKoeff = new BarButtonItem(); this.mClearFilters = new BarButtonItem(); this.mByCheckDate = new BarButtonItem();
            this.barLinkContainerItem1 = new BarLinkContainerItem(); this.barLinkContainerItem2 = new BarLinkContainerItem();
            this.barListItem1 = new BarListItem(); this.barListItem2 = new BarListItem(); this.barToolbarsListItem1 = new BarToolbarsListItem(); this.barToolbarsListItem2 = new BarToolbarsListItem();
            this.barStaticItem1 = new BarStaticItem(); this.barHeaderItem1 = new BarHeaderItem(); this.barMdiChildrenListItem1 = new BarMdiChildrenListItem(); this.barToggleSwitchItem1 = new BarToggleSwitchItem();
            this.barEditItem1 = new BarEditItem(); this.barEditItem2 = new BarEditItem(); this.barEditItem3 = new BarEditItem(); this.barEditItem5 = new BarEditItem(); this.mFilterAddress = new BarEditItem();
            this.popupMenu1 = new PopupMenu(this.components); this.popupMenu2 = new PopupMenu(this.components);
            this.repositoryItemTreeListLookUpEdit1 = new RepositoryItemTreeListLookUpEdit(); this.repositoryItemTreeListLookUpEdit1TreeList = new TreeList();
            this.repositoryItemTreeListLookUpEdit2 = new RepositoryItemTreeListLookUpEdit(); this.repositoryItemTreeListLookUpEdit2TreeList = new TreeList();
            this.repositoryItemDateEdit1 = new RepositoryItemDateEdit(); this.repositoryItemDateEdit2 = new RepositoryItemDateEdit();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit(); this.repositoryItemTextEdit2 = new RepositoryItemTextEdit(); this.repositoryLevelType = new RepositoryItemLookUpEdit();
            this.icons = new ImageList(this.components); this.imageList1 = new ImageList(this.components);
            this.postAddressXpCollection = new XPCollection(this.components); this.levelTypeXpCollection = new XPCollection(this.components);
            this.schedulesXpCollection = new XPCollection(this.components); this.realDevsXpCollection = new XPCollection(this.components);
            this.customersBindingSource = new BindingSource(this.components);
            this.splitContainerControl1 = new SplitContainerControl(); this.splitContainerControl2 = new SplitContainerControl(); this.splitContainerControl3 = new SplitContainerControl();
            this.splitContainerControl4 = new SplitContainerControl(); this.splitContainerControl5 = new SplitContainerControl();
            this.realDevicesTreeList = new TreeList(); this.treeListBand1 = new TreeListBand();
            this.realDevNameColumn = new TreeListColumn(); this.realDevCodeColumn = new TreeListColumn(); this.colTreeType = new TreeListColumn(); this.colAddress = new TreeListColumn();
            this.colSerial = new TreeListColumn(); this.colCheckDate = new TreeListColumn(); this.colPeriod = new TreeListColumn(); this.colNextDate = new TreeListColumn(); this.treeListColumn4 = new TreeListColumn();
            this.treeAddresses = new TreeList(); this.addressNameTreeListColumn = new TreeListColumn(); this.treeListColumn2 = new TreeListColumn(); this.levelTypeTreeListColumn = new TreeListColumn();
            this.treeListColumn6 = new TreeListColumn(); this.latitudeTreeListColumn = new TreeListColumn(); this.longitudeTreeListColumn = new TreeListColumn(); this.fullNameTreeListColumn = new TreeListColumn();
            this.treeListLookUpEdit1TreeList = new TreeList(); this.treeListColumn3 = new TreeListColumn();
            this.xtraTabControl1 = new XtraTabControl(); this.tabInfo = new XtraTabPage(); this.tabMain = new XtraTabPage(); this.tabAction = new XtraTabPage();
            this.tabGroup = new XtraTabPage(); this.tabData = new XtraTabPage(); this.tabParameters = new XtraTabPage();
            this.tableLayoutPanel1 = new TableLayoutPanel(); this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.labelControl1 = new LabelControl(); this.labelControl2 = new LabelControl(); this.labelControl3 = new LabelControl(); this.labelControl4 = new LabelControl(); this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl(); this.labelControl7 = new LabelControl(); this.labelControl8 = new LabelControl(); this.labelControl9 = new LabelControl();
            this.realDeviceTypeTextEdit = new TextEdit(); this.realDeviceNameTextEdit = new TextEdit(); this.realDeviceSerialNumberTextEdit = new TextEdit(); this.realDeviceCodeTextEdit = new TextEdit();
            this.realDeviceAddressTreeListLookUpEdit = new TreeListLookUpEdit(); this.tlProducer = new TreeListLookUpEdit();
            this.produceDateEdit = new DateEdit(); this.checkDateEdit = new DateEdit(); this.checkPeriodSpinEdit = new SpinEdit();
            this.saveTemplateButton = new SimpleButton(); this.applyTemplateButton = new SimpleButton(); this.assignParamsToChildrenButton = new SimpleButton(); this.addChildDeviceButton = new SimpleButton();
            this.getAddressFromParentButton = new SimpleButton(); this.setAddressToChildrenButton = new SimpleButton(); this.setProduceDateToChildrenButton = new SimpleButton(); this.setCheckDateToChildrenButton = new SimpleButton();
            this.devOpsListView = new ListView();
            this.tableLayoutPanel2 = new TableLayoutPanel(); this.label1 = new Label(); this.label2 = new Label(); this.label3 = new Label(); this.label4 = new Label();
            this.groupNameTextEdit = new TextEdit(); this.currentScheduleTextBox = new TextBox(); this.currSchedCRCTextEdit = new TextEdit(); this.groupdevaddrTextEdit = new TextEdit();
            this.viewCurrentScheduleButton = new SimpleButton(); this.assignNewScheduleButton = new SimpleButton(); this.sendSchedToAllDevsInGroupButton = new SimpleButton();
            this.sendSchedToErrorDevsInGroupButton = new SimpleButton(); this.startScheduleControlOperationButton = new SimpleButton();
            this.gridControl1 = new GridControl(); this.realDevsGridView = new GridView();
            this.rdNameGridColumn = new GridColumn(); this.statusGridColumn = new GridColumn(); this.CRCGridColumn = new GridColumn(); this.sendScheduleGridColumn = new GridColumn();
            this.startControlGridColumn = new GridColumn(); this.repeatMulticastGridColumn = new GridColumn();
            this.sendScheduleToDeviceRepositoryItemButtonEdit = new RepositoryItemButtonEdit(); this.startControlRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
            this.repeatMulticastRepositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            this.splitContainer1 = new SplitContainer(); this.splitContainer2 = new SplitContainer(); this.groupBox1 = new GroupBox(); this.groupBox2 = new GroupBox(); this.groupBox3 = new GroupBox();
            this.textRealData = new RichTextBox(); this.textDeviceData = new RichTextBox(); this.propertyReal = new PropertyGrid(); this.propertyDevice = new PropertyGrid();
            this.dgvParameters = new DataGridView(); this.colName = new DataGridViewTextBoxColumn(); this.colType = new DataGridViewComboBoxColumn(); this.colKoef = new DataGridViewTextBoxColumn();
            this.statusStrip1 = new StatusStrip(); this.status = new ToolStripStatusLabel(); this.ProgressBar = new ToolStripProgressBar(); this.ProgressBarDetail = new ToolStripProgressBar();
            ((ISupportInitialize)this.barManager1).BeginInit();
            ((ISupportInitialize)this.realDevicesTreeList).BeginInit();
            ((ISupportInitialize)this.treeAddresses).BeginInit();
            ((ISupportInitialize)this.gridControl1).BeginInit();
            ((ISupportInitialize)this.dgvParameters).BeginInit();
            this.SuspendLayout();
            // Bars: bar1 is the main menu, bar2 the tool bar with the view filters.
            this.bar1.BarName = "Главное меню"; this.bar1.Text = "Главное меню"; this.bar1.DockStyle = BarDockStyle.Top; this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.barSubItem1), new LinkPersistInfo(this.barSubItem3), new LinkPersistInfo(this.barSubItem14),
                new LinkPersistInfo(this.barSubItem2), new LinkPersistInfo(this.barSubItem15), new LinkPersistInfo(this.barSubItem16), new LinkPersistInfo(this.mPlugins), new LinkPersistInfo(this.barSubItem5) });
            this.bar2.BarName = "Инструменты"; this.bar2.Text = "Инструменты"; this.bar2.DockStyle = BarDockStyle.Top; this.bar2.DockRow = 1;
            this.bar2.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.bRefresh, true), new LinkPersistInfo(this.mFilterAddress), new LinkPersistInfo(this.barSubItem17) });
            this.barManager1.Bars.AddRange(new[] { this.bar1, this.bar2 });
            this.barManager1.MainMenu = this.bar1;
            this.barManager1.Form = this;
            this.barManager1.DockControls.AddRange(new[] { this.barDockControlTop, this.barDockControlBottom, this.barDockControlLeft, this.barDockControlRight });
            this.barDockControlTop.Dock = DockStyle.Top; this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.Dock = DockStyle.Bottom; this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.Dock = DockStyle.Left; this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.Dock = DockStyle.Right; this.barDockControlRight.Manager = this.barManager1;
            this.barManager1.Items.AddRange(new BarItem[] { this.barSubItem, this.barSubItem1, this.barSubItem2, this.barSubItem3, this.barSubItem4, this.barSubItem5, this.barSubItem6, this.barSubItem7,
                this.barSubItem8, this.barSubItem9, this.barSubItem10, this.barSubItem11, this.barSubItem12, this.barSubItem13, this.barSubItem14, this.barSubItem15, this.barSubItem16, this.barSubItem17,
                this.mPlugins, this.mReportAddressToDevices, this.mOpenForms, this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6,
                this.barButtonItem7, this.barButtonItem8, this.barButtonItem9, this.barButtonItem10, this.barButtonItem11, this.barButtonItem12, this.customersBarButtonItem, this.addressTypesBarButtonItem,
                this.devTypesBarButtonItem, this.resTypesBarButtonItem, this.bSelectDB, this.bAddAddress, this.bAddAddressChild, this.addNewDeviceBarButtonItem, this.bAddDevice, this.bAddChildDevice,
                this.addressesBarButtonItem, this.rdUserFieldsDescriptionsBarButtonItem, this.rdUserFieldsValuesBarButtonItem, this.rdUserFieldsValuesWithAdditionsBarButtonItem,
                this.customersUserFieldDescriptionsBarButtonItem, this.customersUserFieldValuesBarButtonItem, this.deleteRealBarButtonItem, this.importDevicesBarButtonItem,
                this.updateRealDevsNamesBarButtonItem, this.contractsBarButtonItem, this.createContractsBarButtonItem, this.editUserAccountsBarButtonItem, this.getSerialNumBarButtonItem,
                this.updateSerialNumberForNevaButtonItem, this.updateSerialNumberForSmartonButtonItem, this.updateSerialNumberForMercury23xButtonItem, this.updateSerialNumberForAllButtonItem,
                this.templatesDictionaryBarButton, this.applyTemplatesToManyDevsButtonItem, this.rdStructureViewerButtonItem, this.modificationsBarButtonItem,
                this.addressDecriptionDefinitionsBarButtonItem, this.addressDescriptionValuesBarButtonItem, this.modificationDescriptionDefinitionsBarButtonItem,
                this.modificationDescriptionValuesBarButtonItem, this.addSimpleGroupBarButtonItem, this.addLockedGroupBarButtonItem, this.deleteGroupBarButtonItem, this.eventTypesBarButtonItem,
                this.schedulesDictionaryBarButtonItem, this.scheduleManagerBarButtonItem, this.editAPISettingsBarButtonItem, this.newEntitiesBarButtonItem, this.bRefresh, this.barButtonTypes,
                this.mTypesAdapters, this.mTypesParameters, this.mRefRepair, this.bDataView, this.bTaskScheduler, this.mLoraReg, this.mItelmaCorrection, this.mLinkDevEUI, this.mMulKoeff,
                this.mClearFilters, this.mByCheckDate, this.barLinkContainerItem1, this.barLinkContainerItem2, this.barListItem1, this.barListItem2, this.barToolbarsListItem1,
                this.barToolbarsListItem2, this.barStaticItem1, this.barHeaderItem1, this.barMdiChildrenListItem1, this.barToggleSwitchItem1, this.barEditItem1, this.barEditItem2,
                this.barEditItem3, this.barEditItem5, this.mFilterAddress });
            this.barManager1.MaxItemId = this.barManager1.Items.Count;
            // Menus: only items with a handler are linked.
            this.barSubItem1.Caption = "База данных";
            this.barSubItem1.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.bSelectDB), new LinkPersistInfo(this.bRefresh) });
            this.bSelectDB.Caption = "Выбрать базу данных...";
            this.bRefresh.Caption = "Обновить";
            this.barSubItem3.Caption = "Устройства";
            this.barSubItem3.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.addNewDeviceBarButtonItem), new LinkPersistInfo(this.deleteRealBarButtonItem),
                new LinkPersistInfo(this.rdStructureViewerButtonItem, true), new LinkPersistInfo(this.applyTemplatesToManyDevsButtonItem), new LinkPersistInfo(this.barSubItem8, true),
                new LinkPersistInfo(this.barSubItem11), new LinkPersistInfo(this.mMulKoeff, true), new LinkPersistInfo(this.mReportAddressToDevices) });
            this.addNewDeviceBarButtonItem.Caption = "Добавить устройство...";
            this.deleteRealBarButtonItem.Caption = "Удалить устройства";
            this.rdStructureViewerButtonItem.Caption = "Структура устройства...";
            this.applyTemplatesToManyDevsButtonItem.Caption = "Применить шаблоны к устройствам...";
            this.barSubItem8.Caption = "Импорт";
            this.barSubItem8.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.importDevicesBarButtonItem), new LinkPersistInfo(this.updateRealDevsNamesBarButtonItem) });
            this.importDevicesBarButtonItem.Caption = "Импорт устройств...";
            this.updateRealDevsNamesBarButtonItem.Caption = "Обновить имена устройств...";
            this.barSubItem11.Caption = "Заводские номера";
            this.barSubItem11.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.getSerialNumBarButtonItem), new LinkPersistInfo(this.updateSerialNumberForNevaButtonItem, true),
                new LinkPersistInfo(this.updateSerialNumberForSmartonButtonItem), new LinkPersistInfo(this.updateSerialNumberForMercury23xButtonItem), new LinkPersistInfo(this.updateSerialNumberForAllButtonItem) });
            this.getSerialNumBarButtonItem.Caption = "Прочитать заводские номера";
            this.updateSerialNumberForNevaButtonItem.Caption = "Обновить для Нева";
            this.updateSerialNumberForSmartonButtonItem.Caption = "Обновить для Smarton";
            this.updateSerialNumberForMercury23xButtonItem.Caption = "Обновить для Меркурий 23x";
            this.updateSerialNumberForAllButtonItem.Caption = "Обновить для всех типов";
            this.mMulKoeff.Caption = "Коэффициент умножения...";
            this.mReportAddressToDevices.Caption = "Адреса и устройства";
            this.barSubItem14.Caption = "Группы";
            this.barSubItem14.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.addSimpleGroupBarButtonItem), new LinkPersistInfo(this.addLockedGroupBarButtonItem),
                new LinkPersistInfo(this.deleteGroupBarButtonItem), new LinkPersistInfo(this.scheduleManagerBarButtonItem, true) });
            this.addSimpleGroupBarButtonItem.Caption = "Добавить группу";
            this.addLockedGroupBarButtonItem.Caption = "Добавить управляемую группу";
            this.deleteGroupBarButtonItem.Caption = "Удалить группу";
            this.scheduleManagerBarButtonItem.Caption = "Менеджер расписаний...";
            this.barSubItem2.Caption = "Справочники";
            this.barSubItem2.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.addressesBarButtonItem), new LinkPersistInfo(this.addressTypesBarButtonItem),
                new LinkPersistInfo(this.barSubItem12), new LinkPersistInfo(this.customersBarButtonItem, true), new LinkPersistInfo(this.barSubItem10), new LinkPersistInfo(this.editUserAccountsBarButtonItem),
                new LinkPersistInfo(this.devTypesBarButtonItem, true), new LinkPersistInfo(this.resTypesBarButtonItem), new LinkPersistInfo(this.barSubItem4), new LinkPersistInfo(this.barSubItem),
                new LinkPersistInfo(this.templatesDictionaryBarButton), new LinkPersistInfo(this.barSubItem6, true), new LinkPersistInfo(this.newEntitiesBarButtonItem) });
            this.addressesBarButtonItem.Caption = "Адреса...";
            this.addressTypesBarButtonItem.Caption = "Типы адресов...";
            this.barSubItem12.Caption = "Описания адресов";
            this.barSubItem12.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.addressDecriptionDefinitionsBarButtonItem), new LinkPersistInfo(this.addressDescriptionValuesBarButtonItem) });
            this.addressDecriptionDefinitionsBarButtonItem.Caption = "Определения...";
            this.addressDescriptionValuesBarButtonItem.Caption = "Значения...";
            this.customersBarButtonItem.Caption = "Абоненты...";
            this.barSubItem10.Caption = "Договоры";
            this.barSubItem10.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.contractsBarButtonItem) });
            this.contractsBarButtonItem.Caption = "Договоры...";
            this.editUserAccountsBarButtonItem.Caption = "Учётные записи...";
            this.devTypesBarButtonItem.Caption = "Классы и типы устройств...";
            this.resTypesBarButtonItem.Caption = "Типы ресурсов...";
            this.barSubItem4.Caption = "Типы архивов и параметров";
            this.barSubItem4.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.barButtonTypes), new LinkPersistInfo(this.mTypesAdapters), new LinkPersistInfo(this.mTypesParameters) });
            this.barButtonTypes.Caption = "Типы архивов и параметров...";
            this.mTypesAdapters.Caption = "Типы адаптеров...";
            this.mTypesParameters.Caption = "Типы параметров...";
            this.barSubItem.Caption = "Модификации";
            this.barSubItem.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.modificationsBarButtonItem), new LinkPersistInfo(this.barSubItem13) });
            this.modificationsBarButtonItem.Caption = "Модификации...";
            this.barSubItem13.Caption = "Описания модификаций";
            this.barSubItem13.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.modificationDescriptionDefinitionsBarButtonItem), new LinkPersistInfo(this.modificationDescriptionValuesBarButtonItem) });
            this.modificationDescriptionDefinitionsBarButtonItem.Caption = "Определения...";
            this.modificationDescriptionValuesBarButtonItem.Caption = "Значения...";
            this.templatesDictionaryBarButton.Caption = "Шаблоны конфигурации...";
            this.barSubItem6.Caption = "Пользовательские поля";
            this.barSubItem6.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.barSubItem7), new LinkPersistInfo(this.barSubItem9) });
            this.barSubItem7.Caption = "Устройства";
            this.barSubItem7.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.rdUserFieldsDescriptionsBarButtonItem), new LinkPersistInfo(this.rdUserFieldsValuesBarButtonItem),
                new LinkPersistInfo(this.rdUserFieldsValuesWithAdditionsBarButtonItem) });
            this.rdUserFieldsDescriptionsBarButtonItem.Caption = "Описания полей...";
            this.rdUserFieldsValuesBarButtonItem.Caption = "Значения полей...";
            this.rdUserFieldsValuesWithAdditionsBarButtonItem.Caption = "Значения полей с добавлением...";
            this.barSubItem9.Caption = "Абоненты";
            this.barSubItem9.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.customersUserFieldDescriptionsBarButtonItem), new LinkPersistInfo(this.customersUserFieldValuesBarButtonItem) });
            this.customersUserFieldDescriptionsBarButtonItem.Caption = "Описания полей...";
            this.customersUserFieldValuesBarButtonItem.Caption = "Значения полей...";
            this.newEntitiesBarButtonItem.Caption = "Новые сущности...";
            this.barSubItem15.Caption = "LoRa";
            this.barSubItem15.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.editAPISettingsBarButtonItem), new LinkPersistInfo(this.mLoraReg) });
            this.editAPISettingsBarButtonItem.Caption = "Настройки API...";
            this.mLoraReg.Caption = "Регистрация LoRa устройств...";
            this.barSubItem16.Caption = "Окна";
            this.barSubItem16.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.bDataView), new LinkPersistInfo(this.bTaskScheduler) });
            this.bDataView.Caption = "Окно данных";
            this.bTaskScheduler.Caption = "Планировщик задач";
            this.mPlugins.Caption = "Дополнения";
            this.mPlugins.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.mItelmaCorrection) });
            this.mItelmaCorrection.Caption = "Коррекция коэффициентов Itelma";
            this.mItelmaCorrection.Visibility = BarItemVisibility.Never;
            this.barSubItem5.Caption = "Справка";
            this.barSubItem5.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.barButtonItem4) });
            this.barButtonItem4.Caption = "О программе...";
            this.mFilterAddress.Caption = "Адрес";
            this.mFilterAddress.Edit = this.repositoryItemTreeListLookUpEdit2;
            this.mFilterAddress.EditWidth = 250;
            this.barSubItem17.Caption = "Вид";
            this.barSubItem17.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(this.mByCheckDate), new LinkPersistInfo(this.mClearFilters) });
            this.mByCheckDate.Caption = "По дате поверки";
            this.mClearFilters.Caption = "Сбросить фильтры";
            this.barEditItem1.Edit = this.repositoryItemTreeListLookUpEdit1;
            this.barEditItem2.Edit = this.repositoryItemDateEdit1;
            this.barEditItem3.Edit = this.repositoryItemTextEdit2;
            this.barEditItem5.Edit = this.repositoryItemDateEdit2;
            this.repositoryItemTreeListLookUpEdit1.TreeList = this.repositoryItemTreeListLookUpEdit1TreeList;
            this.repositoryItemTreeListLookUpEdit2.TreeList = this.repositoryItemTreeListLookUpEdit2TreeList;
            this.repositoryItemTreeListLookUpEdit2.DataSource = this.postAddressXpCollection;
            this.repositoryItemTreeListLookUpEdit2.DisplayMember = "FullStringAddress";
            this.repositoryItemTreeListLookUpEdit2.ValueMember = "This";
            this.repositoryItemTreeListLookUpEdit2.NullText = "[все адреса]";
            this.repositoryItemTreeListLookUpEdit2TreeList.KeyFieldName = "Id_PostAdress";
            this.bSelectDB.ItemClick += new ItemClickEventHandler(this.bSelectDB_ItemClick);
            this.bRefresh.ItemClick += new ItemClickEventHandler(this.bRefresh_ItemClick);
            this.addNewDeviceBarButtonItem.ItemClick += new ItemClickEventHandler(this.addNewDeviceBarButtonItem_ItemClick);
            this.deleteRealBarButtonItem.ItemClick += new ItemClickEventHandler(this.deleteRealBarButtonItem_ItemClick);
            this.rdStructureViewerButtonItem.ItemClick += new ItemClickEventHandler(this.rdStructureViewerButtonItem_ItemClick);
            this.applyTemplatesToManyDevsButtonItem.ItemClick += new ItemClickEventHandler(this.applyTemplatesToManyDevsButtonItem_ItemClick);
            this.importDevicesBarButtonItem.ItemClick += new ItemClickEventHandler(this.importDevicesBarButtonItem2_ItemClick);
            this.updateRealDevsNamesBarButtonItem.ItemClick += new ItemClickEventHandler(this.updateRealDevsNamesBarButtonItem_ItemClick);
            this.getSerialNumBarButtonItem.ItemClick += new ItemClickEventHandler(this.getSerialNumBarButtonItem_ItemClick);
            this.updateSerialNumberForNevaButtonItem.ItemClick += new ItemClickEventHandler(this.updateSerialNumberForNevaButtonItem_ItemClick);
            this.updateSerialNumberForSmartonButtonItem.ItemClick += new ItemClickEventHandler(this.updateSerialNumberForSmartonButtonItem_ItemClick);
            this.updateSerialNumberForMercury23xButtonItem.ItemClick += new ItemClickEventHandler(this.updateSerialNumberForMercury23xButtonItem_ItemClick);
            this.updateSerialNumberForAllButtonItem.ItemClick += new ItemClickEventHandler(this.updateSerialNumberForAllButtonItem_ItemClick);
            this.mMulKoeff.ItemClick += new ItemClickEventHandler(this.mMulKoeff_ItemClick);
            this.mReportAddressToDevices.ItemClick += new ItemClickEventHandler(this.mReportAddressToDevices_ItemClick);
            this.barSubItem14.ItemPress += new ItemClickEventHandler(this.barSubItem14_ItemPress);
            this.addSimpleGroupBarButtonItem.ItemClick += new ItemClickEventHandler(this.addSimpleGroupBarButtonItem_ItemClick);
            this.addLockedGroupBarButtonItem.ItemClick += new ItemClickEventHandler(this.addLockedGroupBarButtonItem_ItemClick);
            this.deleteGroupBarButtonItem.ItemClick += new ItemClickEventHandler(this.deleteGroupBarButtonItem_ItemClick);
            this.scheduleManagerBarButtonItem.ItemClick += new ItemClickEventHandler(this.scheduleManagerBarButtonItem_ItemClick);
            this.barButtonItem3.ItemClick += new ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.addressesBarButtonItem.ItemClick += new ItemClickEventHandler(this.addressesBarButtonItem_ItemClick);
            this.addressTypesBarButtonItem.ItemClick += new ItemClickEventHandler(this.addressTypesBarButtonItem_ItemClick);
            this.addressDecriptionDefinitionsBarButtonItem.ItemClick += new ItemClickEventHandler(this.addressDecriptionDefinitionsBarButtonItem_ItemClick);
            this.addressDescriptionValuesBarButtonItem.ItemClick += new ItemClickEventHandler(this.addressDescriptionValuesBarButtonItem_ItemClick);
            this.customersBarButtonItem.ItemClick += new ItemClickEventHandler(this.customersBarButtonItem_ItemClick);
            this.contractsBarButtonItem.ItemClick += new ItemClickEventHandler(this.contractsBarButtonItem_ItemClick);
            this.editUserAccountsBarButtonItem.ItemClick += new ItemClickEventHandler(this.editUserAccountsBarButtonItem_ItemClick);
            this.devTypesBarButtonItem.ItemClick += new ItemClickEventHandler(this.devTypesBarButtonItem_ItemClick);
            this.resTypesBarButtonItem.ItemClick += new ItemClickEventHandler(this.resTypesBarButtonItem_ItemClick);
            this.barButtonTypes.ItemClick += new ItemClickEventHandler(this.barButtonTypes_ItemClick);
            this.mTypesAdapters.ItemClick += new ItemClickEventHandler(this.mTypesAdapters_ItemClick);
            this.mTypesParameters.ItemClick += new ItemClickEventHandler(this.mTypesParameters_ItemClick);
            this.modificationsBarButtonItem.ItemClick += new ItemClickEventHandler(this.modificationsBarButtonItem_ItemClick);
            this.modificationDescriptionDefinitionsBarButtonItem.ItemClick += new ItemClickEventHandler(this.modificationDescriptionDefinitionsBarButtonItem_ItemClick);
            this.modificationDescriptionValuesBarButtonItem.ItemClick += new ItemClickEventHandler(this.modificationDescriptionValuesBarButtonItem_ItemClick);
            this.templatesDictionaryBarButton.ItemClick += new ItemClickEventHandler(this.templatesDictionaryBarButton_ItemClick);
            this.rdUserFieldsDescriptionsBarButtonItem.ItemClick += new ItemClickEventHandler(this.rdUserFieldsDescriptionsBarButtonItem_ItemClick);
            this.rdUserFieldsValuesBarButtonItem.ItemClick += new ItemClickEventHandler(this.rdUserFieldsValuesBarButtonItem_ItemClick);
            this.rdUserFieldsValuesWithAdditionsBarButtonItem.ItemClick += new ItemClickEventHandler(this.rdUserFieldsValuesWithAdditionsBarButtonItem_ItemClick);
            this.customersUserFieldDescriptionsBarButtonItem.ItemClick += new ItemClickEventHandler(this.customersUserFieldDescriptionsBarButtonItem_ItemClick);
            this.customersUserFieldValuesBarButtonItem.ItemClick += new ItemClickEventHandler(this.customersUserFieldValuesBarButtonItem_ItemClick);
            this.newEntitiesBarButtonItem.ItemClick += new ItemClickEventHandler(this.newEntitiesBarButtonItem_ItemClick);
            this.editAPISettingsBarButtonItem.ItemClick += new ItemClickEventHandler(this.editAPISettingsBarButtonItem_ItemClick);
            this.mLoraReg.ItemClick += new ItemClickEventHandler(this.mLoraReg_ItemClick);
            this.bDataView.ItemClick += new ItemClickEventHandler(this.bDataView_ItemClick);
            this.bTaskScheduler.ItemClick += new ItemClickEventHandler(this.bTaskScheduler_ItemClick);
            this.mPlugins.ItemPress += new ItemClickEventHandler(this.mPlugins_ItemPress);
            this.mItelmaCorrection.ItemClick += new ItemClickEventHandler(this.mItelmaCorrection_ItemClick);
            this.barButtonItem4.ItemClick += new ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.mFilterAddress.EditValueChanged += new System.EventHandler(this.mFilterAddress_EditValueChanged);
            this.mFilterAddress.HiddenEditor += new ItemClickEventHandler(this.mFilterAddress_HiddenEditor);
            this.mFilterAddress.ItemClick += new ItemClickEventHandler(this.mFilterAddress_ItemClick);
            this.barSubItem17.ItemPress += new ItemClickEventHandler(this.barSubItem17_ItemPress);
            this.mByCheckDate.ItemClick += new ItemClickEventHandler(this.mByCheckDate_ItemClick);
            this.mClearFilters.ItemClick += new ItemClickEventHandler(this.barButtonItem13_ItemClick);
            // Images: state images of the device tree and the "filter on" glyph.
            this.icons.ColorDepth = ColorDepth.Depth32Bit;
            this.icons.ImageSize = new Size(16, 16);
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.Images.Add(new Bitmap(16, 16));
            // Data sources.
            this.customersBindingSource.DataSource = typeof(PowerExt.customers);
            // The device tree: the first eight columns take the eight values of a device node.
            this.realDevicesTreeList.Bands.Add(this.treeListBand1);
            this.treeListBand1.Caption = "Устройства";
            this.realDevicesTreeList.Columns.AddRange(new[] { this.realDevNameColumn, this.realDevCodeColumn, this.colTreeType, this.colAddress, this.colSerial,
                this.colCheckDate, this.colPeriod, this.colNextDate, this.treeListColumn4 });
            SetColumn(this.realDevNameColumn, "Name", "Наименование", 0, 250);
            SetColumn(this.realDevCodeColumn, "Code", "Код", 1, 80);
            SetColumn(this.colTreeType, "Type", "Тип", 2, 150);
            SetColumn(this.colAddress, "Address", "Адрес", 3, 250);
            SetColumn(this.colSerial, "Serial", "Заводской номер", 4, 100);
            SetColumn(this.colCheckDate, "CheckDate", "Дата поверки", -1, 90);
            SetColumn(this.colPeriod, "Period", "Межповерочный интервал", -1, 60);
            SetColumn(this.colNextDate, "NextDate", "Следующая поверка", -1, 90);
            SetColumn(this.treeListColumn4, "Extra", "", -1, 60);
            foreach (TreeListColumn c in this.realDevicesTreeList.Columns) c.OptionsColumn.AllowEdit = c == this.realDevNameColumn;
            this.realDevicesTreeList.Dock = DockStyle.Fill;
            this.realDevicesTreeList.Name = "realDevicesTreeList";
            this.realDevicesTreeList.AllowDrop = true;
            this.realDevicesTreeList.OptionsBehavior.DragNodes = true;
            this.realDevicesTreeList.OptionsBehavior.Editable = true;
            this.realDevicesTreeList.OptionsBehavior.EnableFiltering = false;
            this.realDevicesTreeList.OptionsView.ShowAutoFilterRow = true;
            this.realDevicesTreeList.OptionsSelection.MultiSelect = true;
            this.realDevicesTreeList.RepositoryItems.Add(this.repositoryItemTextEdit1);
            this.realDevicesTreeList.StateImageList = this.icons;
            this.realDevicesTreeList.BeforeExpand += new BeforeExpandEventHandler(this.realDevTreeList_BeforeExpand);
            this.realDevicesTreeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.realDevTreeList_FocusedNodeChanged);
            this.realDevicesTreeList.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.realDevicesTreeList_CustomNodeCellEdit);
            this.realDevicesTreeList.CustomNodeCellEditForEditing += new GetCustomNodeCellEditEventHandler(this.realDevicesTreeList_CustomNodeCellEditForEditing);
            this.realDevicesTreeList.ColumnFilterChanged += new System.EventHandler(this.realDevicesTreeList_ColumnFilterChanged);
            this.realDevicesTreeList.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.realDevicesTreeList_NodeCellStyle);
            this.realDevicesTreeList.BeforeDragNode += new BeforeDragNodeEventHandler(this.realDevicesTreeList_BeforeDragNode);
            this.realDevicesTreeList.DragOver += new DragEventHandler(this.realDevicesTreeList_DragOver);
            this.realDevicesTreeList.DragDrop += new DragEventHandler(this.realDevicesTreeList_DragDrop);
            this.realDevicesTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.realDevicesTreeList_PopupMenuShowing);
            this.realDevicesTreeList.Click += new System.EventHandler(this.realDevicesTreeList_Click);
            this.repositoryItemTextEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit1_EditValueChanged);
            this.repositoryItemTextEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemTextEdit1_EditValueChanging);
            // The address tree of the address editor.
            this.treeAddresses.Columns.AddRange(new[] { this.addressNameTreeListColumn, this.treeListColumn2, this.levelTypeTreeListColumn, this.treeListColumn6,
                this.latitudeTreeListColumn, this.longitudeTreeListColumn, this.fullNameTreeListColumn });
            SetColumn(this.addressNameTreeListColumn, "Name", "Наименование", 0, 200);
            SetColumn(this.treeListColumn2, "Parent_Id!Key", "", -1, 60);
            SetColumn(this.levelTypeTreeListColumn, "LevelType_Id!", "Уровень", 1, 100);
            SetColumn(this.treeListColumn6, "LevelType_Id!Key", "", -1, 60);
            SetColumn(this.latitudeTreeListColumn, "Latitude", "Широта", 2, 80);
            SetColumn(this.longitudeTreeListColumn, "Longitude", "Долгота", 3, 80);
            SetColumn(this.fullNameTreeListColumn, "FullStringAddress", "Полный адрес", -1, 200);
            this.levelTypeTreeListColumn.ColumnEdit = this.repositoryLevelType;
            this.levelTypeTreeListColumn.OptionsFilter.AllowAutoFilter = false;
            this.repositoryLevelType.DisplayMember = "Name";
            this.repositoryLevelType.ValueMember = "This";
            this.repositoryLevelType.NullText = "[не указано]";
            this.treeAddresses.Name = "treeAddresses";
            this.treeAddresses.KeyFieldName = "Id_PostAdress";
            this.treeAddresses.RepositoryItems.Add(this.repositoryLevelType);
            this.treeAddresses.OptionsBehavior.EnableFiltering = true;
            this.treeAddresses.OptionsFilter.FilterMode = FilterMode.Extended;
            this.treeAddresses.OptionsView.ShowAutoFilterRow = true;
            this.treeAddresses.ColumnFilterChanged += new System.EventHandler(this.treeAddresses_ColumnFilterChanged);
            this.treeAddresses.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.treeAddresses_CustomDrawNodeCell);
            this.treeAddresses.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.treeAddresses_CustomNodeCellEdit);
            this.treeAddresses.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(this.treeAddresses_GetNodeDisplayValue);
            this.realDeviceAddressTreeListLookUpEdit.Properties.TreeList = this.treeAddresses;
            this.realDeviceAddressTreeListLookUpEdit.Properties.DisplayMember = "FullStringAddress";
            this.realDeviceAddressTreeListLookUpEdit.Properties.ValueMember = "This";
            this.realDeviceAddressTreeListLookUpEdit.Properties.NullText = "[не указан]";
            this.realDeviceAddressTreeListLookUpEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.realDeviceAddressTreeListLookUpEdit_EditValueChanging);
            this.realDeviceAddressTreeListLookUpEdit.EditValueChanged += new System.EventHandler(this.realDeviceAddressTreeListLookUpEdit_EditValueChanged);
            // The producer editor: customers as a tree.
            this.treeListLookUpEdit1TreeList.Columns.Add(this.treeListColumn3);
            SetColumn(this.treeListColumn3, "FullName", "Наименование", 0, 200);
            this.treeListLookUpEdit1TreeList.KeyFieldName = "CustomerID";
            this.treeListLookUpEdit1TreeList.ParentFieldName = "GroupID";
            this.tlProducer.Properties.TreeList = this.treeListLookUpEdit1TreeList;
            this.tlProducer.Properties.DataSource = this.customersBindingSource;
            this.tlProducer.Properties.DisplayMember = "FullName";
            this.tlProducer.Properties.ValueMember = "This";
            this.tlProducer.Properties.NullText = "[не указан]";
            this.realDeviceTypeTextEdit.Properties.ReadOnly = true;
            this.realDeviceSerialNumberTextEdit.EditValueChanged += new System.EventHandler(this.realDeviceSerialNumberTextEdit_EditValueChanged);
            this.realDeviceCodeTextEdit.EditValueChanged += new System.EventHandler(this.realDeviceCodeTextEdit_EditValueChanged);
            this.checkPeriodSpinEdit.Properties.IsFloatValue = false;
            this.checkPeriodSpinEdit.Properties.MinValue = 0;
            this.checkPeriodSpinEdit.Properties.MaxValue = 600;
            // The device panel: the fields (tableLayoutPanel1) and the device buttons under them.
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            var fields = new (LabelControl label, string text, Control edit)[] {
                (this.labelControl1, "Тип устройства", this.realDeviceTypeTextEdit), (this.labelControl2, "Наименование", this.realDeviceNameTextEdit),
                (this.labelControl3, "Адрес", this.realDeviceAddressTreeListLookUpEdit), (this.labelControl5, "Код", this.realDeviceCodeTextEdit),
                (this.labelControl4, "Заводской номер", this.realDeviceSerialNumberTextEdit), (this.labelControl9, "Производитель", this.tlProducer),
                (this.labelControl6, "Дата выпуска", this.produceDateEdit), (this.labelControl7, "Дата поверки", this.checkDateEdit),
                (this.labelControl8, "Межповерочный интервал, мес.", this.checkPeriodSpinEdit) };
            this.tableLayoutPanel1.RowCount = fields.Length + 1;
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i].label.Text = fields[i].text;
                fields[i].label.AutoSize = true;
                fields[i].edit.Dock = DockStyle.Fill;
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
                this.tableLayoutPanel1.Controls.Add(fields[i].label, 0, i);
                this.tableLayoutPanel1.Controls.Add(fields[i].edit, 1, i);
            }
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Leave += new System.EventHandler(this.tableLayoutPanel1_Leave);
            this.tableLayoutPanel1.Paint += new PaintEventHandler(this.tableLayoutPanel1_Paint);
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.Height = 64;
            SetButton(this.addChildDeviceButton, "addChildDeviceButton", "Добавить подчинённое", this.addChildDeviceButton_Click);
            SetButton(this.saveTemplateButton, "saveTemplateButton", "Сохранить шаблон", this.saveTemplateButton_Click);
            SetButton(this.applyTemplateButton, "applyTemplateButton", "Применить шаблон", this.applyTemplateButton_Click);
            SetButton(this.assignParamsToChildrenButton, "assignParamsToChildrenButton", "Распределить параметры", this.assignParamsToChildrenButton_Click);
            SetButton(this.getAddressFromParentButton, "getAddressFromParentButton", "Адрес от родителя", this.getAddressFromParentButton_Click);
            SetButton(this.setAddressToChildrenButton, "setAddressToChildrenButton", "Адрес подчинённым", this.setAddressToChildrenButton_Click);
            SetButton(this.setProduceDateToChildrenButton, "setProduceDateToChildrenButton", "Дату выпуска подчинённым", this.setProduceDateToChildrenButton_Click);
            SetButton(this.setCheckDateToChildrenButton, "setCheckDateToChildrenButton", "Дату поверки подчинённым", this.setCheckDateToChildrenButton_Click);
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { this.addChildDeviceButton, this.saveTemplateButton, this.applyTemplateButton, this.assignParamsToChildrenButton,
                this.getAddressFromParentButton, this.setAddressToChildrenButton, this.setProduceDateToChildrenButton, this.setCheckDateToChildrenButton });
            this.tabInfo.Text = "Устройство";
            this.tabInfo.Controls.Add(this.tableLayoutPanel1);
            this.tabInfo.Controls.Add(this.flowLayoutPanel1);
            this.tabMain.Text = "Настройки";
            this.tabMain.Leave += new System.EventHandler(this.xtraTabPage2_Leave);
            // Driver actions: the list and the settings of the selected action.
            this.tabAction.Text = "Операции";
            this.tabAction.Leave += new System.EventHandler(this.xtraTabPage3_Leave);
            this.devOpsListView.Dock = DockStyle.Fill;
            this.devOpsListView.View = View.List;
            this.devOpsListView.MultiSelect = false;
            this.devOpsListView.HideSelection = false;
            this.devOpsListView.SelectedIndexChanged += new System.EventHandler(this.devOpsListView_SelectedIndexChanged);
            this.splitContainerControl4.Dock = DockStyle.Fill;
            this.splitContainerControl4.Panel1.Controls.Add(this.devOpsListView);
            this.tabAction.Controls.Add(this.splitContainerControl4);
            // The locked group: its name, address and schedule, and its devices.
            this.tabGroup.Text = "Группа";
            this.tabGroup.Leave += new System.EventHandler(this.xtraTabPage4_Leave);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.label1.Text = "Наименование"; this.label2.Text = "Расписание"; this.label3.Text = "CRC расписания"; this.label4.Text = "Адрес группы (devaddr)";
            this.currentScheduleTextBox.ReadOnly = true;
            this.currSchedCRCTextEdit.Properties.ReadOnly = true;
            this.groupdevaddrTextEdit.Properties.ReadOnly = true;
            var groupFields = new (Label label, Control edit)[] { (this.label1, this.groupNameTextEdit), (this.label4, this.groupdevaddrTextEdit),
                (this.label2, this.currentScheduleTextBox), (this.label3, this.currSchedCRCTextEdit) };
            for (int i = 0; i < groupFields.Length; i++)
            {
                groupFields[i].label.AutoSize = true;
                groupFields[i].edit.Dock = DockStyle.Fill;
                this.tableLayoutPanel2.Controls.Add(groupFields[i].label, 0, i);
                this.tableLayoutPanel2.Controls.Add(groupFields[i].edit, 1, i);
            }
            SetButton(this.viewCurrentScheduleButton, "viewCurrentScheduleButton", "Просмотр расписания", this.viewCurrentScheduleButton_Click);
            SetButton(this.assignNewScheduleButton, "assignNewScheduleButton", "Назначить расписание", this.assignNewScheduleButton_Click);
            SetButton(this.sendSchedToAllDevsInGroupButton, "sendSchedToAllDevsInGroupButton", "Отправить всем", this.sendSchedToAllDevsInGroupButton_Click);
            SetButton(this.sendSchedToErrorDevsInGroupButton, "sendSchedToErrorDevsInGroupButton", "Отправить с ошибкой", this.sendSchedToErrorDevsInGroupButton_Click);
            SetButton(this.startScheduleControlOperationButton, "startScheduleControlOperationButton", "Контроль расписания", this.startScheduleControlOperationButton_Click);
            var groupButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            groupButtons.Controls.AddRange(new Control[] { this.viewCurrentScheduleButton, this.assignNewScheduleButton, this.sendSchedToAllDevsInGroupButton,
                this.sendSchedToErrorDevsInGroupButton, this.startScheduleControlOperationButton });
            this.tableLayoutPanel2.Controls.Add(groupButtons, 0, groupFields.Length);
            this.tableLayoutPanel2.SetColumnSpan(groupButtons, 2);
            this.realDevsGridView.GridControl = this.gridControl1;
            this.realDevsGridView.Columns.AddRange(new[] { this.rdNameGridColumn, this.statusGridColumn, this.CRCGridColumn, this.sendScheduleGridColumn, this.startControlGridColumn, this.repeatMulticastGridColumn });
            SetGridColumn(this.rdNameGridColumn, "Name", "Устройство", 0, null);
            SetGridColumn(this.statusGridColumn, "IsMoving", "Перемещается", 1, null);
            SetGridColumn(this.CRCGridColumn, "crc", "CRC", 2, null);
            SetGridColumn(this.sendScheduleGridColumn, "SendSchedule", "Отправить расписание", 3, this.sendScheduleToDeviceRepositoryItemButtonEdit);
            SetGridColumn(this.startControlGridColumn, "StartControl", "Контроль", 4, this.startControlRepositoryItemButtonEdit);
            SetGridColumn(this.repeatMulticastGridColumn, "RepeatMulticast", "Повторить перемещение", 5, this.repeatMulticastRepositoryItemButtonEdit1);
            this.sendScheduleToDeviceRepositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.sendScheduleToDeviceRepositoryItemButtonEdit_ButtonClick);
            this.startControlRepositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.startControlRepositoryItemButtonEdit_ButtonClick);
            this.repeatMulticastRepositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repeatMulticastRepositoryItemButtonEdit1_ButtonClick);
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.realDevsGridView;
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.sendScheduleToDeviceRepositoryItemButtonEdit, this.startControlRepositoryItemButtonEdit, this.repeatMulticastRepositoryItemButtonEdit1 });
            this.splitContainerControl5.Dock = DockStyle.Fill;
            this.splitContainerControl5.Horizontal = false;
            this.splitContainerControl5.Size = new Size(868, 400);
            this.splitContainerControl5.SplitterPosition = 150;
            this.splitContainerControl5.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainerControl5.Panel2.Controls.Add(this.gridControl1);
            this.tabGroup.Controls.Add(this.splitContainerControl5);
            // The data tab (hidden; Ctrl+Shift+Alt+click on the tree shows it).
            this.tabData.Text = "Данные";
            this.textRealData.Dock = DockStyle.Fill; this.textRealData.ReadOnly = true;
            this.textDeviceData.Dock = DockStyle.Fill; this.textDeviceData.ReadOnly = true;
            this.propertyReal.Dock = DockStyle.Top; this.propertyReal.Height = 200;
            this.propertyDevice.Dock = DockStyle.Fill;
            this.groupBox1.Text = "Данные физического устройства"; this.groupBox1.Dock = DockStyle.Fill; this.groupBox1.Controls.Add(this.textRealData);
            this.groupBox2.Text = "Данные устройства драйвера"; this.groupBox2.Dock = DockStyle.Fill; this.groupBox2.Controls.Add(this.textDeviceData);
            this.groupBox3.Text = "Свойства"; this.groupBox3.Dock = DockStyle.Fill; this.groupBox3.Controls.Add(this.propertyDevice); this.groupBox3.Controls.Add(this.propertyReal);
            this.splitContainer2.Dock = DockStyle.Fill; this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1); this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2); this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.tabData.Controls.Add(this.splitContainer1);
            // Parameters of the selected adapter, with their multipliers.
            this.tabParameters.Text = "Параметры";
            this.colName.HeaderText = "Параметр"; this.colName.Name = "colName"; this.colName.ReadOnly = true; this.colName.Width = 200;
            this.colType.HeaderText = "Тип"; this.colType.Name = "colType"; this.colType.ReadOnly = true; this.colType.Width = 120;
            this.colKoef.HeaderText = "Коэффициент"; this.colKoef.Name = "colKoef"; this.colKoef.Width = 100;
            this.dgvParameters.Columns.AddRange(new DataGridViewColumn[] { this.colName, this.colType, this.colKoef });
            this.dgvParameters.Dock = DockStyle.Fill;
            this.dgvParameters.AllowUserToAddRows = false;
            this.dgvParameters.AllowUserToDeleteRows = false;
            this.dgvParameters.RowHeadersVisible = false;
            this.dgvParameters.CellValueChanged += new DataGridViewCellEventHandler(this.dgvParameters_CellValueChanged);
            this.dgvParameters.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvParameters_CellValidating);
            this.tabParameters.Controls.Add(this.dgvParameters);
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.TabPages.AddRange(new[] { this.tabInfo, this.tabMain, this.tabAction, this.tabGroup, this.tabData, this.tabParameters });
            this.tabInfo.PageVisible = this.tabMain.PageVisible = this.tabAction.PageVisible = this.tabGroup.PageVisible = this.tabData.PageVisible = this.tabParameters.PageVisible = false;
            // Splitters: the tree on the left; on the right the tabs over the resources (Panel1) and user fields (Panel2), both filled in code.
            this.splitContainerControl3.Dock = DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Size = new Size(876, 320);
            this.splitContainerControl3.SplitterPosition = 200;
            this.splitContainerControl2.Dock = DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Size = new Size(876, 750);
            this.splitContainerControl2.SplitterPosition = 430;
            this.splitContainerControl2.Panel1.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Size = new Size(1280, 750);
            this.splitContainerControl1.SplitterPosition = 400;
            this.splitContainerControl1.Panel1.Controls.Add(this.realDevicesTreeList);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            // Status strip.
            this.status.Spring = true;
            this.status.TextAlign = ContentAlignment.MiddleLeft;
            this.ProgressBar.Visible = this.ProgressBarDetail.Visible = false;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.status, this.ProgressBar, this.ProgressBarDetail });
            // Main3
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "Main3";
            this.Text = "ObleDex - учёт приборов";
            this.FormClosing += new FormClosingEventHandler(this.Main3_FormClosing);
            this.Load += new System.EventHandler(this.Main3_Load);
            ((ISupportInitialize)this.dgvParameters).EndInit();
            ((ISupportInitialize)this.gridControl1).EndInit();
            ((ISupportInitialize)this.treeAddresses).EndInit();
            ((ISupportInitialize)this.realDevicesTreeList).EndInit();
            ((ISupportInitialize)this.barManager1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        static void SetColumn(TreeListColumn c, string field, string caption, int visibleIndex, int width)
        {
            c.FieldName = field; c.Name = "col" + field; c.Caption = caption; c.Width = width; c.VisibleIndex = visibleIndex;
        }

        static void SetGridColumn(GridColumn c, string field, string caption, int visibleIndex, RepositoryItem edit)
        {
            c.FieldName = field; c.Caption = caption; c.ColumnEdit = edit; c.VisibleIndex = visibleIndex;
        }

        static void SetButton(SimpleButton b, string name, string text, System.EventHandler click)
        {
            b.Name = name; b.Text = text; b.AutoSize = true; b.Click += click;
        }
    }
}
