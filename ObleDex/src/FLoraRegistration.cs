/*
 * Lists the manageable real devices in a grid and registers the checked ones on a LoRa server,
 * sending each device's code as devaddr and its serial number as DevEUI. On load the saved server
 * address and credentials are copied into the static APISettings fields. Server, Login and the
 * settings dialog all read those fields, and the dialog may change them for the session. Both
 * server actions start with Login, which returns a DigestAuthFixer session, or null after warning
 * the user. Each row's Tag holds its acc_RealDevice, which the check and register handlers read
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PowerExt;

namespace ObleDex
{
    // Регистрация управляемых устройств (devaddr = код, DevEUI = заводской номер) на LoRa-сервере
    public partial class FLoraRegistration : DevExpress.XtraEditors.XtraForm
    {
        private readonly dbPowerExtDataContext _db;

        public FLoraRegistration(dbPowerExtDataContext db)
        {
            InitializeComponent();
            _db = db;
        }

        private string Server => APISettings.LoRaIP + ":" + APISettings.LoRaPort;

        private void FLoraRegistration_Load(object sender, EventArgs e)
        {
            // The saved server; bSettings may change it for the session.
            var s = Properties.Settings.Default;
            APISettings.LoRaIP = s.LoRaIP; APISettings.LoRaPort = s.LoRaPort; APISettings.LoRaUserName = s.LoraUserName; APISettings.LoRaPassword = s.LoraPassword;
            lServer.Text = "LoRa-сервер: " + Server;
            // ToList loads every device first, so the IsManageable filter and the name sort run in
            // memory on the loaded list.
            foreach (var rd in _db.qit_acc_RealDevice.ToList().Where(r => r.IsManageable).OrderBy(r => r.Name))
            {
                // Add returns the new row's index, and the values fill the grid columns by
                // position.
                var row = gridDevices.Rows[gridDevices.Rows.Add(false, rd.Name, rd.code, rd.SERIAL_NUM)];
                row.Tag = rd;
            }
        }

        private void bSettings_Click(object sender, EventArgs e)
        {
            using (var f = new APISettings(lora: true))
                f.ShowDialog(this);
            // The label is read again after the dialog closes, because the dialog may have changed
            // the static server fields.
            lServer.Text = "LoRa-сервер: " + Server;
        }

        private DigestAuthFixer Login()
        {
            var fx = new DigestAuthFixer();
            // Init takes the credentials from the static fields. On failure, Error is appended to
            // the warning only when it is not empty.
            if (fx.Init(Server, APISettings.LoRaUserName, APISettings.LoRaPassword))
                return fx;
            MessageBox.Show("Ошибка при авторизации на LoRa-сервере " + Server + (string.IsNullOrEmpty(fx.Error) ? "" : ": " + fx.Error), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }

        /// <summary>Отмечает устройства, чей devaddr уже есть среди узлов сервера.</summary>
        private void bCheck_Click(object sender, EventArgs e)
        {
            var fx = Login();
            // A failed login leaves fx null, so the null-conditional skips the request and the
            // handler returns.
            var nodes = fx?.GrabResponse("/api/nodes");
            if (nodes == null)
                return;
            // Nodes without a devaddr are dropped, and matching ignores case, so a device code
            // "ab12" matches a server devaddr "AB12".
            var known = new HashSet<string>(JArray.Parse(nodes).Select(n => (string)n["devaddr"]).Where(a => a != null), StringComparer.OrdinalIgnoreCase);
            // Every row gets a state, whether or not it is checked for registration.
            foreach (DataGridViewRow row in gridDevices.Rows)
                row.Cells[cState.Index].Value = known.Contains(((acc_RealDevice)row.Tag).code) ? "зарегистрировано" : "нет";
        }

        private void bRegister_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox that is still being edited; without it the last click may
            // not have reached the cell value.
            gridDevices.EndEdit();
            // true.Equals keeps only cells that hold boolean true, so null and false cells are
            // both skipped.
            var rows = gridDevices.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[cSel.Index].Value)).ToList();
            if (rows.Count == 0)
                return;
            var fx = Login();
            if (fx == null)
                return;
            foreach (var row in rows)
            {
                var rd = (acc_RealDevice)row.Tag;
                // Keys come from editable grid cells. A device with no post address is sent with
                // coordinates 0, 0.
                var dev = new Device
                {
                    DevAddr = rd.code, DevEUI = rd.SERIAL_NUM, ServerProfile = tbProfile.Text,
                    AppKey = row.Cells[cAppKey.Index].Value as string, AppsKey = row.Cells[cAppSKey.Index].Value as string, NwksKey = row.Cells[cNwkSKey.Index].Value as string,
                    Latitude = (float)(rd.Post_Address?.Latitude ?? 0), Longitude = (float)(rd.Post_Address?.Longitude ?? 0)
                };
                // When SetDevice fails, a missing key is reported before the server error, so an
                // empty AppKey gives "не заданы ключи" whatever fx.Error holds. A failure does not
                // stop the loop over the other rows.
                row.Cells[cState.Index].Value = fx.SetDevice(dev) ? "зарегистрировано"
                    : string.IsNullOrEmpty(dev.AppKey) || string.IsNullOrEmpty(dev.AppsKey) || string.IsNullOrEmpty(dev.NwksKey) ? "не заданы ключи" : "ошибка: " + fx.Error;
            }
        }
    }
}
