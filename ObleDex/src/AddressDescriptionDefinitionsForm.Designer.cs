namespace ObleDex
{
    partial class AddressDescriptionDefinitionsForm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.bAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.bDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xpDefinitions = new DevExpress.Xpo.XPCollection(this.components);
            this.xpLevelTypes = new DevExpress.Xpo.XPCollection(this.components);
            this.xpEnums = new DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemFieldType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemLevelType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemEnum = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpDefinitions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLevelTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpEnums)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFieldType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLevelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEnum)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdd,
            this.bDelete});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(700, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // bAdd
            // 
            this.bAdd.Name = "bAdd";
            this.bAdd.Text = "Добавить";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.Name = "bDelete";
            this.bDelete.Text = "Удалить";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.xpDefinitions;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFieldType,
            this.repositoryItemLevelType,
            this.repositoryItemEnum});
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colType,
            this.colLevel,
            this.colEnum});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView_ValidateRow);
            // 
            // colName
            // 
            this.colName.Caption = "Параметр";
            this.colName.FieldName = "field_name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colType
            // 
            this.colType.Caption = "Тип данных";
            this.colType.ColumnEdit = this.repositoryItemFieldType;
            this.colType.FieldName = "field_type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 1;
            // 
            // colLevel
            // 
            this.colLevel.Caption = "Уровень адреса";
            this.colLevel.ColumnEdit = this.repositoryItemLevelType;
            this.colLevel.FieldName = "level_type!";
            this.colLevel.Name = "colLevel";
            this.colLevel.Visible = true;
            this.colLevel.VisibleIndex = 2;
            // 
            // colEnum
            // 
            this.colEnum.Caption = "Перечисление";
            this.colEnum.ColumnEdit = this.repositoryItemEnum;
            this.colEnum.FieldName = "Enum!";
            this.colEnum.Name = "colEnum";
            this.colEnum.Visible = true;
            this.colEnum.VisibleIndex = 3;
            // 
            // xpDefinitions
            // 
            this.xpDefinitions.ObjectType = typeof(PowerExt.address_description_definition);
            // 
            // xpLevelTypes
            // 
            this.xpLevelTypes.ObjectType = typeof(PowerExt.acc_LevelType);
            // 
            // xpEnums
            // 
            this.xpEnums.ObjectType = typeof(PowerExt.user_field_enum_definition);
            // 
            // repositoryItemFieldType
            // 
            this.repositoryItemFieldType.Name = "repositoryItemFieldType";
            // 
            // repositoryItemLevelType
            // 
            this.repositoryItemLevelType.Name = "repositoryItemLevelType";
            this.repositoryItemLevelType.DataSource = this.xpLevelTypes;
            this.repositoryItemLevelType.DisplayMember = "Name";
            this.repositoryItemLevelType.ValueMember = "This";
            // 
            // repositoryItemEnum
            // 
            this.repositoryItemEnum.Name = "repositoryItemEnum";
            this.repositoryItemEnum.DataSource = this.xpEnums;
            this.repositoryItemEnum.DisplayMember = "ENUM_NAME";
            this.repositoryItemEnum.ValueMember = "This";
            // 
            // AddressDescriptionDefinitionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "AddressDescriptionDefinitionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Пользовательские параметры адресных объектов";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpDefinitions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLevelTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpEnums)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFieldType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLevelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEnum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bAdd;
        private System.Windows.Forms.ToolStripMenuItem bDelete;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colLevel;
        private DevExpress.XtraGrid.Columns.GridColumn colEnum;
        private DevExpress.Xpo.XPCollection xpDefinitions;
        private DevExpress.Xpo.XPCollection xpLevelTypes;
        private DevExpress.Xpo.XPCollection xpEnums;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemFieldType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLevelType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemEnum;
    }
}
