namespace ObleDex
{
    partial class ResourcesControl2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcesControl2));
            this.contractHasResourceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.accDevGridControl = new DevExpress.XtraGrid.GridControl();
            this.accDevicesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.layoutView1 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colId_acc_devices = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colId_acc_devices = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.resourceTypeGridColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.resourceTypeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.resTypesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.layoutViewField_resourceTypeGridColumn = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.selectedParamsGridColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.selectParamsGridLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutViewField_selectedParamsGridColumn = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.selectedParamsGridColumn2 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.refParamsCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.refParamsXpCollectionOld = new DevExpress.Xpo.XPCollection(this.components);
            this.layoutViewField_selectedParamsGridColumn2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.selectedParamsGridColumn3 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.refParamsPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.layoutViewField_selectedParamsGridColumn3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.accPointAddressGridColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.accPointAddressPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeAddresses = new DevExpress.XtraTreeList.TreeList();
            this.addressNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.levelTypeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryLevelType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.levelTypeXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.latitudeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.longitudeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fullNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.postAddressXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.layoutViewField_accPointAddressGridColumn = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.customerGridColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.customerSearchLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.customersXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.customerNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutViewField_customerGridColumn = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.contractGridColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.contractsGridLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.contractsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemSearchLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colContractName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCloseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.assignedResGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutViewField_contractGridColumn = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.imageCollection5 = new DevExpress.Utils.ImageCollection(this.components);
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.accPointAddressTreeListLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit();
            this.repositoryItemTreeListLookUpEdit1TreeList = new DevExpress.XtraTreeList.TreeList();
            this.колName1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.levelTypeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.колLatitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.колLongitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemSearchLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.popupGridControl2 = new DevExpress.XtraGrid.GridControl();
            this.refParamsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.popupGridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.refAdapterNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paramNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paramUSTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.refParamIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subresGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.subresTypesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.imageCollection3 = new DevExpress.Utils.ImageCollection(this.components);
            this.rDevicesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.adpXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.imageCollection4 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accDevGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDevicesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colId_acc_devices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceTypeLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resTypesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_resourceTypeGridColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectParamsGridLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_selectedParamsGridColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsCheckedComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollectionOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_selectedParamsGridColumn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsPopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_selectedParamsGridColumn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPointAddressPopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl2)).BeginInit();
            this.popupContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLevelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAddressXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_accPointAddressGridColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_customerGridColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsGridLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_contractGridColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPointAddressTreeListLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1TreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subresTypesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDevicesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adpXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection4)).BeginInit();
            this.SuspendLayout();
            // 
            // contractHasResourceGridColumn
            // 
            this.contractHasResourceGridColumn.Caption = "gridColumn5";
            this.contractHasResourceGridColumn.FieldName = "contractHasResourceGridColumn";
            this.contractHasResourceGridColumn.Name = "contractHasResourceGridColumn";
            this.contractHasResourceGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.accDevGridControl);
            this.splitContainerControl1.Panel2.Controls.Add(this.popupContainerControl2);
            this.splitContainerControl1.Panel2.Controls.Add(this.popupContainerControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.splitContainerControl1.Size = new System.Drawing.Size(465, 217);
            this.splitContainerControl1.SplitterPosition = 67;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // accDevGridControl
            // 
            this.accDevGridControl.DataSource = this.accDevicesXpCollection;
            this.accDevGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.accDevGridControl.Location = new System.Drawing.Point(0, 0);
            this.accDevGridControl.MainView = this.layoutView1;
            this.accDevGridControl.Name = "accDevGridControl";
            this.accDevGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.resourceTypeLookUpEdit,
            this.selectParamsGridLookUpEdit,
            this.accPointAddressTreeListLookUpEdit,
            this.customerSearchLookUpEdit,
            this.refParamsCheckedComboBoxEdit,
            this.refParamsPopupContainerEdit,
            this.accPointAddressPopupContainerEdit,
            this.contractsGridLookUpEdit,
            this.repositoryItemSearchLookUpEdit1});
            this.accDevGridControl.Size = new System.Drawing.Size(465, 217);
            this.accDevGridControl.TabIndex = 0;
            this.accDevGridControl.UseEmbeddedNavigator = true;
            this.accDevGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutView1});
            // 
            // accDevicesXpCollection
            // 
            this.accDevicesXpCollection.DeleteObjectOnRemove = true;
            // 
            // layoutView1
            // 
            this.layoutView1.Appearance.CardCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.layoutView1.Appearance.CardCaption.Options.UseFont = true;
            this.layoutView1.Appearance.CardCaption.Options.UseTextOptions = true;
            this.layoutView1.Appearance.CardCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutView1.Appearance.FieldCaption.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.layoutView1.Appearance.FieldCaption.ForeColor = System.Drawing.Color.FromArgb(6, 1, 97);
            this.layoutView1.Appearance.FieldCaption.Options.UseFont = true;
            this.layoutView1.Appearance.FieldCaption.Options.UseForeColor = true;
            this.layoutView1.Appearance.FieldValue.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.layoutView1.Appearance.FieldValue.Options.UseFont = true;
            this.layoutView1.Appearance.FocusedCardCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.layoutView1.Appearance.FocusedCardCaption.Options.UseFont = true;
            this.layoutView1.Appearance.SelectedCardCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.layoutView1.Appearance.SelectedCardCaption.Options.UseFont = true;
            this.layoutView1.CardCaptionFormat = "{4}";
            this.layoutView1.CardHorzInterval = 3;
            this.layoutView1.CardMinSize = new System.Drawing.Size(425, 143);
            this.layoutView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colId_acc_devices,
            this.colName,
            this.resourceTypeGridColumn,
            this.selectedParamsGridColumn,
            this.selectedParamsGridColumn2,
            this.selectedParamsGridColumn3,
            this.accPointAddressGridColumn,
            this.customerGridColumn,
            this.contractGridColumn});
            this.layoutView1.GridControl = this.accDevGridControl;
            this.layoutView1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colId_acc_devices,
            this.layoutViewField_selectedParamsGridColumn,
            this.layoutViewField_selectedParamsGridColumn2,
            this.layoutViewField_colName,
            this.layoutViewField_resourceTypeGridColumn});
            this.layoutView1.Images = this.imageCollection5;
            this.layoutView1.Name = "layoutView1";
            this.layoutView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.layoutView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.layoutView1.OptionsBehavior.AllowExpandCollapse = false;
            this.layoutView1.OptionsBehavior.AllowPanCards = false;
            this.layoutView1.OptionsBehavior.AllowRuntimeCustomization = false;
            this.layoutView1.OptionsBehavior.AllowSwitchViewModes = false;
            this.layoutView1.OptionsBehavior.AutoFocusCardOnScrolling = true;
            this.layoutView1.OptionsBehavior.AutoFocusNewCard = true;
            this.layoutView1.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.layoutView1.OptionsCustomization.AllowFilter = false;
            this.layoutView1.OptionsCustomization.AllowSort = false;
            this.layoutView1.OptionsItemText.TextToControlDistance = 3;
            this.layoutView1.OptionsSingleRecordMode.StretchCardToViewHeight = true;
            this.layoutView1.OptionsSingleRecordMode.StretchCardToViewWidth = true;
            this.layoutView1.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.layoutView1.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.layoutView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.layoutView1.OptionsView.ShowHeaderPanel = false;
            this.layoutView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.selectedParamsGridColumn3, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.layoutView1.TemplateCard = this.layoutViewCard1;
            this.layoutView1.CustomCardCaptionImage += new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCardCaptionImageEventHandler(this.layoutView1_CustomCardCaptionImage);
            this.layoutView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.accDevGridView_ShowingEditor);
            this.layoutView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.accDevGridView_InitNewRow);
            this.layoutView1.HiddenEditor += new System.EventHandler(this.layoutView1_HiddenEditor);
            this.layoutView1.ShownEditor += new System.EventHandler(this.layoutView1_ShownEditor);
            this.layoutView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.accDevGridView_FocusedRowChanged);
            this.layoutView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.layoutView1_CellValueChanged);
            this.layoutView1.RowDeleting += new DevExpress.Data.RowDeletingEventHandler(this.layoutView1_RowDeleting);
            this.layoutView1.RowDeleted += new DevExpress.Data.RowDeletedEventHandler(this.layoutView1_RowDeleted);
            this.layoutView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.accDevGridView_ValidateRow);
            this.layoutView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.layoutView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.accDevGridView_ValidatingEditor);
            // 
            // colId_acc_devices
            // 
            this.colId_acc_devices.FieldName = "Id_acc_devices";
            this.colId_acc_devices.LayoutViewField = this.layoutViewField_colId_acc_devices;
            this.colId_acc_devices.Name = "colId_acc_devices";
            // 
            // layoutViewField_colId_acc_devices
            // 
            this.layoutViewField_colId_acc_devices.EditorPreferredWidth = 20;
            this.layoutViewField_colId_acc_devices.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colId_acc_devices.Name = "layoutViewField_colId_acc_devices";
            this.layoutViewField_colId_acc_devices.Size = new System.Drawing.Size(423, 110);
            this.layoutViewField_colId_acc_devices.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colId_acc_devices.TextSize = new System.Drawing.Size(115, 16);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.LayoutViewField = this.layoutViewField_colName;
            this.colName.Name = "colName";
            // 
            // layoutViewField_colName
            // 
            this.layoutViewField_colName.EditorPreferredWidth = 20;
            this.layoutViewField_colName.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colName.Name = "layoutViewField_colName";
            this.layoutViewField_colName.Size = new System.Drawing.Size(423, 110);
            this.layoutViewField_colName.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colName.TextSize = new System.Drawing.Size(115, 16);
            // 
            // resourceTypeGridColumn
            // 
            this.resourceTypeGridColumn.Caption = "Ресурс";
            this.resourceTypeGridColumn.ColumnEdit = this.resourceTypeLookUpEdit;
            this.resourceTypeGridColumn.FieldName = "rType";
            this.resourceTypeGridColumn.LayoutViewField = this.layoutViewField_resourceTypeGridColumn;
            this.resourceTypeGridColumn.Name = "resourceTypeGridColumn";
            this.resourceTypeGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.resourceTypeGridColumn.Width = 119;
            // 
            // resourceTypeLookUpEdit
            // 
            this.resourceTypeLookUpEdit.AutoHeight = false;
            this.resourceTypeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.resourceTypeLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Ресурс", 43, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.resourceTypeLookUpEdit.DataSource = this.resTypesXpCollection;
            this.resourceTypeLookUpEdit.DisplayMember = "Name";
            this.resourceTypeLookUpEdit.Name = "resourceTypeLookUpEdit";
            this.resourceTypeLookUpEdit.NullText = "[не указано]";
            this.resourceTypeLookUpEdit.ValueMember = "This";
            // 
            // layoutViewField_resourceTypeGridColumn
            // 
            this.layoutViewField_resourceTypeGridColumn.EditorPreferredWidth = 295;
            this.layoutViewField_resourceTypeGridColumn.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_resourceTypeGridColumn.Name = "layoutViewField_resourceTypeGridColumn";
            this.layoutViewField_resourceTypeGridColumn.Size = new System.Drawing.Size(419, 28);
            this.layoutViewField_resourceTypeGridColumn.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_resourceTypeGridColumn.TextSize = new System.Drawing.Size(115, 16);
            // 
            // selectedParamsGridColumn
            // 
            this.selectedParamsGridColumn.Caption = "Набор параметров";
            this.selectedParamsGridColumn.ColumnEdit = this.selectParamsGridLookUpEdit;
            this.selectedParamsGridColumn.FieldName = "ref_params";
            this.selectedParamsGridColumn.LayoutViewField = this.layoutViewField_selectedParamsGridColumn;
            this.selectedParamsGridColumn.Name = "selectedParamsGridColumn";
            this.selectedParamsGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // selectParamsGridLookUpEdit
            // 
            this.selectParamsGridLookUpEdit.AutoHeight = false;
            this.selectParamsGridLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.selectParamsGridLookUpEdit.Name = "selectParamsGridLookUpEdit";
            this.selectParamsGridLookUpEdit.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // layoutViewField_selectedParamsGridColumn
            // 
            this.layoutViewField_selectedParamsGridColumn.EditorPreferredWidth = 20;
            this.layoutViewField_selectedParamsGridColumn.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_selectedParamsGridColumn.Name = "layoutViewField_selectedParamsGridColumn";
            this.layoutViewField_selectedParamsGridColumn.Size = new System.Drawing.Size(423, 110);
            this.layoutViewField_selectedParamsGridColumn.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_selectedParamsGridColumn.TextSize = new System.Drawing.Size(115, 16);
            // 
            // selectedParamsGridColumn2
            // 
            this.selectedParamsGridColumn2.Caption = "Набор параметров";
            this.selectedParamsGridColumn2.ColumnEdit = this.refParamsCheckedComboBoxEdit;
            this.selectedParamsGridColumn2.FieldName = "refParams2";
            this.selectedParamsGridColumn2.LayoutViewField = this.layoutViewField_selectedParamsGridColumn2;
            this.selectedParamsGridColumn2.Name = "selectedParamsGridColumn2";
            this.selectedParamsGridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // refParamsCheckedComboBoxEdit
            // 
            this.refParamsCheckedComboBoxEdit.AutoHeight = false;
            this.refParamsCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.refParamsCheckedComboBoxEdit.DataSource = this.refParamsXpCollectionOld;
            this.refParamsCheckedComboBoxEdit.DisplayMember = "adapter_parameters.PARAMETER_NAME";
            this.refParamsCheckedComboBoxEdit.Name = "refParamsCheckedComboBoxEdit";
            this.refParamsCheckedComboBoxEdit.ValueMember = "This";
            // 
            // layoutViewField_selectedParamsGridColumn2
            // 
            this.layoutViewField_selectedParamsGridColumn2.EditorPreferredWidth = 20;
            this.layoutViewField_selectedParamsGridColumn2.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_selectedParamsGridColumn2.Name = "layoutViewField_selectedParamsGridColumn2";
            this.layoutViewField_selectedParamsGridColumn2.Size = new System.Drawing.Size(423, 110);
            this.layoutViewField_selectedParamsGridColumn2.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_selectedParamsGridColumn2.TextSize = new System.Drawing.Size(115, 16);
            // 
            // selectedParamsGridColumn3
            // 
            this.selectedParamsGridColumn3.Caption = "Набор параметров";
            this.selectedParamsGridColumn3.ColumnEdit = this.refParamsPopupContainerEdit;
            this.selectedParamsGridColumn3.FieldName = "refParams3";
            this.selectedParamsGridColumn3.LayoutViewField = this.layoutViewField_selectedParamsGridColumn3;
            this.selectedParamsGridColumn3.Name = "selectedParamsGridColumn3";
            this.selectedParamsGridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.selectedParamsGridColumn3.Width = 502;
            // 
            // refParamsPopupContainerEdit
            // 
            this.refParamsPopupContainerEdit.AutoHeight = false;
            this.refParamsPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.refParamsPopupContainerEdit.Name = "refParamsPopupContainerEdit";
            this.refParamsPopupContainerEdit.NullText = "[не указано]";
            // 
            // layoutViewField_selectedParamsGridColumn3
            // 
            this.layoutViewField_selectedParamsGridColumn3.EditorPreferredWidth = 295;
            this.layoutViewField_selectedParamsGridColumn3.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_selectedParamsGridColumn3.Name = "layoutViewField_selectedParamsGridColumn3";
            this.layoutViewField_selectedParamsGridColumn3.Size = new System.Drawing.Size(419, 56);
            this.layoutViewField_selectedParamsGridColumn3.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_selectedParamsGridColumn3.TextSize = new System.Drawing.Size(115, 16);
            // 
            // accPointAddressGridColumn
            // 
            this.accPointAddressGridColumn.Caption = "Адрес точки учета";
            this.accPointAddressGridColumn.ColumnEdit = this.accPointAddressPopupContainerEdit;
            this.accPointAddressGridColumn.FieldName = "address";
            this.accPointAddressGridColumn.LayoutViewField = this.layoutViewField_accPointAddressGridColumn;
            this.accPointAddressGridColumn.Name = "accPointAddressGridColumn";
            this.accPointAddressGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.accPointAddressGridColumn.Width = 376;
            // 
            // accPointAddressPopupContainerEdit
            // 
            this.accPointAddressPopupContainerEdit.AutoHeight = false;
            this.accPointAddressPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.accPointAddressPopupContainerEdit.Name = "accPointAddressPopupContainerEdit";
            this.accPointAddressPopupContainerEdit.NullText = "[не указано]";
            this.accPointAddressPopupContainerEdit.PopupControl = this.popupContainerControl2;
            this.accPointAddressPopupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.accPointAddressPopupContainerEdit_QueryResultValue);
            this.accPointAddressPopupContainerEdit.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.accPointAddressPopupContainerEdit_QueryDisplayText);
            this.accPointAddressPopupContainerEdit.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.accPointAddressPopupContainerEdit_QueryCloseUp);
            this.accPointAddressPopupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.accPointAddressPopupContainerEdit_QueryPopUp);
            this.accPointAddressPopupContainerEdit.EditValueChanged += new System.EventHandler(this.accPointAddressPopupContainerEdit_EditValueChanged);
            // 
            // popupContainerControl2
            // 
            this.popupContainerControl2.Controls.Add(this.treeAddresses);
            this.popupContainerControl2.Location = new System.Drawing.Point(245, 12);
            this.popupContainerControl2.Name = "popupContainerControl2";
            this.popupContainerControl2.Size = new System.Drawing.Size(399, 229);
            this.popupContainerControl2.TabIndex = 8;
            // 
            // treeAddresses
            // 
            this.treeAddresses.AllowDrop = true;
            this.treeAddresses.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.addressNameTreeListColumn,
            this.treeListColumn2,
            this.levelTypeTreeListColumn,
            this.treeListColumn6,
            this.latitudeTreeListColumn,
            this.longitudeTreeListColumn,
            this.fullNameTreeListColumn});
            this.treeAddresses.DataSource = this.postAddressXpCollection;
            this.treeAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAddresses.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Standard;
            this.treeAddresses.KeyFieldName = "Id_PostAdress";
            this.treeAddresses.Location = new System.Drawing.Point(0, 0);
            this.treeAddresses.Margin = new System.Windows.Forms.Padding(4);
            this.treeAddresses.Name = "treeAddresses";
            this.treeAddresses.OptionsBehavior.AutoPopulateColumns = false;
            this.treeAddresses.OptionsBehavior.Editable = false;
            this.treeAddresses.OptionsBehavior.EnableFiltering = true;
            this.treeAddresses.OptionsBehavior.SmartMouseHover = false;
            this.treeAddresses.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.treeAddresses.OptionsFind.AlwaysVisible = true;
            this.treeAddresses.OptionsFind.FindMode = DevExpress.XtraTreeList.FindMode.Always;
            this.treeAddresses.OptionsFind.ShowFindButton = false;
            this.treeAddresses.OptionsLayout.AddNewColumns = false;
            this.treeAddresses.OptionsNavigation.AutoFocusNewNode = true;
            this.treeAddresses.OptionsNavigation.UseBandsAdvVertNavigation = false;
            this.treeAddresses.OptionsView.ShowAutoFilterRow = true;
            this.treeAddresses.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.treeAddresses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryLevelType});
            this.treeAddresses.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.treeAddresses.Size = new System.Drawing.Size(399, 229);
            this.treeAddresses.TabIndex = 1;
            this.treeAddresses.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeAddresses_FocusedNodeChanged);
            this.treeAddresses.BindingContextChanged += new System.EventHandler(this.treeAddresses_BindingContextChanged);
            this.treeAddresses.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeAddresses_MouseUp);
            // 
            // addressNameTreeListColumn
            // 
            this.addressNameTreeListColumn.Caption = "Наименование";
            this.addressNameTreeListColumn.FieldName = "Name";
            this.addressNameTreeListColumn.Name = "addressNameTreeListColumn";
            this.addressNameTreeListColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.addressNameTreeListColumn.Visible = true;
            this.addressNameTreeListColumn.VisibleIndex = 0;
            this.addressNameTreeListColumn.Width = 86;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.FieldName = "Parent_Id!Key";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Width = 86;
            // 
            // levelTypeTreeListColumn
            // 
            this.levelTypeTreeListColumn.Caption = "Уровень";
            this.levelTypeTreeListColumn.ColumnEdit = this.repositoryLevelType;
            this.levelTypeTreeListColumn.FieldName = "LevelType_Id!";
            this.levelTypeTreeListColumn.Name = "levelTypeTreeListColumn";
            this.levelTypeTreeListColumn.OptionsFilter.AllowAutoFilter = false;
            this.levelTypeTreeListColumn.Visible = true;
            this.levelTypeTreeListColumn.VisibleIndex = 1;
            this.levelTypeTreeListColumn.Width = 86;
            // 
            // repositoryLevelType
            // 
            this.repositoryLevelType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryLevelType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Имя")});
            this.repositoryLevelType.DataSource = this.levelTypeXpCollection;
            this.repositoryLevelType.DisplayMember = "Name";
            this.repositoryLevelType.Name = "repositoryLevelType";
            this.repositoryLevelType.NullText = "[не указано]";
            this.repositoryLevelType.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.repositoryLevelType.ShowFooter = false;
            this.repositoryLevelType.ShowHeader = false;
            this.repositoryLevelType.ValueMember = "This";
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.FieldName = "LevelType_Id!Key";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Width = 86;
            // 
            // latitudeTreeListColumn
            // 
            this.latitudeTreeListColumn.Caption = "Широта";
            this.latitudeTreeListColumn.FieldName = "Latitude";
            this.latitudeTreeListColumn.Name = "latitudeTreeListColumn";
            this.latitudeTreeListColumn.OptionsFilter.AllowAutoFilter = false;
            this.latitudeTreeListColumn.Visible = true;
            this.latitudeTreeListColumn.VisibleIndex = 2;
            this.latitudeTreeListColumn.Width = 86;
            // 
            // longitudeTreeListColumn
            // 
            this.longitudeTreeListColumn.Caption = "Долгота";
            this.longitudeTreeListColumn.FieldName = "Longitude";
            this.longitudeTreeListColumn.Name = "longitudeTreeListColumn";
            this.longitudeTreeListColumn.OptionsFilter.AllowAutoFilter = false;
            this.longitudeTreeListColumn.Visible = true;
            this.longitudeTreeListColumn.VisibleIndex = 3;
            this.longitudeTreeListColumn.Width = 86;
            // 
            // fullNameTreeListColumn
            // 
            this.fullNameTreeListColumn.Caption = "treeListColumn1";
            this.fullNameTreeListColumn.FieldName = "FullStringAddress";
            this.fullNameTreeListColumn.Name = "fullNameTreeListColumn";
            // 
            // layoutViewField_accPointAddressGridColumn
            // 
            this.layoutViewField_accPointAddressGridColumn.EditorPreferredWidth = 295;
            this.layoutViewField_accPointAddressGridColumn.Location = new System.Drawing.Point(0, 56);
            this.layoutViewField_accPointAddressGridColumn.Name = "layoutViewField_accPointAddressGridColumn";
            this.layoutViewField_accPointAddressGridColumn.Size = new System.Drawing.Size(419, 28);
            this.layoutViewField_accPointAddressGridColumn.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_accPointAddressGridColumn.TextSize = new System.Drawing.Size(115, 16);
            // 
            // customerGridColumn
            // 
            this.customerGridColumn.Caption = "Потребитель";
            this.customerGridColumn.ColumnEdit = this.customerSearchLookUpEdit;
            this.customerGridColumn.FieldName = "customer";
            this.customerGridColumn.LayoutViewField = this.layoutViewField_customerGridColumn;
            this.customerGridColumn.Name = "customerGridColumn";
            this.customerGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.customerGridColumn.Width = 218;
            // 
            // customerSearchLookUpEdit
            // 
            this.customerSearchLookUpEdit.AutoHeight = false;
            this.customerSearchLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.customerSearchLookUpEdit.DataSource = this.customersXpCollection;
            this.customerSearchLookUpEdit.Name = "customerSearchLookUpEdit";
            this.customerSearchLookUpEdit.NullText = "[не указано]";
            this.customerSearchLookUpEdit.View = this.repositoryItemSearchLookUpEdit1View;
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.customerNameGridColumn});
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsBehavior.Editable = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsDetail.ShowDetailTabs = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowDetailButtons = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // customerNameGridColumn
            // 
            this.customerNameGridColumn.Caption = "Потребитель";
            this.customerNameGridColumn.FieldName = "FullName";
            this.customerNameGridColumn.Name = "customerNameGridColumn";
            this.customerNameGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.customerNameGridColumn.Visible = true;
            this.customerNameGridColumn.VisibleIndex = 0;
            // 
            // layoutViewField_customerGridColumn
            // 
            this.layoutViewField_customerGridColumn.EditorPreferredWidth = 295;
            this.layoutViewField_customerGridColumn.Location = new System.Drawing.Point(0, 84);
            this.layoutViewField_customerGridColumn.Name = "layoutViewField_customerGridColumn";
            this.layoutViewField_customerGridColumn.Size = new System.Drawing.Size(419, 28);
            this.layoutViewField_customerGridColumn.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_customerGridColumn.TextSize = new System.Drawing.Size(115, 16);
            // 
            // contractGridColumn
            // 
            this.contractGridColumn.Caption = "Лицевой счет";
            this.contractGridColumn.ColumnEdit = this.contractsGridLookUpEdit;
            this.contractGridColumn.FieldName = "contract";
            this.contractGridColumn.LayoutViewField = this.layoutViewField_contractGridColumn;
            this.contractGridColumn.Name = "contractGridColumn";
            this.contractGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // contractsGridLookUpEdit
            // 
            this.contractsGridLookUpEdit.AutoHeight = false;
            this.contractsGridLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.contractsGridLookUpEdit.DataSource = this.contractsXpCollection;
            this.contractsGridLookUpEdit.DisplayMember = "Name";
            this.contractsGridLookUpEdit.Name = "contractsGridLookUpEdit";
            this.contractsGridLookUpEdit.NullText = "[не указано]";
            this.contractsGridLookUpEdit.PopupFormSize = new System.Drawing.Size(500, 0);
            this.contractsGridLookUpEdit.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpEdit2});
            this.contractsGridLookUpEdit.ValueMember = "This";
            this.contractsGridLookUpEdit.View = this.gridView1;
            // 
            // repositoryItemSearchLookUpEdit2
            // 
            this.repositoryItemSearchLookUpEdit2.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSearchLookUpEdit2.DataSource = this.customersXpCollection;
            this.repositoryItemSearchLookUpEdit2.Name = "repositoryItemSearchLookUpEdit2";
            this.repositoryItemSearchLookUpEdit2.View = this.repositoryItemSearchLookUpEdit2View;
            // 
            // repositoryItemSearchLookUpEdit2View
            // 
            this.repositoryItemSearchLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4});
            this.repositoryItemSearchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit2View.Name = "repositoryItemSearchLookUpEdit2View";
            this.repositoryItemSearchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Потребитель";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colContractName,
            this.colContractDescription,
            this.colContractDate,
            this.colCloseDate,
            this.gridColumn2,
            this.gridColumn3,
            this.contractHasResourceGridColumn,
            this.assignedResGridColumn});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.contractHasResourceGridColumn;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.Khaki;
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue1.Expression = "[contractHasResourceGridColumn] = True";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gridView1.FormatRules.Add(gridFormatRule1);
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData_1);
            // 
            // colContractName
            // 
            this.colContractName.Caption = "Номер договора";
            this.colContractName.FieldName = "Name";
            this.colContractName.Name = "colContractName";
            this.colContractName.Visible = true;
            this.colContractName.VisibleIndex = 1;
            this.colContractName.Width = 127;
            // 
            // colContractDescription
            // 
            this.colContractDescription.Caption = "Описание";
            this.colContractDescription.FieldName = "Description";
            this.colContractDescription.Name = "colContractDescription";
            this.colContractDescription.Visible = true;
            this.colContractDescription.VisibleIndex = 2;
            this.colContractDescription.Width = 102;
            // 
            // colContractDate
            // 
            this.colContractDate.Caption = "Дата начала";
            this.colContractDate.FieldName = "ContractDate";
            this.colContractDate.Name = "colContractDate";
            this.colContractDate.Visible = true;
            this.colContractDate.VisibleIndex = 3;
            this.colContractDate.Width = 109;
            // 
            // colCloseDate
            // 
            this.colCloseDate.Caption = "Дата окончания";
            this.colCloseDate.FieldName = "CloseDate";
            this.colCloseDate.Name = "colCloseDate";
            this.colCloseDate.Visible = true;
            this.colCloseDate.VisibleIndex = 4;
            this.colCloseDate.Width = 118;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Потребитель";
            this.gridColumn2.FieldName = "customer.Name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 305;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.FieldName = "customer!Key";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // assignedResGridColumn
            // 
            this.assignedResGridColumn.Caption = "Назначенный ресурс";
            this.assignedResGridColumn.FieldName = "assignedResGridColumn";
            this.assignedResGridColumn.Name = "assignedResGridColumn";
            this.assignedResGridColumn.OptionsColumn.ReadOnly = true;
            this.assignedResGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.assignedResGridColumn.Visible = true;
            this.assignedResGridColumn.VisibleIndex = 5;
            this.assignedResGridColumn.Width = 580;
            // 
            // layoutViewField_contractGridColumn
            // 
            this.layoutViewField_contractGridColumn.EditorPreferredWidth = 295;
            this.layoutViewField_contractGridColumn.Location = new System.Drawing.Point(0, 112);
            this.layoutViewField_contractGridColumn.Name = "layoutViewField_contractGridColumn";
            this.layoutViewField_contractGridColumn.Size = new System.Drawing.Size(419, 33);
            this.layoutViewField_contractGridColumn.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_contractGridColumn.TextSize = new System.Drawing.Size(115, 16);
            // 
            // imageCollection5
            // 
            this.imageCollection5.ImageSize = new System.Drawing.Size(64, 64);
            this.imageCollection5.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection5.ImageStream")));
            this.imageCollection5.Images.SetKeyName(0, "new_electro - копия.png");
            this.imageCollection5.Images.SetKeyName(1, "new_hot - копия.png");
            this.imageCollection5.Images.SetKeyName(2, "new_cold - копия.png");
            this.imageCollection5.Images.SetKeyName(3, "new_heat - копия.png");
            this.imageCollection5.Images.SetKeyName(4, "new_gas - копия.png");
            this.imageCollection5.Images.SetKeyName(5, "new_stats - копия.png");
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_selectedParamsGridColumn3,
            this.layoutViewField_accPointAddressGridColumn,
            this.layoutViewField_customerGridColumn,
            this.layoutViewField_contractGridColumn});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // accPointAddressTreeListLookUpEdit
            // 
            this.accPointAddressTreeListLookUpEdit.AutoHeight = false;
            this.accPointAddressTreeListLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.accPointAddressTreeListLookUpEdit.DataSource = this.postAddressXpCollection;
            this.accPointAddressTreeListLookUpEdit.DisplayMember = "FullStringAddress";
            this.accPointAddressTreeListLookUpEdit.Name = "accPointAddressTreeListLookUpEdit";
            this.accPointAddressTreeListLookUpEdit.PopupFormSize = new System.Drawing.Size(500, 350);
            this.accPointAddressTreeListLookUpEdit.TreeList = this.repositoryItemTreeListLookUpEdit1TreeList;
            this.accPointAddressTreeListLookUpEdit.ValueMember = "This";
            // 
            // repositoryItemTreeListLookUpEdit1TreeList
            // 
            this.repositoryItemTreeListLookUpEdit1TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.колName1,
            this.treeListColumn3,
            this.treeListColumn4,
            this.колLatitude,
            this.колLongitude});
            this.repositoryItemTreeListLookUpEdit1TreeList.DataSource = this.postAddressXpCollection;
            this.repositoryItemTreeListLookUpEdit1TreeList.KeyFieldName = "Id_PostAdress";
            this.repositoryItemTreeListLookUpEdit1TreeList.Location = new System.Drawing.Point(0, 0);
            this.repositoryItemTreeListLookUpEdit1TreeList.Name = "repositoryItemTreeListLookUpEdit1TreeList";
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsBehavior.AutoPopulateColumns = false;
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsBehavior.EnableFiltering = true;
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsBehavior.SmartMouseHover = false;
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsLayout.AddNewColumns = false;
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsNavigation.AutoFocusNewNode = true;
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsNavigation.UseBandsAdvVertNavigation = false;
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsView.ShowAutoFilterRow = true;
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.repositoryItemTreeListLookUpEdit1TreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.levelTypeLookUpEdit});
            this.repositoryItemTreeListLookUpEdit1TreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.repositoryItemTreeListLookUpEdit1TreeList.Size = new System.Drawing.Size(500, 200);
            this.repositoryItemTreeListLookUpEdit1TreeList.TabIndex = 0;
            this.repositoryItemTreeListLookUpEdit1TreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeAddresses_CustomNodeCellEdit);
            this.repositoryItemTreeListLookUpEdit1TreeList.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.treeAddresses_GetNodeDisplayValue);
            this.repositoryItemTreeListLookUpEdit1TreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeAddresses_CustomDrawNodeCell);
            this.repositoryItemTreeListLookUpEdit1TreeList.ColumnFilterChanged += new System.EventHandler(this.treeAddresses_ColumnFilterChanged);
            // 
            // колName1
            // 
            this.колName1.FieldName = "Name";
            this.колName1.Name = "колName1";
            this.колName1.OptionsColumn.AllowEdit = false;
            this.колName1.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.колName1.Visible = true;
            this.колName1.VisibleIndex = 0;
            this.колName1.Width = 128;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.ColumnEdit = this.levelTypeLookUpEdit;
            this.treeListColumn3.FieldName = "LevelType_Id!";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.ReadOnly = true;
            this.treeListColumn3.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 1;
            this.treeListColumn3.Width = 86;
            // 
            // levelTypeLookUpEdit
            // 
            this.levelTypeLookUpEdit.AutoHeight = false;
            this.levelTypeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.levelTypeLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование")});
            this.levelTypeLookUpEdit.DataSource = this.levelTypeXpCollection;
            this.levelTypeLookUpEdit.DisplayMember = "Name";
            this.levelTypeLookUpEdit.Name = "levelTypeLookUpEdit";
            this.levelTypeLookUpEdit.NullText = "[не указано]";
            this.levelTypeLookUpEdit.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.levelTypeLookUpEdit.ShowFooter = false;
            this.levelTypeLookUpEdit.ShowHeader = false;
            this.levelTypeLookUpEdit.ValueMember = "This";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.FieldName = "LevelType_Id!Key";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Width = 86;
            // 
            // колLatitude
            // 
            this.колLatitude.FieldName = "Latitude";
            this.колLatitude.Name = "колLatitude";
            this.колLatitude.OptionsColumn.ReadOnly = true;
            this.колLatitude.OptionsFilter.AllowAutoFilter = false;
            this.колLatitude.Visible = true;
            this.колLatitude.VisibleIndex = 2;
            this.колLatitude.Width = 128;
            // 
            // колLongitude
            // 
            this.колLongitude.FieldName = "Longitude";
            this.колLongitude.Name = "колLongitude";
            this.колLongitude.OptionsColumn.ReadOnly = true;
            this.колLongitude.OptionsFilter.AllowAutoFilter = false;
            this.колLongitude.Visible = true;
            this.колLongitude.VisibleIndex = 3;
            this.колLongitude.Width = 128;
            // 
            // repositoryItemSearchLookUpEdit1
            // 
            this.repositoryItemSearchLookUpEdit1.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSearchLookUpEdit1.DataSource = this.contractsXpCollection;
            this.repositoryItemSearchLookUpEdit1.Name = "repositoryItemSearchLookUpEdit1";
            this.repositoryItemSearchLookUpEdit1.View = this.gridView2;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.popupGridControl2);
            this.popupContainerControl1.Location = new System.Drawing.Point(12, 51);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(399, 229);
            this.popupContainerControl1.TabIndex = 7;
            // 
            // popupGridControl2
            // 
            this.popupGridControl2.DataSource = this.refParamsXpCollection;
            this.popupGridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupGridControl2.Location = new System.Drawing.Point(0, 0);
            this.popupGridControl2.MainView = this.popupGridView2;
            this.popupGridControl2.Name = "popupGridControl2";
            this.popupGridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.popupGridControl2.Size = new System.Drawing.Size(399, 229);
            this.popupGridControl2.TabIndex = 0;
            this.popupGridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.popupGridView2});
            // 
            // popupGridView2
            // 
            this.popupGridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.refAdapterNameGridColumn,
            this.paramNameGridColumn,
            this.paramUSTypeGridColumn,
            this.refParamIdGridColumn,
            this.gridColumn1,
            this.subresGridColumn});
            this.popupGridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.popupGridView2.GridControl = this.popupGridControl2;
            this.popupGridView2.GroupCount = 1;
            this.popupGridView2.Name = "popupGridView2";
            this.popupGridView2.OptionsBehavior.AutoExpandAllGroups = true;
            this.popupGridView2.OptionsCustomization.AllowGroup = false;
            this.popupGridView2.OptionsDetail.ShowDetailTabs = false;
            this.popupGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.popupGridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.popupGridView2.OptionsSelection.MultiSelect = true;
            this.popupGridView2.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.popupGridView2.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.popupGridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.popupGridView2.OptionsView.ShowDetailButtons = false;
            this.popupGridView2.OptionsView.ShowGroupPanel = false;
            this.popupGridView2.OptionsView.ShowIndicator = false;
            this.popupGridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.refAdapterNameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.popupGridView2.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.popupGridView2_ShowingEditor);
            this.popupGridView2.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.popupGridView2_ValidatingEditor);
            // 
            // refAdapterNameGridColumn
            // 
            this.refAdapterNameGridColumn.Caption = "Архив";
            this.refAdapterNameGridColumn.FieldName = "ref_adapters.Name";
            this.refAdapterNameGridColumn.FieldNameSortGroup = "ref_adapters.id_ref_adapters";
            this.refAdapterNameGridColumn.Name = "refAdapterNameGridColumn";
            this.refAdapterNameGridColumn.OptionsColumn.AllowEdit = false;
            this.refAdapterNameGridColumn.Visible = true;
            this.refAdapterNameGridColumn.VisibleIndex = 1;
            // 
            // paramNameGridColumn
            // 
            this.paramNameGridColumn.Caption = "Параметр";
            this.paramNameGridColumn.FieldName = "adapter_parameters.PARAMETER_NAME";
            this.paramNameGridColumn.FieldNameSortGroup = "ref_adapters.id_ref_adapters";
            this.paramNameGridColumn.Name = "paramNameGridColumn";
            this.paramNameGridColumn.OptionsColumn.AllowEdit = false;
            this.paramNameGridColumn.Visible = true;
            this.paramNameGridColumn.VisibleIndex = 1;
            // 
            // paramUSTypeGridColumn
            // 
            this.paramUSTypeGridColumn.Caption = "gridColumn1";
            this.paramUSTypeGridColumn.FieldName = "us_resource_params1";
            this.paramUSTypeGridColumn.Name = "paramUSTypeGridColumn";
            // 
            // refParamIdGridColumn
            // 
            this.refParamIdGridColumn.Caption = "gridColumn1";
            this.refParamIdGridColumn.FieldName = "id";
            this.refParamIdGridColumn.Name = "refParamIdGridColumn";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "id_resource_type!Key";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // subresGridColumn
            // 
            this.subresGridColumn.Caption = "Подресурс";
            this.subresGridColumn.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.subresGridColumn.FieldName = "id_resource_type!";
            this.subresGridColumn.Name = "subresGridColumn";
            this.subresGridColumn.Visible = true;
            this.subresGridColumn.VisibleIndex = 2;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Тип ресурса", 43, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DataSource = this.subresTypesXpCollection;
            this.repositoryItemLookUpEdit1.DisplayMember = "Name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "This";
            // 
            // imageCollection3
            // 
            this.imageCollection3.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollection3.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection3.ImageStream")));
            this.imageCollection3.Images.SetKeyName(0, "electro.png");
            this.imageCollection3.Images.SetKeyName(1, "hot_water.png");
            this.imageCollection3.Images.SetKeyName(2, "cold_water.png");
            this.imageCollection3.Images.SetKeyName(3, "heat.png.jpg");
            this.imageCollection3.Images.SetKeyName(4, "gas.png");
            this.imageCollection3.Images.SetKeyName(5, "stats.png");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "electro.png");
            this.imageCollection1.Images.SetKeyName(1, "hot_water.png");
            this.imageCollection1.Images.SetKeyName(2, "cold_water.png");
            this.imageCollection1.Images.SetKeyName(3, "heat.png.jpg");
            this.imageCollection1.Images.SetKeyName(4, "gas.png");
            this.imageCollection1.Images.SetKeyName(5, "stats.png");
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageSize = new System.Drawing.Size(64, 64);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(0, "electro.png");
            this.imageCollection2.Images.SetKeyName(1, "hot_water.png");
            this.imageCollection2.Images.SetKeyName(2, "cold_water.png");
            this.imageCollection2.Images.SetKeyName(3, "heat.png.jpg");
            this.imageCollection2.Images.SetKeyName(4, "gas.png");
            this.imageCollection2.Images.SetKeyName(5, "stats.png");
            // 
            // imageCollection4
            // 
            this.imageCollection4.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollection4.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection4.ImageStream")));
            this.imageCollection4.Images.SetKeyName(0, "new_electro.png");
            this.imageCollection4.Images.SetKeyName(1, "new_hot.png");
            this.imageCollection4.Images.SetKeyName(2, "new_cold.png");
            this.imageCollection4.Images.SetKeyName(3, "new_heat.png");
            this.imageCollection4.Images.SetKeyName(4, "new_gas.png");
            this.imageCollection4.Images.SetKeyName(5, "new_stats.png");
            // 
            // ResourcesControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "ResourcesControl2";
            this.Size = new System.Drawing.Size(465, 217);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accDevGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDevicesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colId_acc_devices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceTypeLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resTypesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_resourceTypeGridColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectParamsGridLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_selectedParamsGridColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsCheckedComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollectionOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_selectedParamsGridColumn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsPopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_selectedParamsGridColumn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPointAddressPopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl2)).EndInit();
            this.popupContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLevelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAddressXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_accPointAddressGridColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_customerGridColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsGridLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_contractGridColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPointAddressTreeListLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1TreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subresTypesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDevicesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adpXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection4)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.Xpo.XPCollection rDevicesXpCollection;
        private DevExpress.Xpo.XPCollection accDevicesXpCollection;
        private DevExpress.Xpo.XPCollection resTypesXpCollection;
        private DevExpress.XtraGrid.GridControl accDevGridControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit resourceTypeLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit selectParamsGridLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit accPointAddressTreeListLookUpEdit;
        private DevExpress.XtraTreeList.TreeList repositoryItemTreeListLookUpEdit1TreeList;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit customerSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.Xpo.XPCollection refParamsXpCollectionOld;
        private DevExpress.Xpo.XPCollection postAddressXpCollection;
        private DevExpress.Xpo.XPCollection customersXpCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit refParamsCheckedComboBoxEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit refParamsPopupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraGrid.GridControl popupGridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView popupGridView2;
        private DevExpress.XtraGrid.Columns.GridColumn paramNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn paramUSTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn refAdapterNameGridColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn колName1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn колLatitude;
        private DevExpress.XtraTreeList.Columns.TreeListColumn колLongitude;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn customerNameGridColumn;
        private DevExpress.Xpo.XPCollection levelTypeXpCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit levelTypeLookUpEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraTreeList.TreeList treeAddresses;
        private DevExpress.XtraTreeList.Columns.TreeListColumn addressNameTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn levelTypeTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLevelType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn latitudeTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn longitudeTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit accPointAddressPopupContainerEdit;
        private DevExpress.XtraGrid.Columns.GridColumn refParamIdGridColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn fullNameTreeListColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn subresGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.Xpo.XPCollection subresTypesXpCollection;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.Xpo.XPCollection adpXpCollection;
        private DevExpress.Xpo.XPCollection refParamsXpCollection;
        private DevExpress.Utils.ImageCollection imageCollection4;
        private DevExpress.Utils.ImageCollection imageCollection5;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit contractsGridLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Xpo.XPCollection contractsXpCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colContractName;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCloseDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn contractHasResourceGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn assignedResGridColumn;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colId_acc_devices;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn resourceTypeGridColumn;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn selectedParamsGridColumn;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn selectedParamsGridColumn2;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn selectedParamsGridColumn3;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn accPointAddressGridColumn;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn customerGridColumn;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn contractGridColumn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colId_acc_devices;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_resourceTypeGridColumn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_selectedParamsGridColumn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_selectedParamsGridColumn2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_selectedParamsGridColumn3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_accPointAddressGridColumn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_customerGridColumn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_contractGridColumn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
    }
}
