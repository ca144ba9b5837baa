namespace ObleDex
{
    partial class UserFieldValuesForm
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
            this.bDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.valuesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemIntegerSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemFloatSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuesXpCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bDelete});
            this.menuStrip1.Name = "menuStrip1";
            this.bDelete.Text = "Удалить";
            this.bDelete.Image = global::ObleDex.Properties.Resources.Delete;
            this.bDelete.Name = "bDelete";
            this.bDelete.ToolTipText = "Удалить значение";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.valuesXpCollection;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit,
            this.repositoryItemIntegerSpinEdit,
            this.repositoryItemFloatSpinEdit,
            this.repositoryItemDateEdit});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOwner,
            this.colField,
            this.colType,
            this.colValue});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.colOwner.Name = "colOwner";
            this.colOwner.OptionsColumn.ReadOnly = true;
            this.colOwner.Visible = true;
            this.colOwner.VisibleIndex = 0;
            this.colField.Caption = "Параметр";
            this.colField.Name = "colField";
            this.colField.OptionsColumn.ReadOnly = true;
            this.colField.Visible = true;
            this.colField.VisibleIndex = 1;
            this.colType.Caption = "Тип данных";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.ReadOnly = true;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 2;
            this.colValue.Caption = "Значение";
            this.colValue.FieldName = "ValueColumn";
            this.colValue.Name = "colValue";
            this.colValue.OptionsFilter.AllowAutoFilter = false;
            this.colValue.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 3;
            // 
            // repositoryItemIntegerSpinEdit
            // 
            this.repositoryItemIntegerSpinEdit.IsFloatValue = false;
            this.repositoryItemIntegerSpinEdit.Mask.EditMask = "N00";
            this.repositoryItemIntegerSpinEdit.Name = "repositoryItemIntegerSpinEdit";
            this.repositoryItemFloatSpinEdit.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.repositoryItemFloatSpinEdit.Name = "repositoryItemFloatSpinEdit";
            this.repositoryItemDateEdit.Name = "repositoryItemDateEdit";
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // UserFieldValuesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "UserFieldValuesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuesXpCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bDelete;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.Xpo.XPCollection valuesXpCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOwner;
        private DevExpress.XtraGrid.Columns.GridColumn colField;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemIntegerSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemFloatSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit;
    }
}
