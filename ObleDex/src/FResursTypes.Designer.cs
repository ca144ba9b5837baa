namespace ObleDex
{
    partial class FResursTypes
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.bNew = new System.Windows.Forms.ToolStripMenuItem();
            this.bAddChild = new System.Windows.Forms.ToolStripMenuItem();
            this.bDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.bAddChild,
            this.bDelete});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // bNew
            // 
            this.bNew.Name = "bNew";
            this.bNew.Text = "Добавить";
            this.bNew.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bAddChild
            // 
            this.bAddChild.Name = "bAddChild";
            this.bAddChild.Text = "Добавить подчиненный";
            this.bAddChild.Click += new System.EventHandler(this.bAddChild_Click);
            // 
            // bDelete
            // 
            this.bDelete.Name = "bDelete";
            this.bDelete.Text = "Удалить";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // treeList
            // 
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 24);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AutoPopulateColumns = false;
            this.treeList.OptionsBehavior.ImmediateEditor = false;
            this.treeList.KeyFieldName = "Id_Resurs";
            this.treeList.ParentFieldName = "ParentID";
            this.treeList.RootValue = null;
            this.treeList.Size = new System.Drawing.Size(800, 426);
            this.treeList.TabIndex = 1;
            this.treeList.ValidateNode += new DevExpress.XtraTreeList.ValidateNodeEventHandler(this.treeList_ValidateNode);
            // 
            // colName
            // 
            this.colName.Caption = "Тип ресурса";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // FResursTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FResursTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Типы ресурсов";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bNew;
        private System.Windows.Forms.ToolStripMenuItem bAddChild;
        private System.Windows.Forms.ToolStripMenuItem bDelete;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        
    }
}
