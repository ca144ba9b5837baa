namespace ObleDex
{
    partial class FUtilMulKoef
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
            this.labelType = new DevExpress.XtraEditors.LabelControl();
            this.lookType = new DevExpress.XtraEditors.LookUpEdit();
            this.labelParameter = new DevExpress.XtraEditors.LabelControl();
            this.comboParameter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelKoef = new DevExpress.XtraEditors.LabelControl();
            this.spinKoef = new DevExpress.XtraEditors.SpinEdit();
            this.checkRecalc = new DevExpress.XtraEditors.CheckEdit();
            this.labelResult = new DevExpress.XtraEditors.LabelControl();
            this.bApply = new DevExpress.XtraEditors.SimpleButton();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelType.Location = new System.Drawing.Point(12, 15);
            this.labelType.Size = new System.Drawing.Size(120, 18);
            this.labelType.Text = "Тип устройства";
            this.lookType.Location = new System.Drawing.Point(140, 12);
            this.lookType.Name = "lookType";
            this.lookType.Size = new System.Drawing.Size(260, 22);
            this.lookType.Properties.DisplayMember = "TYPE_NAME";
            this.lookType.Properties.ValueMember = "This";
            this.lookType.Properties.NullText = "[не выбран]";
            this.lookType.EditValueChanged += new System.EventHandler(this.lookType_EditValueChanged);
            this.labelParameter.Location = new System.Drawing.Point(12, 45);
            this.labelParameter.Size = new System.Drawing.Size(120, 18);
            this.labelParameter.Text = "Параметр";
            this.comboParameter.Location = new System.Drawing.Point(140, 42);
            this.comboParameter.Name = "comboParameter";
            this.comboParameter.Size = new System.Drawing.Size(260, 22);
            this.labelKoef.Location = new System.Drawing.Point(12, 75);
            this.labelKoef.Size = new System.Drawing.Size(120, 18);
            this.labelKoef.Text = "Коэффициент";
            this.spinKoef.Location = new System.Drawing.Point(140, 72);
            this.spinKoef.Name = "spinKoef";
            this.spinKoef.Size = new System.Drawing.Size(120, 22);
            this.spinKoef.Properties.IsFloatValue = true;
            this.spinKoef.Properties.Increment = 0.001M;
            this.spinKoef.EditValue = 1M;
            this.checkRecalc.Location = new System.Drawing.Point(140, 102);
            this.checkRecalc.Name = "checkRecalc";
            this.checkRecalc.Size = new System.Drawing.Size(260, 22);
            this.checkRecalc.Properties.Caption = "Пересчитать сохранённые значения";
            this.labelResult.Location = new System.Drawing.Point(12, 132);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(388, 18);
            this.bApply.Location = new System.Drawing.Point(216, 160);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(90, 26);
            this.bApply.Text = "Применить";
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(310, 160);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(90, 26);
            this.bClose.Text = "Закрыть";
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(412, 196);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelType, this.lookType, this.labelParameter, this.comboParameter,
                this.labelKoef, this.spinKoef, this.checkRecalc, this.labelResult, this.bApply, this.bClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FUtilMulKoef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Коэффициент умножения";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelType;
        private DevExpress.XtraEditors.LookUpEdit lookType;
        private DevExpress.XtraEditors.LabelControl labelParameter;
        private DevExpress.XtraEditors.ComboBoxEdit comboParameter;
        private DevExpress.XtraEditors.LabelControl labelKoef;
        private DevExpress.XtraEditors.SpinEdit spinKoef;
        private DevExpress.XtraEditors.CheckEdit checkRecalc;
        private DevExpress.XtraEditors.LabelControl labelResult;
        private DevExpress.XtraEditors.SimpleButton bApply;
        private DevExpress.XtraEditors.SimpleButton bClose;
    }
}
