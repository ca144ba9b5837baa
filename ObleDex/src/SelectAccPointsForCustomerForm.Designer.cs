namespace ObleDex
{
    partial class SelectAccPointsForCustomerForm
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
            this.treeAddresses = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryLevelType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xpCollection2 = new DevExpress.Xpo.XPCollection();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.колLatitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.колLongitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fullNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xpCollection1 = new DevExpress.Xpo.XPCollection();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLevelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeAddresses
            // 
            this.treeAddresses.AllowDrop = true;
            this.treeAddresses.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.колLatitude,
            this.колLongitude,
            this.fullNameTreeListColumn});
            this.tableLayoutPanel1.SetColumnSpan(this.treeAddresses, 3);
            this.treeAddresses.DataSource = this.xpCollection1;
            this.treeAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAddresses.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Standard;
            this.treeAddresses.KeyFieldName = "Id_PostAdress";
            this.treeAddresses.Location = new System.Drawing.Point(4, 4);
            this.treeAddresses.Margin = new System.Windows.Forms.Padding(4);
            this.treeAddresses.Name = "treeAddresses";
            this.treeAddresses.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeAddresses.OptionsBehavior.AutoPopulateColumns = false;
            this.treeAddresses.OptionsBehavior.DragNodes = true;
            this.treeAddresses.OptionsBehavior.EnableFiltering = true;
            this.treeAddresses.OptionsBehavior.ReadOnly = true;
            this.treeAddresses.OptionsBehavior.SmartMouseHover = false;
            this.treeAddresses.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.treeAddresses.OptionsLayout.AddNewColumns = false;
            this.treeAddresses.OptionsNavigation.AutoFocusNewNode = true;
            this.treeAddresses.OptionsNavigation.UseBandsAdvVertNavigation = false;
            this.treeAddresses.OptionsView.ShowAutoFilterRow = true;
            this.treeAddresses.OptionsView.ShowCheckBoxes = true;
            this.treeAddresses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryLevelType});
            this.treeAddresses.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.treeAddresses.Size = new System.Drawing.Size(398, 320);
            this.treeAddresses.TabIndex = 1;
            this.treeAddresses.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeAddresses_CustomNodeCellEdit);
            this.treeAddresses.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.treeAddresses_GetNodeDisplayValue);
            this.treeAddresses.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeAddresses_CustomDrawNodeCell);
            this.treeAddresses.ColumnFilterChanged += new System.EventHandler(this.treeAddresses_ColumnFilterChanged);
            this.treeAddresses.Load += new System.EventHandler(this.treeAddresses_Load);
            // 
            // colName
            // 
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 32;
            this.colName.Name = "colName";
            this.colName.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.colName.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 336;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.FieldName = "Parent_Id!Key";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Width = 86;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Уровень";
            this.treeListColumn3.ColumnEdit = this.repositoryLevelType;
            this.treeListColumn3.FieldName = "LevelType_Id!";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 1;
            this.treeListColumn3.Width = 187;
            // 
            // repositoryLevelType
            // 
            this.repositoryLevelType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryLevelType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Имя")});
            this.repositoryLevelType.DataSource = this.xpCollection2;
            this.repositoryLevelType.DisplayMember = "Name";
            this.repositoryLevelType.Name = "repositoryLevelType";
            this.repositoryLevelType.NullText = "[не указано]";
            this.repositoryLevelType.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.repositoryLevelType.ShowFooter = false;
            this.repositoryLevelType.ShowHeader = false;
            this.repositoryLevelType.ValueMember = "This";
            // 
            // xpCollection2
            // 
            this.xpCollection2.ObjectType = typeof(PowerExt.acc_LevelType);
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.FieldName = "LevelType_Id!Key";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Width = 86;
            // 
            // колLatitude
            // 
            this.колLatitude.Caption = "Широта";
            this.колLatitude.FieldName = "Latitude";
            this.колLatitude.Name = "колLatitude";
            this.колLatitude.OptionsFilter.AllowAutoFilter = false;
            this.колLatitude.Width = 86;
            // 
            // колLongitude
            // 
            this.колLongitude.Caption = "Долгота";
            this.колLongitude.FieldName = "Longitude";
            this.колLongitude.Name = "колLongitude";
            this.колLongitude.OptionsFilter.AllowAutoFilter = false;
            this.колLongitude.Width = 86;
            // 
            // fullNameTreeListColumn
            // 
            this.fullNameTreeListColumn.Caption = "treeListColumn1";
            this.fullNameTreeListColumn.FieldName = "FullStringAddress";
            this.fullNameTreeListColumn.Name = "fullNameTreeListColumn";
            // 
            // xpCollection1
            // 
            this.xpCollection1.DeleteObjectOnRemove = true;
            this.xpCollection1.ObjectType = typeof(PowerExt.acc_PostAdress);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.treeAddresses, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.saveButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(406, 365);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // saveButton
            // 
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveButton.Location = new System.Drawing.Point(245, 330);
            this.saveButton.Margin = new System.Windows.Forms.Padding(2);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(77, 33);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Сохранить";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.Location = new System.Drawing.Point(326, 330);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 33);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // SelectAccPointsForCustomerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 365);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SelectAccPointsForCustomerForm";
            this.Text = "Зоны ответственности";
            this.Load += new System.EventHandler(this.SelectAccPointsForCustomerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLevelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList treeAddresses;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLevelType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn колLatitude;
        private DevExpress.XtraTreeList.Columns.TreeListColumn колLongitude;
        private DevExpress.XtraTreeList.Columns.TreeListColumn fullNameTreeListColumn;
        private DevExpress.Xpo.XPCollection xpCollection1;
        private DevExpress.Xpo.XPCollection xpCollection2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
