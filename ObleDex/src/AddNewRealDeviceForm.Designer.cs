namespace ObleDex
{
    partial class AddNewRealDeviceForm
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
            this.parentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.nameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.devTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.devTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.codeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.codeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.serialLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.serialTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // parentLabelControl
            // 
            this.parentLabelControl.Location = new System.Drawing.Point(12, 15);
            this.parentLabelControl.Name = "parentLabelControl";
            this.parentLabelControl.Size = new System.Drawing.Size(360, 13);
            this.parentLabelControl.TabIndex = 0;
            // 
            // nameLabelControl
            // 
            this.nameLabelControl.Location = new System.Drawing.Point(12, 43);
            this.nameLabelControl.Name = "nameLabelControl";
            this.nameLabelControl.Size = new System.Drawing.Size(110, 13);
            this.nameLabelControl.TabIndex = 1;
            this.nameLabelControl.Text = "Наименование:";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new System.Drawing.Point(130, 40);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(242, 20);
            this.nameTextEdit.TabIndex = 2;
            // 
            // devTypeLabelControl
            // 
            this.devTypeLabelControl.Location = new System.Drawing.Point(12, 71);
            this.devTypeLabelControl.Name = "devTypeLabelControl";
            this.devTypeLabelControl.Size = new System.Drawing.Size(110, 13);
            this.devTypeLabelControl.TabIndex = 3;
            this.devTypeLabelControl.Text = "Тип устройства:";
            // 
            // devTypeLookUpEdit
            // 
            this.devTypeLookUpEdit.Location = new System.Drawing.Point(130, 68);
            this.devTypeLookUpEdit.Name = "devTypeLookUpEdit";
            this.devTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.devTypeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TYPE_NAME", "Тип")});
            this.devTypeLookUpEdit.Properties.DisplayMember = "TYPE_NAME";
            this.devTypeLookUpEdit.Properties.NullText = "[не указан]";
            this.devTypeLookUpEdit.Properties.ValueMember = "This";
            this.devTypeLookUpEdit.Size = new System.Drawing.Size(242, 20);
            this.devTypeLookUpEdit.TabIndex = 4;
            // 
            // codeLabelControl
            // 
            this.codeLabelControl.Location = new System.Drawing.Point(12, 99);
            this.codeLabelControl.Name = "codeLabelControl";
            this.codeLabelControl.Size = new System.Drawing.Size(110, 13);
            this.codeLabelControl.TabIndex = 5;
            this.codeLabelControl.Text = "Код:";
            // 
            // codeTextEdit
            // 
            this.codeTextEdit.Location = new System.Drawing.Point(130, 96);
            this.codeTextEdit.Name = "codeTextEdit";
            this.codeTextEdit.Size = new System.Drawing.Size(242, 20);
            this.codeTextEdit.TabIndex = 6;
            // 
            // serialLabelControl
            // 
            this.serialLabelControl.Location = new System.Drawing.Point(12, 127);
            this.serialLabelControl.Name = "serialLabelControl";
            this.serialLabelControl.Size = new System.Drawing.Size(110, 13);
            this.serialLabelControl.TabIndex = 7;
            this.serialLabelControl.Text = "Серийный номер:";
            // 
            // serialTextEdit
            // 
            this.serialTextEdit.Location = new System.Drawing.Point(130, 124);
            this.serialTextEdit.Name = "serialTextEdit";
            this.serialTextEdit.Size = new System.Drawing.Size(242, 20);
            this.serialTextEdit.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(196, 158);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 25);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "Добавить";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(287, 158);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(85, 25);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Отмена";
            // 
            // AddNewRealDeviceForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 195);
            this.Controls.Add(this.parentLabelControl);
            this.Controls.Add(this.nameLabelControl);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.devTypeLabelControl);
            this.Controls.Add(this.devTypeLookUpEdit);
            this.Controls.Add(this.codeLabelControl);
            this.Controls.Add(this.codeTextEdit);
            this.Controls.Add(this.serialLabelControl);
            this.Controls.Add(this.serialTextEdit);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNewRealDeviceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавление физического устройства";
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl parentLabelControl;
        private DevExpress.XtraEditors.LabelControl nameLabelControl;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl devTypeLabelControl;
        private DevExpress.XtraEditors.LookUpEdit devTypeLookUpEdit;
        private DevExpress.XtraEditors.LabelControl codeLabelControl;
        private DevExpress.XtraEditors.TextEdit codeTextEdit;
        private DevExpress.XtraEditors.LabelControl serialLabelControl;
        private DevExpress.XtraEditors.TextEdit serialTextEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
