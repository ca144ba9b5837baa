namespace ObleDex
{
    partial class NewEntitiesForm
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
            this.bAddEntity = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeleteEntity = new System.Windows.Forms.ToolStripMenuItem();
            this.bAddField = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeleteField = new System.Windows.Forms.ToolStripMenuItem();
            this.bAddRow = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.bValues = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.entitiesGrid = new DevExpress.XtraGrid.GridControl();
            this.entitiesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEntityName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fieldsGrid = new DevExpress.XtraGrid.GridControl();
            this.fieldsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFieldType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rowsGrid = new DevExpress.XtraGrid.GridControl();
            this.rowsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRowName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xpEntities = new DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemFieldType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.entitiesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entitiesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpEntities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFieldType)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddEntity,
            this.bDeleteEntity,
            this.bAddField,
            this.bDeleteField,
            this.bAddRow,
            this.bDeleteRow,
            this.bValues});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // bAddEntity
            // 
            this.bAddEntity.Name = "bAddEntity";
            this.bAddEntity.Text = "Добавить сущность";
            this.bAddEntity.Click += new System.EventHandler(this.bAddEntity_Click);
            // 
            // bDeleteEntity
            // 
            this.bDeleteEntity.Name = "bDeleteEntity";
            this.bDeleteEntity.Text = "Удалить сущность";
            this.bDeleteEntity.Click += new System.EventHandler(this.bDeleteEntity_Click);
            // 
            // bAddField
            // 
            this.bAddField.Name = "bAddField";
            this.bAddField.Text = "Добавить поле";
            this.bAddField.Click += new System.EventHandler(this.bAddField_Click);
            // 
            // bDeleteField
            // 
            this.bDeleteField.Name = "bDeleteField";
            this.bDeleteField.Text = "Удалить поле";
            this.bDeleteField.Click += new System.EventHandler(this.bDeleteField_Click);
            // 
            // bAddRow
            // 
            this.bAddRow.Name = "bAddRow";
            this.bAddRow.Text = "Добавить запись";
            this.bAddRow.Click += new System.EventHandler(this.bAddRow_Click);
            // 
            // bDeleteRow
            // 
            this.bDeleteRow.Name = "bDeleteRow";
            this.bDeleteRow.Text = "Удалить запись";
            this.bDeleteRow.Click += new System.EventHandler(this.bDeleteRow_Click);
            // 
            // bValues
            // 
            this.bValues.Name = "bValues";
            this.bValues.Text = "Значения...";
            this.bValues.Click += new System.EventHandler(this.bValues_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.entitiesGrid);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(800, 426);
            this.splitContainer1.SplitterDistance = 266;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.fieldsGrid);
            this.splitContainer2.Panel2.Controls.Add(this.rowsGrid);
            this.splitContainer2.Size = new System.Drawing.Size(800, 426);
            this.splitContainer2.SplitterDistance = 213;
            // 
            // entitiesGrid
            // 
            this.entitiesGrid.DataSource = this.xpEntities;
            this.entitiesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entitiesGrid.MainView = this.entitiesView;
            this.entitiesGrid.Name = "entitiesGrid";
            this.entitiesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.entitiesView});
            // 
            // entitiesView
            // 
            this.entitiesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEntityName});
            this.entitiesView.GridControl = this.entitiesGrid;
            this.entitiesView.Name = "entitiesView";
            this.entitiesView.OptionsView.ShowGroupPanel = false;
            this.entitiesView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.view_ValidateRow);
            this.entitiesView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.entitiesView_FocusedRowChanged);
            // 
            // colEntityName
            // 
            this.colEntityName.Caption = "Сущность";
            this.colEntityName.FieldName = "name";
            this.colEntityName.Name = "colEntityName";
            this.colEntityName.Visible = true;
            this.colEntityName.VisibleIndex = 0;
            // 
            // fieldsGrid
            // 
            this.fieldsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldsGrid.MainView = this.fieldsView;
            this.fieldsGrid.Name = "fieldsGrid";
            this.fieldsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFieldType});
            this.fieldsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.fieldsView});
            // 
            // fieldsView
            // 
            this.fieldsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFieldName,
            this.colFieldType});
            this.fieldsView.GridControl = this.fieldsGrid;
            this.fieldsView.Name = "fieldsView";
            this.fieldsView.OptionsView.ShowGroupPanel = false;
            this.fieldsView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.view_ValidateRow);
            // 
            // colFieldName
            // 
            this.colFieldName.Caption = "Поле";
            this.colFieldName.FieldName = "field_name";
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.Visible = true;
            this.colFieldName.VisibleIndex = 0;
            // 
            // colFieldType
            // 
            this.colFieldType.Caption = "Тип данных";
            this.colFieldType.ColumnEdit = this.repositoryItemFieldType;
            this.colFieldType.FieldName = "field_type";
            this.colFieldType.Name = "colFieldType";
            this.colFieldType.Visible = true;
            this.colFieldType.VisibleIndex = 1;
            // 
            // rowsGrid
            // 
            this.rowsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowsGrid.MainView = this.rowsView;
            this.rowsGrid.Name = "rowsGrid";
            this.rowsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.rowsView});
            // 
            // rowsView
            // 
            this.rowsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRowName});
            this.rowsView.GridControl = this.rowsGrid;
            this.rowsView.Name = "rowsView";
            this.rowsView.OptionsView.ShowGroupPanel = false;
            this.rowsView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.view_ValidateRow);
            // 
            // colRowName
            // 
            this.colRowName.Caption = "Запись";
            this.colRowName.FieldName = "name";
            this.colRowName.Name = "colRowName";
            this.colRowName.Visible = true;
            this.colRowName.VisibleIndex = 0;
            // 
            // xpEntities
            // 
            this.xpEntities.ObjectType = typeof(PowerExt.new_entities);
            // 
            // repositoryItemFieldType
            // 
            this.repositoryItemFieldType.Name = "repositoryItemFieldType";
            // 
            // NewEntitiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "NewEntitiesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Новые сущности";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.entitiesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entitiesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpEntities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFieldType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bAddEntity;
        private System.Windows.Forms.ToolStripMenuItem bDeleteEntity;
        private System.Windows.Forms.ToolStripMenuItem bAddField;
        private System.Windows.Forms.ToolStripMenuItem bDeleteField;
        private System.Windows.Forms.ToolStripMenuItem bAddRow;
        private System.Windows.Forms.ToolStripMenuItem bDeleteRow;
        private System.Windows.Forms.ToolStripMenuItem bValues;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraGrid.GridControl entitiesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView entitiesView;
        private DevExpress.XtraGrid.Columns.GridColumn colEntityName;
        private DevExpress.XtraGrid.GridControl fieldsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView fieldsView;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldType;
        private DevExpress.XtraGrid.GridControl rowsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView rowsView;
        private DevExpress.XtraGrid.Columns.GridColumn colRowName;
        private DevExpress.Xpo.XPCollection xpEntities;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemFieldType;
    }
}
