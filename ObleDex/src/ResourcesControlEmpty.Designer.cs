namespace ObleDex
{
    partial class ResourcesControlEmpty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcesControlEmpty));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.accDevGridControl = new DevExpress.XtraGrid.GridControl();
            this.rDevicesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.layoutView1 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.selectedParamsGridColumn3 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.imageCollection5 = new DevExpress.Utils.ImageCollection(this.components);
            this.refParamsPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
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
            this.resTypesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.postAddressXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.levelTypeXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.customersXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.refParamsXpCollectionOld = new DevExpress.Xpo.XPCollection(this.components);
            this.contractsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.adpXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.layoutViewField_selectedParamsGridColumn3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accDevGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDevicesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsPopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subresTypesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resTypesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAddressXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollectionOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adpXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_selectedParamsGridColumn3)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.accDevGridControl);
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
            this.accDevGridControl.DataSource = this.rDevicesXpCollection;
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
            this.refParamsPopupContainerEdit,
            this.repositoryItemRichTextEdit1,
            this.repositoryItemMemoEdit1});
            this.accDevGridControl.Size = new System.Drawing.Size(465, 217);
            this.accDevGridControl.TabIndex = 0;
            this.accDevGridControl.UseEmbeddedNavigator = true;
            this.accDevGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutView1});
            // 
            // rDevicesXpCollection
            // 
            this.rDevicesXpCollection.ObjectType = typeof(PowerExt.acc_RealDevice);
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
            this.layoutView1.CardCaptionFormat = "Нет ресурса";
            this.layoutView1.CardHorzInterval = 3;
            this.layoutView1.CardMinSize = new System.Drawing.Size(425, 143);
            this.layoutView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.selectedParamsGridColumn3});
            this.layoutView1.GridControl = this.accDevGridControl;
            this.layoutView1.Images = this.imageCollection5;
            this.layoutView1.Name = "layoutView1";
            this.layoutView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.layoutView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.layoutView1.OptionsBehavior.AllowExpandCollapse = false;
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
            // 
            // selectedParamsGridColumn3
            // 
            this.selectedParamsGridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.selectedParamsGridColumn3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.selectedParamsGridColumn3.Caption = "Набор параметров";
            this.selectedParamsGridColumn3.ColumnEdit = this.repositoryItemMemoEdit1;
            this.selectedParamsGridColumn3.FieldName = "refParams3";
            this.selectedParamsGridColumn3.LayoutViewField = this.layoutViewField_selectedParamsGridColumn3;
            this.selectedParamsGridColumn3.Name = "selectedParamsGridColumn3";
            this.selectedParamsGridColumn3.OptionsColumn.ReadOnly = true;
            this.selectedParamsGridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.selectedParamsGridColumn3.Width = 502;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemMemoEdit1.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.AppearanceDisabled.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemMemoEdit1.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.AppearanceFocused.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemMemoEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.AppearanceReadOnly.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // imageCollection5
            // 
            this.imageCollection5.ImageSize = new System.Drawing.Size(64, 64);
            this.imageCollection5.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection5.ImageStream")));
            this.imageCollection5.Images.SetKeyName(0, "empty_res.jpg");
            // 
            // refParamsPopupContainerEdit
            // 
            this.refParamsPopupContainerEdit.AutoHeight = false;
            this.refParamsPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.refParamsPopupContainerEdit.Name = "refParamsPopupContainerEdit";
            this.refParamsPopupContainerEdit.NullText = "[не указано]";
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.repositoryItemRichTextEdit1.MaxHeight = 0;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.OptionsBehavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            this.repositoryItemRichTextEdit1.ReadOnly = true;
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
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
            // refParamsXpCollection
            // 
            this.refParamsXpCollection.ObjectType = typeof(PowerExt.acc_ref_parameter);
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
            // subresTypesXpCollection
            // 
            this.subresTypesXpCollection.ObjectType = typeof(PowerExt.acc_ResursType);
            // 
            // resTypesXpCollection
            // 
            this.resTypesXpCollection.ObjectType = typeof(PowerExt.acc_ResursType);
            // 
            // postAddressXpCollection
            // 
            this.postAddressXpCollection.ObjectType = typeof(PowerExt.acc_PostAdress);
            // 
            // levelTypeXpCollection
            // 
            this.levelTypeXpCollection.ObjectType = typeof(PowerExt.acc_LevelType);
            // 
            // customersXpCollection
            // 
            this.customersXpCollection.ObjectType = typeof(PowerExt.customers);
            // 
            // refParamsXpCollectionOld
            // 
            this.refParamsXpCollectionOld.ObjectType = typeof(PowerExt.acc_ref_parameter);
            // 
            // contractsXpCollection
            // 
            this.contractsXpCollection.ObjectType = typeof(PowerExt.contracts);
            // 
            // adpXpCollection
            // 
            this.adpXpCollection.ObjectType = typeof(PowerExt.acc_Devices_Parameters);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_selectedParamsGridColumn3});
            this.layoutViewCard1.Name = "layoutViewTemplateCard";
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // layoutViewField_selectedParamsGridColumn3
            // 
            this.layoutViewField_selectedParamsGridColumn3.EditorPreferredWidth = 409;
            this.layoutViewField_selectedParamsGridColumn3.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_selectedParamsGridColumn3.MinSize = new System.Drawing.Size(417, 46);
            this.layoutViewField_selectedParamsGridColumn3.Name = "layoutViewField_selectedParamsGridColumn3";
            this.layoutViewField_selectedParamsGridColumn3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_selectedParamsGridColumn3.Size = new System.Drawing.Size(417, 174);
            this.layoutViewField_selectedParamsGridColumn3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField_selectedParamsGridColumn3.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_selectedParamsGridColumn3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_selectedParamsGridColumn3.TextSize = new System.Drawing.Size(115, 16);
            // 
            // ResourcesControlEmpty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "ResourcesControlEmpty";
            this.Size = new System.Drawing.Size(465, 217);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accDevGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDevicesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsPopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subresTypesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resTypesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAddressXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollectionOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adpXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_selectedParamsGridColumn3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.Xpo.XPCollection rDevicesXpCollection;
        private DevExpress.Xpo.XPCollection resTypesXpCollection;
        private DevExpress.XtraGrid.GridControl accDevGridControl;
        private DevExpress.Xpo.XPCollection refParamsXpCollectionOld;
        private DevExpress.Xpo.XPCollection postAddressXpCollection;
        private DevExpress.Xpo.XPCollection customersXpCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit refParamsPopupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraGrid.GridControl popupGridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView popupGridView2;
        private DevExpress.XtraGrid.Columns.GridColumn paramNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn paramUSTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn refAdapterNameGridColumn;
        private DevExpress.Xpo.XPCollection levelTypeXpCollection;
        private DevExpress.XtraGrid.Columns.GridColumn refParamIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn subresGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.Xpo.XPCollection subresTypesXpCollection;
        private DevExpress.Xpo.XPCollection adpXpCollection;
        private DevExpress.Xpo.XPCollection refParamsXpCollection;
        private DevExpress.Utils.ImageCollection imageCollection5;
        private DevExpress.Xpo.XPCollection contractsXpCollection;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn selectedParamsGridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_selectedParamsGridColumn3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
    }
}
