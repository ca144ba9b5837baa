namespace ObleDex
{
    partial class EnterTemplateNameForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.deviceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.resourcesLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.nameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceLabelControl
            // 
            this.deviceLabelControl.Location = new System.Drawing.Point(12, 12);
            this.deviceLabelControl.Name = "deviceLabelControl";
            this.deviceLabelControl.Size = new System.Drawing.Size(360, 13);
            this.deviceLabelControl.TabIndex = 0;
            // 
            // resourcesLabelControl
            // 
            this.resourcesLabelControl.Location = new System.Drawing.Point(12, 34);
            this.resourcesLabelControl.Name = "resourcesLabelControl";
            this.resourcesLabelControl.Size = new System.Drawing.Size(360, 13);
            this.resourcesLabelControl.TabIndex = 1;
            // 
            // nameLabelControl
            // 
            this.nameLabelControl.Location = new System.Drawing.Point(12, 60);
            this.nameLabelControl.Name = "nameLabelControl";
            this.nameLabelControl.Size = new System.Drawing.Size(130, 13);
            this.nameLabelControl.TabIndex = 2;
            this.nameLabelControl.Text = "Наименование шаблона:";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new System.Drawing.Point(12, 79);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(360, 20);
            this.nameTextEdit.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(196, 112);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 25);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "Сохранить";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(287, 112);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(85, 25);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Отмена";
            // 
            // EnterTemplateNameForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 149);
            this.Controls.Add(this.deviceLabelControl);
            this.Controls.Add(this.resourcesLabelControl);
            this.Controls.Add(this.nameLabelControl);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterTemplateNameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Сохранение шаблона конфигурации";
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl deviceLabelControl;
        private DevExpress.XtraEditors.LabelControl resourcesLabelControl;
        private DevExpress.XtraEditors.LabelControl nameLabelControl;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
