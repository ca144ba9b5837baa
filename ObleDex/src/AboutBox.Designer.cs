namespace ObleDex
{
    partial class AboutBox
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
            this.labelProduct = new DevExpress.XtraEditors.LabelControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelUpdate = new DevExpress.XtraEditors.LabelControl();
            this.bOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // labelProduct
            this.labelProduct.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelProduct.Location = new System.Drawing.Point(12, 12);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(380, 24);
            this.labelProduct.Text = "ObleDex";
            // labelVersion
            this.labelVersion.Location = new System.Drawing.Point(12, 42);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(380, 18);
            // labelDescription
            this.labelDescription.Location = new System.Drawing.Point(12, 66);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(380, 36);
            this.labelDescription.Text = "Учёт приборов учёта: устройства, адреса, абоненты, ресурсы и договоры.";
            // labelUpdate
            this.labelUpdate.Location = new System.Drawing.Point(12, 108);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(380, 48);
            // bOk
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Location = new System.Drawing.Point(304, 164);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(88, 26);
            this.bOk.Text = "OK";
            // AboutBox
            this.AcceptButton = this.bOk;
            this.CancelButton = this.bOk;
            this.ClientSize = new System.Drawing.Size(404, 200);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelUpdate);
            this.Controls.Add(this.bOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "О программе";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelProduct;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.LabelControl labelDescription;
        private DevExpress.XtraEditors.LabelControl labelUpdate;
        private DevExpress.XtraEditors.SimpleButton bOk;
    }
}
