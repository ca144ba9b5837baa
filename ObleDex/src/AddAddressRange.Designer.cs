namespace ObleDex
{
    partial class AddAddressRange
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
            this.components = new System.ComponentModel.Container();
            this.modeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.prefixLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.prefixTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.postfixLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.postfixTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.minLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.minSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.maxSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.listLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.listMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.levelTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.levelTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.levelTypeXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.okSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.modeRadioGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeXpCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // modeRadioGroup
            // 
            this.modeRadioGroup.Location = new System.Drawing.Point(12, 12);
            this.modeRadioGroup.Name = "modeRadioGroup";
            this.modeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Диапазон номеров"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Список наименований")});
            this.modeRadioGroup.Size = new System.Drawing.Size(360, 50);
            this.modeRadioGroup.TabIndex = 0;
            this.modeRadioGroup.SelectedIndexChanged += new System.EventHandler(this.modeRadioGroup_SelectedIndexChanged);
            // 
            // prefixLabelControl
            // 
            this.prefixLabelControl.Location = new System.Drawing.Point(12, 74);
            this.prefixLabelControl.Name = "prefixLabelControl";
            this.prefixLabelControl.Size = new System.Drawing.Size(80, 13);
            this.prefixLabelControl.TabIndex = 1;
            this.prefixLabelControl.Text = "Префикс";
            // 
            // prefixTextEdit
            // 
            this.prefixTextEdit.Location = new System.Drawing.Point(110, 71);
            this.prefixTextEdit.Name = "prefixTextEdit";
            this.prefixTextEdit.Size = new System.Drawing.Size(262, 20);
            this.prefixTextEdit.TabIndex = 2;
            // 
            // postfixLabelControl
            // 
            this.postfixLabelControl.Location = new System.Drawing.Point(12, 100);
            this.postfixLabelControl.Name = "postfixLabelControl";
            this.postfixLabelControl.Size = new System.Drawing.Size(80, 13);
            this.postfixLabelControl.TabIndex = 3;
            this.postfixLabelControl.Text = "Постфикс";
            // 
            // postfixTextEdit
            // 
            this.postfixTextEdit.Location = new System.Drawing.Point(110, 97);
            this.postfixTextEdit.Name = "postfixTextEdit";
            this.postfixTextEdit.Size = new System.Drawing.Size(262, 20);
            this.postfixTextEdit.TabIndex = 4;
            // 
            // minLabelControl
            // 
            this.minLabelControl.Location = new System.Drawing.Point(12, 126);
            this.minLabelControl.Name = "minLabelControl";
            this.minLabelControl.Size = new System.Drawing.Size(80, 13);
            this.minLabelControl.TabIndex = 5;
            this.minLabelControl.Text = "С номера";
            // 
            // minSpinEdit
            // 
            this.minSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minSpinEdit.Location = new System.Drawing.Point(110, 123);
            this.minSpinEdit.Name = "minSpinEdit";
            this.minSpinEdit.Properties.IsFloatValue = false;
            this.minSpinEdit.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.minSpinEdit.Size = new System.Drawing.Size(100, 20);
            this.minSpinEdit.TabIndex = 6;
            // 
            // maxLabelControl
            // 
            this.maxLabelControl.Location = new System.Drawing.Point(12, 152);
            this.maxLabelControl.Name = "maxLabelControl";
            this.maxLabelControl.Size = new System.Drawing.Size(80, 13);
            this.maxLabelControl.TabIndex = 7;
            this.maxLabelControl.Text = "По номер";
            // 
            // maxSpinEdit
            // 
            this.maxSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxSpinEdit.Location = new System.Drawing.Point(110, 149);
            this.maxSpinEdit.Name = "maxSpinEdit";
            this.maxSpinEdit.Properties.IsFloatValue = false;
            this.maxSpinEdit.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.maxSpinEdit.Size = new System.Drawing.Size(100, 20);
            this.maxSpinEdit.TabIndex = 8;
            // 
            // listLabelControl
            // 
            this.listLabelControl.Location = new System.Drawing.Point(12, 178);
            this.listLabelControl.Name = "listLabelControl";
            this.listLabelControl.Size = new System.Drawing.Size(360, 13);
            this.listLabelControl.TabIndex = 9;
            this.listLabelControl.Text = "Наименования (по одному в строке)";
            // 
            // listMemoEdit
            // 
            this.listMemoEdit.Location = new System.Drawing.Point(12, 196);
            this.listMemoEdit.Name = "listMemoEdit";
            this.listMemoEdit.Size = new System.Drawing.Size(360, 120);
            this.listMemoEdit.TabIndex = 10;
            // 
            // levelTypeLabelControl
            // 
            this.levelTypeLabelControl.Location = new System.Drawing.Point(12, 329);
            this.levelTypeLabelControl.Name = "levelTypeLabelControl";
            this.levelTypeLabelControl.Size = new System.Drawing.Size(80, 13);
            this.levelTypeLabelControl.TabIndex = 11;
            this.levelTypeLabelControl.Text = "Уровень";
            // 
            // levelTypeLookUpEdit
            // 
            this.levelTypeLookUpEdit.Location = new System.Drawing.Point(110, 326);
            this.levelTypeLookUpEdit.Name = "levelTypeLookUpEdit";
            this.levelTypeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Имя")});
            this.levelTypeLookUpEdit.Properties.DataSource = this.levelTypeXpCollection;
            this.levelTypeLookUpEdit.Properties.DisplayMember = "Name";
            this.levelTypeLookUpEdit.Properties.NullText = "[не указано]";
            this.levelTypeLookUpEdit.Properties.ShowFooter = false;
            this.levelTypeLookUpEdit.Properties.ShowHeader = false;
            this.levelTypeLookUpEdit.Properties.ValueMember = "This";
            this.levelTypeLookUpEdit.Size = new System.Drawing.Size(262, 20);
            this.levelTypeLookUpEdit.TabIndex = 12;
            // 
            // levelTypeXpCollection
            // 
            this.levelTypeXpCollection.ObjectType = typeof(PowerExt.acc_LevelType);
            // 
            // okSimpleButton
            // 
            this.okSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okSimpleButton.Location = new System.Drawing.Point(216, 362);
            this.okSimpleButton.Name = "okSimpleButton";
            this.okSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.okSimpleButton.TabIndex = 13;
            this.okSimpleButton.Text = "Добавить";
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelSimpleButton.Location = new System.Drawing.Point(297, 362);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 14;
            this.cancelSimpleButton.Text = "Отмена";
            // 
            // AddAddressRange
            // 
            this.AcceptButton = this.okSimpleButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelSimpleButton;
            this.ClientSize = new System.Drawing.Size(384, 397);
            this.Controls.Add(this.modeRadioGroup);
            this.Controls.Add(this.prefixLabelControl);
            this.Controls.Add(this.prefixTextEdit);
            this.Controls.Add(this.postfixLabelControl);
            this.Controls.Add(this.postfixTextEdit);
            this.Controls.Add(this.minLabelControl);
            this.Controls.Add(this.minSpinEdit);
            this.Controls.Add(this.maxLabelControl);
            this.Controls.Add(this.maxSpinEdit);
            this.Controls.Add(this.listLabelControl);
            this.Controls.Add(this.listMemoEdit);
            this.Controls.Add(this.levelTypeLabelControl);
            this.Controls.Add(this.levelTypeLookUpEdit);
            this.Controls.Add(this.okSimpleButton);
            this.Controls.Add(this.cancelSimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAddressRange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавить подмножество адресов";
            ((System.ComponentModel.ISupportInitialize)(this.modeRadioGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeXpCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup modeRadioGroup;
        private DevExpress.XtraEditors.LabelControl prefixLabelControl;
        private DevExpress.XtraEditors.TextEdit prefixTextEdit;
        private DevExpress.XtraEditors.LabelControl postfixLabelControl;
        private DevExpress.XtraEditors.TextEdit postfixTextEdit;
        private DevExpress.XtraEditors.LabelControl minLabelControl;
        private DevExpress.XtraEditors.SpinEdit minSpinEdit;
        private DevExpress.XtraEditors.LabelControl maxLabelControl;
        private DevExpress.XtraEditors.SpinEdit maxSpinEdit;
        private DevExpress.XtraEditors.LabelControl listLabelControl;
        private DevExpress.XtraEditors.MemoEdit listMemoEdit;
        private DevExpress.XtraEditors.LabelControl levelTypeLabelControl;
        private DevExpress.XtraEditors.LookUpEdit levelTypeLookUpEdit;
        private DevExpress.Xpo.XPCollection levelTypeXpCollection;
        private DevExpress.XtraEditors.SimpleButton okSimpleButton;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
    }
}
