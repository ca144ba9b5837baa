/*
 * Shows the about dialog with the running assembly's version and, when an update address is
 * configured, whether a newer version is published there. The constructor fills both labels.
 * GetUpdateVersion fetches a JSON reply, reads its version, date and note, and compares that
 * version with the assembly's own.
 */
using System;
using System.Net.Http;
using System.Reflection;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace ObleDex
{
    public partial class AboutBox : XtraForm
    {
        public AboutBox()
        {
            InitializeComponent();
            labelVersion.Text = "Версия " + Assembly.GetExecutingAssembly().GetName().Version;
            // The out values are shown only when the call returns true, i.e. a newer version was
            // found.
            labelUpdate.Text = GetUpdateVersion(out var date, out var ver, out var note)
                ? "Существует обновление программы: " + ver + " от " + date.ToShortDateString() + "\r\n" + note
                : "Обновлений не найдено.";
        }

        /// <summary>
        /// Asks the update address named by the environment variable OBLEDEX_UPDATE_URL for {"version", "date", "note"};
        /// true when that version is newer than this program. Without the variable nothing is contacted.
        /// </summary>
        public static bool GetUpdateVersion(out DateTime date, out string ver, out string note)
        {
            // The out values are set first, so every early return leaves them defined.
            date = DateTime.MinValue; ver = note = null;
            var url = Environment.GetEnvironmentVariable("OBLEDEX_UPDATE_URL");
            if (string.IsNullOrEmpty(url)) return false;
            try
            {
                using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                {
                    // Result blocks the dialog for up to the 10-second timeout; any network,
                    // timeout or parse error goes to the catch and reads as no update.
                    var j = JObject.Parse(http.GetStringAsync(url).Result);
                    ver = (string)j["version"];
                    date = (DateTime?)j["date"] ?? DateTime.MinValue;
                    note = (string)j["note"];
                }
                return Version.TryParse(ver, out var v) && v > Assembly.GetExecutingAssembly().GetName().Version;
            }
            catch (Exception) { return false; }
        }
    }
}
