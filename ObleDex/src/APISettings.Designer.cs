using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObleDex
{
    partial class APISettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.t_LoRaPassword = new DevExpress.XtraEditors.TextEdit();
            this.t_LoRaUserName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.n_LoRaPort = new DevExpress.XtraEditors.SpinEdit();
            this.t_LoRaIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t_LoRaPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_LoRaUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_LoRaPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_LoRaIP.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.cancelButton);
            this.groupControl8.Controls.Add(this.okButton);
            this.groupControl8.Controls.Add(this.t_LoRaPassword);
            this.groupControl8.Controls.Add(this.t_LoRaUserName);
            this.groupControl8.Controls.Add(this.labelControl21);
            this.groupControl8.Controls.Add(this.labelControl22);
            this.groupControl8.Controls.Add(this.n_LoRaPort);
            this.groupControl8.Controls.Add(this.t_LoRaIP);
            this.groupControl8.Controls.Add(this.labelControl19);
            this.groupControl8.Controls.Add(this.labelControl20);
            this.groupControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl8.Location = new System.Drawing.Point(0, 0);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(392, 94);
            this.groupControl8.TabIndex = 8;
            this.groupControl8.Text = "Настройка сервера API для LoRa";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(321, 72);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(56, 19);
            this.cancelButton.TabIndex = 20;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(248, 72);
            this.okButton.Margin = new System.Windows.Forms.Padding(2);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(71, 19);
            this.okButton.TabIndex = 19;
            this.okButton.Text = "Сохранить";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // t_LoRaPassword
            // 
            this.t_LoRaPassword.Location = new System.Drawing.Point(280, 49);
            this.t_LoRaPassword.Name = "t_LoRaPassword";
            this.t_LoRaPassword.Properties.UseSystemPasswordChar = true;
            this.t_LoRaPassword.Size = new System.Drawing.Size(97, 20);
            this.t_LoRaPassword.TabIndex = 18;
            // 
            // t_LoRaUserName
            // 
            this.t_LoRaUserName.Location = new System.Drawing.Point(89, 49);
            this.t_LoRaUserName.Name = "t_LoRaUserName";
            this.t_LoRaUserName.Size = new System.Drawing.Size(136, 20);
            this.t_LoRaUserName.TabIndex = 17;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(231, 52);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(37, 13);
            this.labelControl21.TabIndex = 16;
            this.labelControl21.Text = "Пароль";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(11, 52);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(72, 13);
            this.labelControl22.TabIndex = 15;
            this.labelControl22.Text = "Пользователь";
            // 
            // n_LoRaPort
            // 
            this.n_LoRaPort.EditValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.n_LoRaPort.Location = new System.Drawing.Point(282, 24);
            this.n_LoRaPort.Name = "n_LoRaPort";
            this.n_LoRaPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.n_LoRaPort.Properties.IsFloatValue = false;
            this.n_LoRaPort.Properties.Mask.EditMask = "N00";
            this.n_LoRaPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.n_LoRaPort.Size = new System.Drawing.Size(49, 20);
            this.n_LoRaPort.TabIndex = 14;
            // 
            // t_LoRaIP
            // 
            this.t_LoRaIP.EditValue = "127.0.0.1";
            this.t_LoRaIP.Location = new System.Drawing.Point(89, 24);
            this.t_LoRaIP.Name = "t_LoRaIP";
            this.t_LoRaIP.Size = new System.Drawing.Size(136, 20);
            this.t_LoRaIP.TabIndex = 13;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(231, 27);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(25, 13);
            this.labelControl19.TabIndex = 12;
            this.labelControl19.Text = "Порт";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(11, 27);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(43, 13);
            this.labelControl20.TabIndex = 11;
            this.labelControl20.Text = "IP адрес";
            // 
            // APISettings
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(392, 94);
            this.Controls.Add(this.groupControl8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "APISettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки подключения";
            this.Load += new System.EventHandler(this.APISettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.groupControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t_LoRaPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_LoRaUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_LoRaPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_LoRaIP.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl8;
        public DevExpress.XtraEditors.TextEdit t_LoRaPassword;
        public DevExpress.XtraEditors.TextEdit t_LoRaUserName;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        public DevExpress.XtraEditors.SpinEdit n_LoRaPort;
        public DevExpress.XtraEditors.TextEdit t_LoRaIP;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;

    }
}
