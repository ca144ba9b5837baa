namespace ObleDex
{
    partial class EditDeviceClassAndTypesDictionary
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
            this.bAddClass = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeleteClass = new System.Windows.Forms.ToolStripMenuItem();
            this.bAddType = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeleteType = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.classesGrid = new DevExpress.XtraGrid.GridControl();
            this.classesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colClassName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.typesGrid = new DevExpress.XtraGrid.GridControl();
            this.typesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xpClasses = new DevExpress.Xpo.XPCollection(this.components);
            this.xpTypes = new DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemClass = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.classesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemClass)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddClass,
            this.bDeleteClass,
            this.bAddType,
            this.bDeleteType});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // bAddClass
            // 
            this.bAddClass.Name = "bAddClass";
            this.bAddClass.Text = "Добавить класс";
            this.bAddClass.Click += new System.EventHandler(this.bAddClass_Click);
            // 
            // bDeleteClass
            // 
            this.bDeleteClass.Name = "bDeleteClass";
            this.bDeleteClass.Text = "Удалить класс";
            this.bDeleteClass.Click += new System.EventHandler(this.bDeleteClass_Click);
            // 
            // bAddType
            // 
            this.bAddType.Name = "bAddType";
            this.bAddType.Text = "Добавить тип";
            this.bAddType.Click += new System.EventHandler(this.bAddType_Click);
            // 
            // bDeleteType
            // 
            this.bDeleteType.Name = "bDeleteType";
            this.bDeleteType.Text = "Удалить тип";
            this.bDeleteType.Click += new System.EventHandler(this.bDeleteType_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.classesGrid);
            this.splitContainer1.Panel2.Controls.Add(this.typesGrid);
            this.splitContainer1.Size = new System.Drawing.Size(800, 426);
            this.splitContainer1.SplitterDistance = 266;
            // 
            // classesGrid
            // 
            this.classesGrid.DataSource = this.xpClasses;
            this.classesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classesGrid.MainView = this.classesView;
            this.classesGrid.Name = "classesGrid";
            this.classesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.classesView});
            // 
            // classesView
            // 
            this.classesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colClassName});
            this.classesView.GridControl = this.classesGrid;
            this.classesView.Name = "classesView";
            this.classesView.OptionsView.ShowGroupPanel = false;
            this.classesView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.classesView_ValidateRow);
            // 
            // colClassName
            // 
            this.colClassName.Caption = "Класс устройств";
            this.colClassName.FieldName = "device_class_name";
            this.colClassName.Name = "colClassName";
            this.colClassName.Visible = true;
            this.colClassName.VisibleIndex = 0;
            // 
            // typesGrid
            // 
            this.typesGrid.DataSource = this.xpTypes;
            this.typesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typesGrid.MainView = this.typesView;
            this.typesGrid.Name = "typesGrid";
            this.typesGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemClass});
            this.typesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.typesView});
            // 
            // typesView
            // 
            this.typesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTypeName,
            this.colGuid,
            this.colClass});
            this.typesView.GridControl = this.typesGrid;
            this.typesView.Name = "typesView";
            this.typesView.OptionsView.ShowGroupPanel = false;
            this.typesView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.typesView_ValidateRow);
            // 
            // colTypeName
            // 
            this.colTypeName.Caption = "Тип устройства";
            this.colTypeName.FieldName = "TYPE_NAME";
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.Visible = true;
            this.colTypeName.VisibleIndex = 0;
            // 
            // colGuid
            // 
            this.colGuid.Caption = "CLSID драйвера";
            this.colGuid.FieldName = "Type_Guid";
            this.colGuid.Name = "colGuid";
            this.colGuid.Visible = true;
            this.colGuid.VisibleIndex = 1;
            // 
            // colClass
            // 
            this.colClass.Caption = "Класс";
            this.colClass.ColumnEdit = this.repositoryItemClass;
            this.colClass.FieldName = "device_class_id!";
            this.colClass.Name = "colClass";
            this.colClass.Visible = true;
            this.colClass.VisibleIndex = 2;
            // 
            // xpClasses
            // 
            this.xpClasses.ObjectType = typeof(PowerExt.device_class);
            // 
            // xpTypes
            // 
            this.xpTypes.ObjectType = typeof(PowerExt.Devices_Type);
            // 
            // repositoryItemClass
            // 
            this.repositoryItemClass.Name = "repositoryItemClass";
            this.repositoryItemClass.DataSource = this.xpClasses;
            this.repositoryItemClass.DisplayMember = "device_class_name";
            this.repositoryItemClass.ValueMember = "This";
            // 
            // EditDeviceClassAndTypesDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EditDeviceClassAndTypesDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Классы и типы устройств";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.classesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.classesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemClass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bAddClass;
        private System.Windows.Forms.ToolStripMenuItem bDeleteClass;
        private System.Windows.Forms.ToolStripMenuItem bAddType;
        private System.Windows.Forms.ToolStripMenuItem bDeleteType;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraGrid.GridControl classesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView classesView;
        private DevExpress.XtraGrid.Columns.GridColumn colClassName;
        private DevExpress.XtraGrid.GridControl typesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView typesView;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colGuid;
        private DevExpress.XtraGrid.Columns.GridColumn colClass;
        private DevExpress.Xpo.XPCollection xpClasses;
        private DevExpress.Xpo.XPCollection xpTypes;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemClass;
    }
}
