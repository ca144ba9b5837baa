/*
 * Shows a dialog for the LoRa API server's address, port, user name and password, and keeps the
 * current values in public static fields that other code reads. A static constructor fills those
 * fields once from the application settings. Each dialog then fills its editors on Load and, on
 * Save, writes either to the persisted settings or only to the static fields, depending on the
 * flag passed to the constructor.
 */
using System;
using System.Windows.Forms;

namespace ObleDex
{
    public partial class APISettings : Form
    {
        /// <summary>
        /// Starting values, replaced by the static constructor with the stored settings before any
        /// instance or static member is used.
        /// </summary>
        public static string LoRaIP = "127.0.0.1";
        public static int LoRaPort = 5000;
        public static string LoRaUserName = "Admin";
        public static string LoRaPassword = "<password>";

        private bool isLora = false;

        static APISettings()
        {
            // Upgrade and then Reload make the settings object hold the stored values before they
            // are copied into the statics.
            Properties.Settings.Default.Upgrade();
            Properties.Settings.Default.Reload();

            LoRaIP = Properties.Settings.Default.LoRaIP;
            LoRaPort = Properties.Settings.Default.LoRaPort;
            LoRaUserName = Properties.Settings.Default.LoraUserName;
            LoRaPassword = Properties.Settings.Default.LoraPassword;
        }

        /// <summary>
        /// With lora true the dialog edits only the in-memory statics; with false it reads from and
        /// writes to the persisted settings.
        /// </summary>
        public APISettings(bool lora = false)
        {
            InitializeComponent();
            isLora = lora;
        }

        private void APISettings_Load(object sender, EventArgs e)
        {
            // In settings mode the statics are first refreshed from the stored values, so the
            // editors show what was last saved rather than any in-memory change.
            if (!isLora)
            {
                LoRaIP = Properties.Settings.Default.LoRaIP;
                LoRaPort = Properties.Settings.Default.LoRaPort;
                LoRaUserName = Properties.Settings.Default.LoraUserName;
                LoRaPassword = Properties.Settings.Default.LoraPassword;
            }

            this.t_LoRaIP.Text = LoRaIP;
            this.n_LoRaPort.Value = LoRaPort;
            this.t_LoRaUserName.Text = LoRaUserName;
            this.t_LoRaPassword.Text = LoRaPassword;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // This branch writes only the persisted settings and leaves the statics unchanged;
            // they take the saved values at the next Load in settings mode.
            if (!isLora)
            {
                Properties.Settings.Default.LoRaIP = this.t_LoRaIP.Text;
                Properties.Settings.Default.LoRaPort = (int)this.n_LoRaPort.Value;
                Properties.Settings.Default.LoraUserName = this.t_LoRaUserName.Text;
                Properties.Settings.Default.LoraPassword = this.t_LoRaPassword.Text;
                Properties.Settings.Default.Save();
            }
            else
            {
                // In lora mode nothing is saved, so these values last only while the application
                // runs.
                LoRaIP = this.t_LoRaIP.Text;
                LoRaPort = (int)this.n_LoRaPort.Value;
                LoRaUserName = this.t_LoRaUserName.Text;
                LoRaPassword = this.t_LoRaPassword.Text;
            }
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
