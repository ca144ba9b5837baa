namespace ObleDex
{
    partial class FStructAddressToDevices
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
            this.treeReport = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSerial = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeReport)).BeginInit();
            this.SuspendLayout();
            // treeReport
            this.treeReport.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.colName, this.colCode, this.colSerial, this.colType, this.colCount });
            this.treeReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeReport.Name = "treeReport";
            this.treeReport.OptionsBehavior.Editable = false;
            this.colName.Caption = "Адрес / устройство"; this.colName.FieldName = "Name"; this.colName.Name = "colName"; this.colName.VisibleIndex = 0; this.colName.Width = 300;
            this.colCode.Caption = "Код"; this.colCode.FieldName = "Code"; this.colCode.Name = "colCode"; this.colCode.VisibleIndex = 1; this.colCode.Width = 80;
            this.colSerial.Caption = "Заводской номер"; this.colSerial.FieldName = "Serial"; this.colSerial.Name = "colSerial"; this.colSerial.VisibleIndex = 2; this.colSerial.Width = 110;
            this.colType.Caption = "Тип"; this.colType.FieldName = "Type"; this.colType.Name = "colType"; this.colType.VisibleIndex = 3; this.colType.Width = 150;
            this.colCount.Caption = "Устройств"; this.colCount.FieldName = "Count"; this.colCount.Name = "colCount"; this.colCount.VisibleIndex = 4; this.colCount.Width = 70;
            // bRefresh
            this.bRefresh.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Text = "Обновить";
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // FStructAddressToDevices
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.treeReport);
            this.Controls.Add(this.bRefresh);
            this.Name = "FStructAddressToDevices";
            this.Text = "Адреса и устройства";
            this.Load += new System.EventHandler(this.FStructAddressToDevices_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeReport)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList treeReport;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSerial;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCount;
        private DevExpress.XtraEditors.SimpleButton bRefresh;
    }
}
