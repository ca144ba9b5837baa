namespace ObleDex
{
    partial class ConnectToDBForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeDbs = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTypeDb = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colServer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bConnect = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeDbs)).BeginInit();
            this.SuspendLayout();
            // treeDbs
            this.treeDbs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.treeDbs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.colName, this.colTypeDb, this.colServer });
            this.treeDbs.Location = new System.Drawing.Point(8, 8);
            this.treeDbs.Name = "treeDbs";
            this.treeDbs.OptionsBehavior.Editable = false;
            this.treeDbs.OptionsBehavior.AutoPopulateColumns = false;
            this.treeDbs.Size = new System.Drawing.Size(544, 240);
            this.treeDbs.TabIndex = 0;
            // colName
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 220;
            // colTypeDb
            this.colTypeDb.Caption = "Тип БД";
            this.colTypeDb.FieldName = "TypeDb";
            this.colTypeDb.Name = "colTypeDb";
            this.colTypeDb.Visible = true;
            this.colTypeDb.VisibleIndex = 1;
            this.colTypeDb.Width = 110;
            // colServer
            this.colServer.Caption = "Путь сервера";
            this.colServer.FieldName = "Server";
            this.colServer.Name = "colServer";
            this.colServer.Visible = true;
            this.colServer.VisibleIndex = 2;
            this.colServer.Width = 200;
            // bConnect
            this.bConnect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bConnect.Location = new System.Drawing.Point(352, 256);
            this.bConnect.Name = "bConnect";
            this.bConnect.Size = new System.Drawing.Size(96, 26);
            this.bConnect.TabIndex = 1;
            this.bConnect.Text = "Подключить";
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // bCancel
            this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(456, 256);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(96, 26);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Отмена";
            // bEdit
            this.bEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.bEdit.Location = new System.Drawing.Point(8, 256);
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(160, 26);
            this.bEdit.TabIndex = 3;
            this.bEdit.Text = "Список подключений...";
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // ConnectToDBForm
            this.AcceptButton = this.bConnect;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(560, 290);
            this.Controls.Add(this.treeDbs);
            this.Controls.Add(this.bConnect);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bEdit);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "ConnectToDBForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор базы данных";
            ((System.ComponentModel.ISupportInitialize)(this.treeDbs)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList treeDbs;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTypeDb;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colServer;
        private DevExpress.XtraEditors.SimpleButton bConnect;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SimpleButton bEdit;
    }
}
