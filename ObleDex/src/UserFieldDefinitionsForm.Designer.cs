namespace ObleDex
{
    partial class UserFieldDefinitionsForm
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
            this.bAddField = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeleteField = new System.Windows.Forms.ToolStripMenuItem();
            this.bAddEnum = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeleteEnum = new System.Windows.Forms.ToolStripMenuItem();
            this.bAddEnumValue = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeleteEnumValue = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControlFields = new DevExpress.XtraGrid.GridControl();
            this.fieldsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.gridViewFields = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTypeComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemEnumLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.enumsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.gridControlEnums = new DevExpress.XtraGrid.GridControl();
            this.gridViewEnums = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEnumName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlEnumValues = new DevExpress.XtraGrid.GridControl();
            this.gridViewEnumValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEnums)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEnumValues)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddField,
            this.bDeleteField,
            this.bAddEnum,
            this.bDeleteEnum,
            this.bAddEnumValue,
            this.bDeleteEnumValue});
            this.menuStrip1.Name = "menuStrip1";
            this.bAddField.Text = "Добавить поле";
            this.bAddField.Click += new System.EventHandler(this.bAddField_Click);
            this.bDeleteField.Text = "Удалить поле";
            this.bDeleteField.Click += new System.EventHandler(this.bDeleteField_Click);
            this.bAddEnum.Text = "Добавить перечисление";
            this.bAddEnum.Click += new System.EventHandler(this.bAddEnum_Click);
            this.bDeleteEnum.Text = "Удалить перечисление";
            this.bDeleteEnum.Click += new System.EventHandler(this.bDeleteEnum_Click);
            this.bAddEnumValue.Text = "Добавить значение";
            this.bAddEnumValue.Click += new System.EventHandler(this.bAddEnumValue_Click);
            this.bDeleteEnumValue.Text = "Удалить значение";
            this.bDeleteEnumValue.Click += new System.EventHandler(this.bDeleteEnumValue_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = true;
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControlFields);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Size = new System.Drawing.Size(1000, 476);
            this.splitContainerControl1.SplitterPosition = 560;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControlEnums);
            this.splitContainerControl2.Panel2.Controls.Add(this.gridControlEnumValues);
            this.splitContainerControl2.Size = new System.Drawing.Size(436, 476);
            this.splitContainerControl2.SplitterPosition = 200;
            // 
            // gridControlFields
            // 
            this.gridControlFields.DataSource = this.fieldsXpCollection;
            this.gridControlFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlFields.MainView = this.gridViewFields;
            this.gridControlFields.Name = "gridControlFields";
            this.gridControlFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTypeComboBox,
            this.repositoryItemEnumLookUpEdit});
            this.gridControlFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFields});
            // 
            // gridViewFields
            // 
            this.gridViewFields.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOwner,
            this.colName,
            this.colType,
            this.colEnum});
            this.gridViewFields.GridControl = this.gridControlFields;
            this.gridViewFields.Name = "gridViewFields";
            this.gridViewFields.OptionsView.ShowGroupPanel = false;
            this.gridViewFields.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.colOwner.Name = "colOwner";
            this.colName.Caption = "Поле";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colType.Caption = "Тип данных";
            this.colType.ColumnEdit = this.repositoryItemTypeComboBox;
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 2;
            this.colEnum.Caption = "Перечисление";
            this.colEnum.ColumnEdit = this.repositoryItemEnumLookUpEdit;
            this.colEnum.Name = "colEnum";
            this.colEnum.Visible = true;
            this.colEnum.VisibleIndex = 3;
            // 
            // repositoryItemTypeComboBox
            // 
            this.repositoryItemTypeComboBox.Name = "repositoryItemTypeComboBox";
            this.repositoryItemTypeComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemEnumLookUpEdit
            // 
            this.repositoryItemEnumLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ENUM_NAME", "Перечисление")});
            this.repositoryItemEnumLookUpEdit.DataSource = this.enumsXpCollection;
            this.repositoryItemEnumLookUpEdit.DisplayMember = "ENUM_NAME";
            this.repositoryItemEnumLookUpEdit.Name = "repositoryItemEnumLookUpEdit";
            this.repositoryItemEnumLookUpEdit.NullText = "";
            this.repositoryItemEnumLookUpEdit.ValueMember = "This";
            // 
            // enumsXpCollection
            // 
            this.enumsXpCollection.ObjectType = typeof(PowerExt.user_field_enum_definition);
            // 
            // gridControlEnums
            // 
            this.gridControlEnums.DataSource = this.enumsXpCollection;
            this.gridControlEnums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlEnums.MainView = this.gridViewEnums;
            this.gridControlEnums.Name = "gridControlEnums";
            this.gridControlEnums.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEnums});
            this.gridViewEnums.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEnumName});
            this.gridViewEnums.GridControl = this.gridControlEnums;
            this.gridViewEnums.Name = "gridViewEnums";
            this.gridViewEnums.OptionsView.ShowGroupPanel = false;
            this.gridViewEnums.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewEnums_FocusedRowChanged);
            this.gridViewEnums.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.colEnumName.Caption = "Перечисление";
            this.colEnumName.FieldName = "ENUM_NAME";
            this.colEnumName.Name = "colEnumName";
            this.colEnumName.Visible = true;
            this.colEnumName.VisibleIndex = 0;
            // 
            // gridControlEnumValues
            // 
            this.gridControlEnumValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlEnumValues.MainView = this.gridViewEnumValues;
            this.gridControlEnumValues.Name = "gridControlEnumValues";
            this.gridControlEnumValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEnumValues});
            this.gridViewEnumValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValue,
            this.colDescription});
            this.gridViewEnumValues.GridControl = this.gridControlEnumValues;
            this.gridViewEnumValues.Name = "gridViewEnumValues";
            this.gridViewEnumValues.OptionsView.ShowGroupPanel = false;
            this.gridViewEnumValues.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.colValue.Caption = "Значение";
            this.colValue.FieldName = "VALUE";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 0;
            this.colDescription.Caption = "Описание";
            this.colDescription.FieldName = "DESCRIPTION";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            // 
            // UserFieldDefinitionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "UserFieldDefinitionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEnums)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEnumValues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bAddField;
        private System.Windows.Forms.ToolStripMenuItem bDeleteField;
        private System.Windows.Forms.ToolStripMenuItem bAddEnum;
        private System.Windows.Forms.ToolStripMenuItem bDeleteEnum;
        private System.Windows.Forms.ToolStripMenuItem bAddEnumValue;
        private System.Windows.Forms.ToolStripMenuItem bDeleteEnumValue;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControlFields;
        private DevExpress.Xpo.XPCollection fieldsXpCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFields;
        private DevExpress.XtraGrid.Columns.GridColumn colOwner;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colEnum;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemTypeComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemEnumLookUpEdit;
        private DevExpress.Xpo.XPCollection enumsXpCollection;
        private DevExpress.XtraGrid.GridControl gridControlEnums;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEnums;
        private DevExpress.XtraGrid.Columns.GridColumn colEnumName;
        private DevExpress.XtraGrid.GridControl gridControlEnumValues;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEnumValues;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    }
}
