namespace ObleDex
{
    partial class FLoraRegistration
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
            this.lServer = new DevExpress.XtraEditors.LabelControl();
            this.bSettings = new DevExpress.XtraEditors.SimpleButton();
            this.lProfile = new DevExpress.XtraEditors.LabelControl();
            this.tbProfile = new System.Windows.Forms.TextBox();
            this.gridDevices = new System.Windows.Forms.DataGridView();
            this.cSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDevAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDevEUI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAppKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAppSKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNwkSKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bCheck = new DevExpress.XtraEditors.SimpleButton();
            this.bRegister = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // lServer
            // 
            this.lServer.Location = new System.Drawing.Point(12, 15);
            this.lServer.Name = "lServer";
            this.lServer.Size = new System.Drawing.Size(230, 17);
            this.lServer.Text = "LoRa-сервер:";
            // 
            // bSettings
            // 
            this.bSettings.Location = new System.Drawing.Point(250, 10);
            this.bSettings.Name = "bSettings";
            this.bSettings.Size = new System.Drawing.Size(90, 23);
            this.bSettings.TabIndex = 0;
            this.bSettings.Text = "Настройки...";
            this.bSettings.Click += new System.EventHandler(this.bSettings_Click);
            // 
            // lProfile
            // 
            this.lProfile.Location = new System.Drawing.Point(360, 15);
            this.lProfile.Name = "lProfile";
            this.lProfile.Size = new System.Drawing.Size(55, 17);
            this.lProfile.Text = "Профиль";
            // 
            // tbProfile
            // 
            this.tbProfile.Location = new System.Drawing.Point(420, 12);
            this.tbProfile.Name = "tbProfile";
            this.tbProfile.Size = new System.Drawing.Size(150, 20);
            this.tbProfile.TabIndex = 1;
            // 
            // gridDevices
            // 
            this.gridDevices.AllowUserToAddRows = false;
            this.gridDevices.AllowUserToDeleteRows = false;
            this.gridDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSel,
            this.cName,
            this.cDevAddr,
            this.cDevEUI,
            this.cAppKey,
            this.cAppSKey,
            this.cNwkSKey,
            this.cState});
            this.gridDevices.Location = new System.Drawing.Point(12, 40);
            this.gridDevices.Name = "gridDevices";
            this.gridDevices.RowHeadersVisible = false;
            this.gridDevices.Size = new System.Drawing.Size(860, 360);
            this.gridDevices.TabIndex = 2;
            // 
            // cSel
            // 
            this.cSel.HeaderText = "";
            this.cSel.Name = "cSel";
            this.cSel.Width = 30;
            // 
            // cName
            // 
            this.cName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cName.HeaderText = "Устройство";
            this.cName.Name = "cName";
            this.cName.ReadOnly = true;
            // 
            // cDevAddr
            // 
            this.cDevAddr.HeaderText = "DevAddr";
            this.cDevAddr.Name = "cDevAddr";
            this.cDevAddr.ReadOnly = true;
            this.cDevAddr.Width = 80;
            // 
            // cDevEUI
            // 
            this.cDevEUI.HeaderText = "DevEUI";
            this.cDevEUI.Name = "cDevEUI";
            this.cDevEUI.ReadOnly = true;
            this.cDevEUI.Width = 120;
            // 
            // cAppKey
            // 
            this.cAppKey.HeaderText = "AppKey";
            this.cAppKey.Name = "cAppKey";
            this.cAppKey.Width = 120;
            // 
            // cAppSKey
            // 
            this.cAppSKey.HeaderText = "AppSKey";
            this.cAppSKey.Name = "cAppSKey";
            this.cAppSKey.Width = 120;
            // 
            // cNwkSKey
            // 
            this.cNwkSKey.HeaderText = "NwkSKey";
            this.cNwkSKey.Name = "cNwkSKey";
            this.cNwkSKey.Width = 120;
            // 
            // cState
            // 
            this.cState.HeaderText = "Состояние";
            this.cState.Name = "cState";
            this.cState.ReadOnly = true;
            this.cState.Width = 120;
            // 
            // bCheck
            // 
            this.bCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCheck.Location = new System.Drawing.Point(636, 410);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(100, 23);
            this.bCheck.TabIndex = 3;
            this.bCheck.Text = "Проверить";
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // bRegister
            // 
            this.bRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bRegister.Location = new System.Drawing.Point(742, 410);
            this.bRegister.Name = "bRegister";
            this.bRegister.Size = new System.Drawing.Size(130, 23);
            this.bRegister.TabIndex = 4;
            this.bRegister.Text = "Зарегистрировать";
            this.bRegister.Click += new System.EventHandler(this.bRegister_Click);
            // 
            // FLoraRegistration
            // 
            this.ClientSize = new System.Drawing.Size(884, 445);
            this.Controls.Add(this.lServer);
            this.Controls.Add(this.bSettings);
            this.Controls.Add(this.lProfile);
            this.Controls.Add(this.tbProfile);
            this.Controls.Add(this.gridDevices);
            this.Controls.Add(this.bCheck);
            this.Controls.Add(this.bRegister);
            this.Name = "FLoraRegistration";
            this.Text = "Регистрация LoRa-устройств";
            this.Load += new System.EventHandler(this.FLoraRegistration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridDevices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lServer;
        private DevExpress.XtraEditors.SimpleButton bSettings;
        private DevExpress.XtraEditors.LabelControl lProfile;
        private System.Windows.Forms.TextBox tbProfile;
        private System.Windows.Forms.DataGridView gridDevices;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDevAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDevEUI;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAppKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAppSKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNwkSKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn cState;
        private DevExpress.XtraEditors.SimpleButton bCheck;
        private DevExpress.XtraEditors.SimpleButton bRegister;
    }
}
