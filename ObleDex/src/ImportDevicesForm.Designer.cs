namespace ObleDex
{
    partial class ImportDevicesForm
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
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule1 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.isLoadedTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.devTypeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.devTypesLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.devTypesXpCollection = new DevExpress.Xpo.XPCollection();
            this.showAllCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.parentRealDeviceSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.realDevsXpCollection = new DevExpress.Xpo.XPCollection();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.realDevNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.realDevCodeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.realDevSerialNumGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.setDeviceTypesForAdaptersButton = new DevExpress.XtraEditors.SimpleButton();
            this.setConfigurationTemplatesForDevicesButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.startImportButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.modeDescriptonLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showAllCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRealDeviceSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.realDevsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // isLoadedTreeListColumn
            // 
            this.isLoadedTreeListColumn.Caption = "loaded";
            this.isLoadedTreeListColumn.FieldName = "loaded";
            this.isLoadedTreeListColumn.Name = "isLoadedTreeListColumn";
            this.isLoadedTreeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameTreeListColumn,
            this.devTypeTreeListColumn,
            this.isLoadedTreeListColumn});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeListFormatRule1.ApplyToRow = true;
            treeListFormatRule1.Column = this.isLoadedTreeListColumn;
            treeListFormatRule1.Name = "Format0";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.Gray;
            formatConditionRuleExpression1.Appearance.ForeColor = System.Drawing.Color.Black;
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression1.Expression = "[loaded] = True";
            treeListFormatRule1.Rule = formatConditionRuleExpression1;
            this.treeList1.FormatRules.Add(treeListFormatRule1);
            this.treeList1.Location = new System.Drawing.Point(2, 32);
            this.treeList1.Margin = new System.Windows.Forms.Padding(2);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList1.OptionsBehavior.EnableFiltering = true;
            this.treeList1.OptionsBehavior.ImmediateEditor = false;
            this.treeList1.OptionsBehavior.ReadOnly = true;
            this.treeList1.OptionsFilter.AllowFilterEditor = false;
            this.treeList1.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.treeList1.OptionsView.ShowAutoFilterRow = true;
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.devTypesLookUpEdit});
            this.tableLayoutPanel1.SetRowSpan(this.treeList1, 8);
            this.treeList1.Size = new System.Drawing.Size(495, 579);
            this.treeList1.TabIndex = 0;
            this.treeList1.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeList1_BeforeCheckNode);
            this.treeList1.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList1_AfterCheckNode);
            this.treeList1.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList1_CustomDrawNodeCell);
            this.treeList1.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.treeList1_FilterNode);
            // 
            // nameTreeListColumn
            // 
            this.nameTreeListColumn.Caption = "Наименование устройства";
            this.nameTreeListColumn.FieldName = "Наименование устройства";
            this.nameTreeListColumn.MinWidth = 32;
            this.nameTreeListColumn.Name = "nameTreeListColumn";
            this.nameTreeListColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.nameTreeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.nameTreeListColumn.Visible = true;
            this.nameTreeListColumn.VisibleIndex = 0;
            this.nameTreeListColumn.Width = 301;
            // 
            // devTypeTreeListColumn
            // 
            this.devTypeTreeListColumn.Caption = "Тип устройства";
            this.devTypeTreeListColumn.ColumnEdit = this.devTypesLookUpEdit;
            this.devTypeTreeListColumn.FieldName = "Тип устройства";
            this.devTypeTreeListColumn.Name = "devTypeTreeListColumn";
            this.devTypeTreeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.devTypeTreeListColumn.Visible = true;
            this.devTypeTreeListColumn.VisibleIndex = 1;
            this.devTypeTreeListColumn.Width = 183;
            // 
            // devTypesLookUpEdit
            // 
            this.devTypesLookUpEdit.AutoHeight = false;
            this.devTypesLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.devTypesLookUpEdit.Name = "devTypesLookUpEdit";
            // 
            // devTypesXpCollection
            // 
            this.devTypesXpCollection.ObjectType = typeof(PowerExt.Devices_Type);
            // 
            // showAllCheckEdit
            // 
            this.showAllCheckEdit.Location = new System.Drawing.Point(2, 8);
            this.showAllCheckEdit.Margin = new System.Windows.Forms.Padding(2, 8, 2, 2);
            this.showAllCheckEdit.Name = "showAllCheckEdit";
            this.showAllCheckEdit.Properties.Caption = "Показать все устройства";
            this.showAllCheckEdit.Size = new System.Drawing.Size(134, 19);
            this.showAllCheckEdit.TabIndex = 1;
            this.showAllCheckEdit.CheckedChanged += new System.EventHandler(this.showAllCheckEdit_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(501, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2, 8, 2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Режим импорта:";
            // 
            // parentRealDeviceSearchLookUpEdit
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.parentRealDeviceSearchLookUpEdit, 3);
            this.parentRealDeviceSearchLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parentRealDeviceSearchLookUpEdit.EditValue = "[не указано]";
            this.parentRealDeviceSearchLookUpEdit.Enabled = false;
            this.parentRealDeviceSearchLookUpEdit.Location = new System.Drawing.Point(501, 272);
            this.parentRealDeviceSearchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.parentRealDeviceSearchLookUpEdit.Name = "parentRealDeviceSearchLookUpEdit";
            this.parentRealDeviceSearchLookUpEdit.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.parentRealDeviceSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.parentRealDeviceSearchLookUpEdit.Properties.DataSource = this.realDevsXpCollection;
            this.parentRealDeviceSearchLookUpEdit.Properties.DisplayMember = "Name";
            this.parentRealDeviceSearchLookUpEdit.Properties.ValueMember = "This";
            this.parentRealDeviceSearchLookUpEdit.Properties.View = this.searchLookUpEdit1View;
            this.parentRealDeviceSearchLookUpEdit.Size = new System.Drawing.Size(496, 20);
            this.parentRealDeviceSearchLookUpEdit.TabIndex = 4;
            // 
            // realDevsXpCollection
            // 
            this.realDevsXpCollection.ObjectType = typeof(PowerExt.acc_RealDevice);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.realDevNameGridColumn,
            this.realDevCodeGridColumn,
            this.realDevSerialNumGridColumn});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // realDevNameGridColumn
            // 
            this.realDevNameGridColumn.Caption = "Наименование";
            this.realDevNameGridColumn.FieldName = "Name";
            this.realDevNameGridColumn.Name = "realDevNameGridColumn";
            this.realDevNameGridColumn.Visible = true;
            this.realDevNameGridColumn.VisibleIndex = 0;
            this.realDevNameGridColumn.Width = 200;
            // 
            // realDevCodeGridColumn
            // 
            this.realDevCodeGridColumn.Caption = "Код";
            this.realDevCodeGridColumn.FieldName = "code";
            this.realDevCodeGridColumn.Name = "realDevCodeGridColumn";
            this.realDevCodeGridColumn.Visible = true;
            this.realDevCodeGridColumn.VisibleIndex = 1;
            // 
            // realDevSerialNumGridColumn
            // 
            this.realDevSerialNumGridColumn.Caption = "Серийный номер";
            this.realDevSerialNumGridColumn.FieldName = "SERIAL_NUM";
            this.realDevSerialNumGridColumn.Name = "realDevSerialNumGridColumn";
            this.realDevSerialNumGridColumn.Visible = true;
            this.realDevSerialNumGridColumn.VisibleIndex = 2;
            this.realDevSerialNumGridColumn.Width = 109;
            // 
            // setDeviceTypesForAdaptersButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.setDeviceTypesForAdaptersButton, 3);
            this.setDeviceTypesForAdaptersButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setDeviceTypesForAdaptersButton.Enabled = false;
            this.setDeviceTypesForAdaptersButton.Location = new System.Drawing.Point(501, 302);
            this.setDeviceTypesForAdaptersButton.Margin = new System.Windows.Forms.Padding(2);
            this.setDeviceTypesForAdaptersButton.Name = "setDeviceTypesForAdaptersButton";
            this.setDeviceTypesForAdaptersButton.Size = new System.Drawing.Size(496, 44);
            this.setDeviceTypesForAdaptersButton.TabIndex = 5;
            this.setDeviceTypesForAdaptersButton.Text = "Назначить типы устройств новым подчиненным устройствам";
            this.setDeviceTypesForAdaptersButton.Click += new System.EventHandler(this.setDeviceTypesForAdaptersButton_Click);
            // 
            // setConfigurationTemplatesForDevicesButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.setConfigurationTemplatesForDevicesButton, 3);
            this.setConfigurationTemplatesForDevicesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setConfigurationTemplatesForDevicesButton.Enabled = false;
            this.setConfigurationTemplatesForDevicesButton.Location = new System.Drawing.Point(501, 350);
            this.setConfigurationTemplatesForDevicesButton.Margin = new System.Windows.Forms.Padding(2);
            this.setConfigurationTemplatesForDevicesButton.Name = "setConfigurationTemplatesForDevicesButton";
            this.setConfigurationTemplatesForDevicesButton.Size = new System.Drawing.Size(496, 44);
            this.setConfigurationTemplatesForDevicesButton.TabIndex = 6;
            this.setConfigurationTemplatesForDevicesButton.Text = "Назначить шаблоны конфигурации новым родительским устройствам";
            this.setConfigurationTemplatesForDevicesButton.Click += new System.EventHandler(this.setConfigurationTemplatesForDevicesButton_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl2, 3);
            this.labelControl2.Location = new System.Drawing.Point(503, 248);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 8, 2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(248, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Укажите родительское физическое устройство:";
            // 
            // radioGroup1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.radioGroup1, 3);
            this.radioGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroup1.Location = new System.Drawing.Point(501, 32);
            this.radioGroup1.Margin = new System.Windows.Forms.Padding(2);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(ImportMode.ImportDevicesAsFullCopy, "Добавить выбранные устройства с полным сохранением структуры архивов"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(ImportMode.ImportDevicesWithAddingAdaptersAsChildren, "Добавить выбранные устройства с преобразованием архивов в подчиненные устройства"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(ImportMode.AddAdaptersToRealDevice, "Добавить выбранные архивы к указанному физическому устройству"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(ImportMode.AddAdaptersAsChildrenToRealDevice, "Добавить выбранные архивы к указанному физическому устройству в качестве подчиненных устройств")});
            this.radioGroup1.Size = new System.Drawing.Size(496, 116);
            this.radioGroup1.TabIndex = 8;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // startImportButton
            // 
            this.startImportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.startImportButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startImportButton.Location = new System.Drawing.Point(700, 584);
            this.startImportButton.Margin = new System.Windows.Forms.Padding(2);
            this.startImportButton.Name = "startImportButton";
            this.startImportButton.Size = new System.Drawing.Size(145, 27);
            this.startImportButton.TabIndex = 9;
            this.startImportButton.Text = "Начать импорт";
            this.startImportButton.Click += new System.EventHandler(this.startImportButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.Location = new System.Drawing.Point(849, 584);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(148, 27);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Отмена";
            // 
            // modeDescriptonLabelControl
            // 
            this.modeDescriptonLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.modeDescriptonLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.modeDescriptonLabelControl, 3);
            this.modeDescriptonLabelControl.Location = new System.Drawing.Point(503, 154);
            this.modeDescriptonLabelControl.Margin = new System.Windows.Forms.Padding(4, 4, 2, 2);
            this.modeDescriptonLabelControl.Name = "modeDescriptonLabelControl";
            this.modeDescriptonLabelControl.Size = new System.Drawing.Size(94, 0);
            this.modeDescriptonLabelControl.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Controls.Add(this.modeDescriptonLabelControl, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.showAllCheckEdit, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.treeList1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioGroup1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.setConfigurationTemplatesForDevicesButton, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.setDeviceTypesForAdaptersButton, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.parentRealDeviceSearchLookUpEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.startImportButton, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 3, 8);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.901961F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.60784F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.70588F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.901961F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.901961F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.843137F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.843137F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30.39216F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.901961F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(999, 613);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // ImportDevicesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 613);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ImportDevicesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Импорт устройств";
            this.Load += new System.EventHandler(this.ImportDevicesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showAllCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRealDeviceSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.realDevsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.Xpo.XPCollection devTypesXpCollection;
        private DevExpress.XtraEditors.CheckEdit showAllCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit parentRealDeviceSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.Xpo.XPCollection realDevsXpCollection;
        private DevExpress.XtraGrid.Columns.GridColumn realDevNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn realDevCodeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn realDevSerialNumGridColumn;
        private DevExpress.XtraEditors.SimpleButton setDeviceTypesForAdaptersButton;
        private DevExpress.XtraEditors.SimpleButton setConfigurationTemplatesForDevicesButton;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.SimpleButton startImportButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.LabelControl modeDescriptonLabelControl;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn devTypeTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn isLoadedTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit devTypesLookUpEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
