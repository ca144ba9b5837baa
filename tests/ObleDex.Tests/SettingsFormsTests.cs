/*
 * Drives the FDBEdit connection editor and the APISettings form through their controls and checks
 * what they store. Each test gets a fresh ConnectionList from two INI sections: an MS SQL
 * connection and one whose CLSID gives no driver kind. DBInfo.enumAvalDBs reads entries back, so
 * each edit is checked in storage and not only in the tree. Dispose closes open forms before
 * disposing the list. The LoRa test writes the real user settings and restores them in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MSSQLDrvDotNet;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The connection list (FDBEdit over the INI named by OBLEDEX_DB_INI) and the LoRa server settings (APISettings).</summary>
    public class SettingsFormsTests : IDisposable
    {
        /// <summary>
        /// MsSql is the driver of the {A1} entry; MySql is the one chosen for the added connection.
        /// </summary>
        const string MsSql = "{332883DE-EFB1-4E04-BBD9-CAE0C3C3484E}", MySql = "{CEE4DE54-7427-4354-BE5C-224B5CEC1AFD}";
        /// <summary>
        /// {B2} stays counted by enumAvalDBs, yet the tree lists only Учёт.
        /// </summary>
        readonly ConnectionList list = new ConnectionList("[{A1}]\nName=Учёт\nCLSID=" + MsSql + "\nSettings=Server=srv1;Database=meter\n\n"
            + "[{B2}]\nName=Старый драйвер\nCLSID={00000000-0000-0000-0000-000000000001}\n");

        public void Dispose()
        {
            // OpenForms is copied with ToList first, since disposing a form removes it from the
            // collection being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            list.Dispose();
        }

        /// <summary>
        /// Shows the form and pumps messages once so it loads and fills treeDbs before the test
        /// looks at it.
        /// </summary>
        static FDBEdit Open(out TreeList tree)
        {
            var f = new FDBEdit();
            f.Show();
            Application.DoEvents();
            tree = Field<TreeList>(f, "treeDbs");
            return f;
        }

        /// <summary>
        /// Matches on the Name of each node's TDatabase record, not on displayed text.
        /// </summary>
        static TreeListNode NodeOf(TreeList tree, string name) => tree.FindNode(n => ((TDatabase)tree.GetDataRecordByNode(n)).Name == name);

        /// <summary>
        /// Double-clicks the name cell of the focused node to open its editor, types the name and
        /// presses Enter in the editor's inner control.
        /// </summary>
        static void Rename(FDBEdit f, TreeList tree, string name)
        {
            DoubleClickNode(tree, tree.FocusedNode, Field<DevExpress.XtraTreeList.Columns.TreeListColumn>(f, "colName"));
            TypeInto(tree.ActiveEditor, name);
            Key(tree.ActiveEditor.Controls[0], Keys.Enter);
        }

        /// <summary>
        /// Rereads the stored entries each time; Single fails if the id is missing or appears
        /// twice.
        /// </summary>
        static DBInfo Saved(string id) => DBInfo.enumAvalDBs().Single(d => d.id == id);

        [Fact]
        public void AddedConnectionIsKeptInTheIniWithItsNameTypeAndSettings()
        {
            var f = Open(out var tree);
            var bar = Field<ToolStripButton>(f, "bAdd").Owner;
            using (var shot = new System.Drawing.Bitmap(bar.Width, bar.Height))
            {
                // The image-only buttons show their (placeholder) images on the bar.
                bar.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, bar.Width, bar.Height));
                // Each button's image pixel at (8, 8) must equal the bar's pixel at the centre of
                // that button.
                Assert.All(new[] { "bAdd", "bDelete", "bRefresh" }.Select(n => Field<ToolStripButton>(f, n)),
                    b => Assert.Equal(((System.Drawing.Bitmap)b.Image).GetPixel(8, 8), shot.GetPixel(b.Bounds.X + b.Width / 2, b.Bounds.Y + b.Height / 2)));
            }
            Assert.Equal(new[] { "Учёт" }, tree.AllNodes().Select(n => n.GetDisplayText("Name")).ToArray());
            // The Server column joins the Server and Database values of Settings with " | ", here
            // srv1 and meter.
            Assert.Equal("srv1 | meter", NodeOf(tree, "Учёт").GetDisplayText("Server"));

            Field<ToolStripButton>(f, "bAdd").PerformClick();
            // The server type is chosen before any settings are typed, and a single ConfigX is
            // then expected in panelSettings.
            Field<ComboBox>(f, "cbServerType").SelectedItem = ServerTypes.MySQL;
            var added = (TDatabase)tree.GetDataRecordByNode(tree.FocusedNode);
            Assert.Equal("Новое подключение к БД", added.Name);
            Rename(f, tree, "Склад");
            var panel = Field<Panel>(f, "panelSettings");
            var editor = panel.Controls.OfType<ConfigX>().Single();
            editor.Controls.Find("Server", true)[0].Text = "127.0.0.1";
            editor.Controls.Find("Database", true)[0].Text = "store";
            // The entry is read back only after focus leaves the new node.
            tree.FocusedNode = NodeOf(tree, "Учёт");

            var saved = Saved(added.id);
            Assert.Equal("Склад", saved.Name);
            Assert.Equal(MySql, saved.clsid);
            Assert.Equal("Server=127.0.0.1;Database=store", saved.settings);
            // Two entries from the list plus the added one: {B2} is still stored though not shown.
            Assert.Equal(3, DBInfo.enumAvalDBs().Length);
            // After Refresh, the new node's Server text is built from the saved settings.
            Field<ToolStripButton>(f, "bRefresh").PerformClick();
            Assert.Equal("127.0.0.1 | store", NodeOf(tree, "Склад").GetDisplayText("Server"));
        }

        [Fact]
        public void RenamedConnectionKeepsItsSettingsInTheIni()
        {
            var f = Open(out var tree);
            tree.FocusedNode = NodeOf(tree, "Учёт");
            // Renaming must rewrite only the name: settings and CLSID of {A1} are checked
            // unchanged.
            Rename(f, tree, "Учёт-2024");

            var saved = Saved("{A1}");
            Assert.Equal("Учёт-2024", saved.Name);
            Assert.Equal("Server=srv1;Database=meter", saved.settings);
            Assert.Equal(MsSql, saved.clsid);
        }

        [Fact]
        public void DeletedConnectionLeavesTheIniAndOnlyAfterYes()
        {
            var f = Open(out var tree);
            tree.FocusedNode = NodeOf(tree, "Учёт");
            // Answering No abandons the delete, so both entries remain.
            using (new Dialogs(DialogResult.No)) Field<ToolStripButton>(f, "bDelete").PerformClick();
            Assert.Equal(2, DBInfo.enumAvalDBs().Length);

            using (var d = new Dialogs(DialogResult.Yes))
            {
                Field<ToolStripButton>(f, "bDelete").PerformClick();
                Assert.Equal(2, d.Shown.Count); // the question, then the report of success
                Assert.Contains("Удаление БД", d.Shown[0]);
            }
            // Only {B2} is left, and the tree, which never showed it, is now empty.
            Assert.Equal(new[] { "{B2}" }, DBInfo.enumAvalDBs().Select(d => d.id).ToArray());
            Assert.Empty(tree.AllNodes());
        }

        [Fact]
        public void LoraSettingsSavedFromTheFormAreKeptInTheUserSettings()
        {
            var s = Properties.Settings.Default;
            // Kept in order for the finally block, whose casts rely on these types.
            var old = new object[] { s.LoRaIP, s.LoRaPort, s.LoraUserName, s.LoraPassword };
            try
            {
                var f = new APISettings(lora: false);
                f.Show();
                Application.DoEvents();
                Assert.Equal(s.LoRaIP, Field<TextEdit>(f, "t_LoRaIP").Text);
                f.t_LoRaIP.EditValue = "127.0.0.1";
                // The port editor is given a decimal, but the setting is read back as the int
                // 5081.
                f.n_LoRaPort.EditValue = 5081m;
                f.t_LoRaUserName.EditValue = "Оператор";
                // A semicolon and Cyrillic in the password check it is stored unchanged.
                f.t_LoRaPassword.EditValue = "пароль;1";
                Field<SimpleButton>(f, "okButton").PerformClick();
                Assert.True(f.IsDisposed || !f.Visible);

                // Reload rereads the stored settings, so the assertion sees what was saved rather
                // than values still in memory.
                s.Reload();
                Assert.Equal(new object[] { "127.0.0.1", 5081, "Оператор", "пароль;1" }, new object[] { s.LoRaIP, s.LoRaPort, s.LoraUserName, s.LoraPassword });
            }
            finally
            {
                // Restoring and saving here puts the user's settings back even when an assertion
                // above fails.
                s.LoRaIP = (string)old[0]; s.LoRaPort = (int)old[1]; s.LoraUserName = (string)old[2]; s.LoraPassword = (string)old[3];
                s.Save();
            }
        }
    }
}

namespace ObleDex.Tests
{
    /// <summary>
    /// Checks that TDatabase derives its driver kind and Server text from a DBInfo alone.
    /// </summary>
    public class SettingsRulesTests
    {
        [Theory]
        [InlineData("3aa7c1ca-370d-4ce6-8e17-3737a2924494", "Oracle .Net")]
        [InlineData("{00000000-0000-0000-0000-000000000001}", "")]
        public void DriverKindComesFromTheClsidInAnyGuidSpelling(string clsid, string kind)
        {
            // The first CLSID is lower-case and has no braces, unlike the braced form in the list;
            // with the second, both TypeDb and Server must be empty.
            var db = new TDatabase(new MSSQLDrvDotNet.DBInfo { clsid = clsid, settings = "Server=srv1;Database=meter" });
            Assert.Equal(kind, db.TypeDb);
            Assert.Equal(kind == "" ? "" : "srv1 | meter", db.Server);
        }
    }
}
