namespace PowerExt.References.Forms
{
  partial class FCustomer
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
      this.labelName = new DevExpress.XtraEditors.LabelControl();
      this.textName = new DevExpress.XtraEditors.TextEdit();
      this.radioKind = new DevExpress.XtraEditors.RadioGroup();
      this.checkGroup = new DevExpress.XtraEditors.CheckEdit();
      this.bPoints = new DevExpress.XtraEditors.SimpleButton();
      this.bOK = new DevExpress.XtraEditors.SimpleButton();
      this.bCancel = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radioKind.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkGroup.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelName
      // 
      this.labelName.Location = new System.Drawing.Point(12, 15);
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size(80, 13);
      this.labelName.Text = "Наименование";
      // 
      // textName
      // 
      this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textName.Location = new System.Drawing.Point(98, 12);
      this.textName.Name = "textName";
      this.textName.Size = new System.Drawing.Size(274, 20);
      this.textName.TabIndex = 0;
      // 
      // radioKind
      // 
      this.radioKind.Location = new System.Drawing.Point(12, 40);
      this.radioKind.Name = "radioKind";
      this.radioKind.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Физическое лицо"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Юридическое лицо"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Не указано")});
      this.radioKind.Size = new System.Drawing.Size(200, 80);
      this.radioKind.TabIndex = 1;
      // 
      // checkGroup
      // 
      this.checkGroup.Location = new System.Drawing.Point(220, 40);
      this.checkGroup.Name = "checkGroup";
      this.checkGroup.Properties.Caption = "Группа";
      this.checkGroup.Size = new System.Drawing.Size(150, 20);
      this.checkGroup.TabIndex = 2;
      // 
      // bPoints
      // 
      this.bPoints.Location = new System.Drawing.Point(12, 130);
      this.bPoints.Name = "bPoints";
      this.bPoints.Size = new System.Drawing.Size(170, 23);
      this.bPoints.TabIndex = 3;
      this.bPoints.Text = "Зоны ответственности...";
      this.bPoints.Click += new System.EventHandler(this.bPoints_Click);
      // 
      // bOK
      // 
      this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.bOK.Location = new System.Drawing.Point(216, 130);
      this.bOK.Name = "bOK";
      this.bOK.Size = new System.Drawing.Size(75, 23);
      this.bOK.TabIndex = 4;
      this.bOK.Text = "ОК";
      // 
      // bCancel
      // 
      this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bCancel.Location = new System.Drawing.Point(297, 130);
      this.bCancel.Name = "bCancel";
      this.bCancel.Size = new System.Drawing.Size(75, 23);
      this.bCancel.TabIndex = 5;
      this.bCancel.Text = "Отмена";
      // 
      // FCustomer
      // 
      this.AcceptButton = this.bOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bCancel;
      this.ClientSize = new System.Drawing.Size(384, 165);
      this.Controls.Add(this.labelName);
      this.Controls.Add(this.textName);
      this.Controls.Add(this.radioKind);
      this.Controls.Add(this.checkGroup);
      this.Controls.Add(this.bPoints);
      this.Controls.Add(this.bOK);
      this.Controls.Add(this.bCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FCustomer";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Клиент";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FCustomer_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radioKind.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkGroup.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.LabelControl labelName;
    private DevExpress.XtraEditors.TextEdit textName;
    private DevExpress.XtraEditors.RadioGroup radioKind;
    private DevExpress.XtraEditors.CheckEdit checkGroup;
    private DevExpress.XtraEditors.SimpleButton bPoints;
    private DevExpress.XtraEditors.SimpleButton bOK;
    private DevExpress.XtraEditors.SimpleButton bCancel;
  }
}
