/*
 * Tests more of Main3 through the Window helper from MainWindowTests. Each test seeds one
 * database, opens the main window on it and works its private fields and handlers by reflection.
 * It then checks both the window and a second context for what was committed. Two tests build
 * small assemblies at run time with CSharpCodeProvider: a plug-in in the Plugins folder under the
 * start folder, and an updater.exe in a temporary working directory. Both are removed in finally
 * blocks. The locked-group test notes how many requests a Lora instance had before each send, so
 * it looks only at the newer frames.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;
using static ObleDex.Tests.MainWindowTests;

namespace ObleDex.Tests
{
    /// <summary>More of Main3's jobs behind the licence: driver actions, the data tab, the Itelma correction, plug-ins and error feedback, adding devices, a locked group's schedule.</summary>
    public class MainWindowMoreTests
    {
        [Fact]
        public void TheDriverActionsOfTheSelectedDeviceAreListedAndOneRunsToItsEnd()
        {
            // The seed adds Metered's meter as "Счётчик А" and a driver device whose class id is
            // not a GUID, linked to "Счётчик Б", so the second device has no driver that can be
            // built.
            using (var w = new Window(c => { Metered(c); var bad = new devices(c) { DEVICE_NAME = "Без драйвера", DEVICE_CLSID = "не GUID" }; new adapters(c) { ADAPTER_NAME = "Канал", devices = bad }; Device(c, "Счётчик Б").AssignWithDevice(bad); }))
            {
                // The actions tab is selected before the device gets the focus.
                w.Get<XtraTabControl>("xtraTabControl1").SelectedTabPage = w.Get<XtraTabPage>("tabAction");
                w.Focus("Счётчик А");
                var list = w.Get<ListView>("devOpsListView");
                Assert.Equal(new[] { "Чтение заводского номера", "Синхронизация времени" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Filling the list selects its first action.
                Assert.Equal(0, list.SelectedIndices[0]);

                list.Items[1].Selected = true;
                // The context menu's "Выполнить" item runs the selected second action, the clock
                // sync, in an FProgressAction window.
                list.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Выполнить").PerformClick();
                var f = Application.OpenForms.OfType<FProgressAction>().Single();
                var bClose = f.Controls.Find("bClose", true)[0];
                var log = (TreeView)f.Controls.Find("treeLog", true)[0];
                // Waits up to ten seconds, pumping messages, until the close button reads
                // "Закрыть" and the log has a node; the deadline makes a stalled run fail on the
                // asserts below instead of hanging.
                for (var until = DateTime.Now.AddSeconds(10); DateTime.Now < until && !(bClose.Text == "Закрыть" && log.Nodes.Count > 0);)
                    Application.DoEvents();
                Assert.Equal("Закрыть", bClose.Text);
                // The first log entry has the connection message as its first child and image
                // index 1.
                Assert.Equal(("Связь с устройством установлена", 1), (log.Nodes[0].Nodes[0].Text, log.Nodes[0].ImageIndex));
                Assert.StartsWith("Синхронизация времени: Меркурий", log.Nodes[0].Text);
                Assert.Contains("Время установлено", log.Nodes[0].Text);

                // Closing the finished window reloads the device's data node.
                var data = w.Node("База данных");
                // The data node's children are cleared first, so the node that appears after
                // closing must come from a reload.
                data.Nodes.Clear();
                Click(bClose);
                Assert.Empty(Application.OpenForms.OfType<FProgressAction>());
                // The reload lists the meter's single adapter, "Энергия".
                Assert.Equal(new[] { "Энергия" }, Children(data));

                // A device whose driver can't be made lists no actions (none of the previous device's).
                w.Focus("Счётчик Б");
                // The list is empty, so the actions of "Счётчик А" are not carried over to the
                // device without a driver.
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void TheDataTabShowsTheStoredDataOfTheDeviceAndItsDriverFormatted()
        {
            using (var w = new Window(c =>
            {
                var dev = new devices(c) { DEVICE_NAME = "Меркурий", DEVICE_CLSID = "{5CF3B7C8-93A6-40FE-B6B7-257EA35E603B}", DEVICE_DATA = " {\"port\":\"COM1\",\"speed\":9600}" };
                new adapters(c) { ADAPTER_NAME = "Энергия", devices = dev };
                var rd = Device(c, "Счётчик А");
                rd.Data = "<cfg><a>1</a></cfg>";
                rd.AssignWithDevice(dev);
            }))
            {
                // Holding Ctrl, Shift and Alt during the tree click shows the data tab, as
                // CtrlShiftAltClickOnTheTreeShowsAndHidesTheDataTab checks.
                using (new Modifiers(Keys.Control | Keys.Shift | Keys.Alt))
                    w.Call("realDevicesTreeList_Click", EventArgs.Empty);
                w.Focus("Устройства");
                w.Focus("Счётчик А");
                // Only the selected page ("Устройство") shows its controls.
                Assert.Equal((true, false), (w.Get<TextEdit>("realDeviceNameTextEdit").Visible, w.Get<ListView>("devOpsListView").Visible));
                // DEVICE_DATA's JSON, stored with a leading space, is shown indented by two spaces
                // per level; carriage returns are removed so the check does not depend on line
                // endings.
                Assert.Equal("{\n  \"port\": \"COM1\",\n  \"speed\": 9600\n}", w.Get<RichTextBox>("textDeviceData").Text.Replace("\r", ""));
                // The real device's XML Data is indented the same way.
                Assert.Equal("<cfg>\n  <a>1</a>\n</cfg>", w.Get<RichTextBox>("textRealData").Text.Replace("\r", ""));
                // Reads a property by name, through reflection, from whatever object the grid
                // shows, so the test needs no compile-time knowledge of that object's type.
                object Prop(string grid, string name) { var o = w.Get<PropertyGrid>(grid).SelectedObject; return o.GetType().GetProperty(name).GetValue(o); }
                // A root device shows Parent_Id -1, and the driver device's grid shows the driver
                // device's name.
                Assert.Equal(("Счётчик А", -1, "Меркурий"), (Prop("propertyReal", "Name"), Prop("propertyReal", "Parent_Id"), Prop("propertyDevice", "Device_Name")));
            }
        }

        const string Itelma = "{B74E2AA4-3237-49A3-949F-FB99C9155A55}";

        [Fact]
        public void TheItelmaCorrectionIsOfferedForItelmaMetersAndScalesTheirLogicalZeroParameter()
        {
            using (var w = new Window(c =>
            {
                // The driver device here and the type below both take the class id in lower case.
                var dev = new devices(c) { DEVICE_NAME = "Итэлма", DEVICE_CLSID = Itelma.ToLower() };
                var ad = new adapters(c) { ADAPTER_NAME = "Вода", ADAPTER_LOGICAL_ID = 0, devices = dev };
                // The adapter's first parameter is another one (logical id 1), with a value of its own in the same record.
                var rec = new records(c) { ID_ADAPTER = ad };
                var t = new adapter_parameters(c) { PARAMETER_NAME = "T", LOGICAL_ID = 1, MUL_KOEFF = 1, ADAPTER = ad };
                new data(c) { KeyIDs = new data.KeyIDsStruct { records = rec, adapter_parameters = t }, PARAM_VALUE = 20, MEASURE_VALUE = 20 };
                var par = new adapter_parameters(c) { PARAMETER_NAME = "V", LOGICAL_ID = 0, MUL_KOEFF = 1, ADAPTER = ad };
                new data(c) { KeyIDs = new data.KeyIDsStruct { records = rec, adapter_parameters = par }, PARAM_VALUE = 1500, MEASURE_VALUE = 1500 };
                Device(c, "Счётчик А").AssignWithDevice(dev);
                // The type is stored but not yet given to the real device, so the correction item
                // starts hidden.
                new Devices_Type(c) { TYPE_NAME = "Итэлма", Type_Guid = Itelma.ToLower() };
            }))
            {
                var item = w.Get<DevExpress.XtraBars.BarItem>("mItelmaCorrection");
                // The item's visibility is read after each click on the plug-ins menu.
                w.Item("mPlugins");
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Never, item.Visibility);
                // The item appears once the real device gets the Itelma type through the window's
                // own context and that change is committed.
                w.F.dbContext.qit_acc_RealDevice.Single().DeviceType = w.F.dbContext.Devices_Type.Single();
                w.F.dbContext.CommitChanges();
                w.Item("mPlugins");
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, item.Visibility);

                w.Item("mItelmaCorrection");
                var other = w.Other();
                // Worked through: V has logical id 0, so its factor goes from 1 to 0.001 and its
                // value from 1500 to 1.5. T keeps factor 1 and value 20. Values are rounded to
                // nine places to absorb floating-point noise.
                Assert.Equal(new[] { ("T", 1.0, 20.0), ("V", 0.001, 1.5) }, other.Query<adapter_parameters>().ToList()
                    .Select(p => (p.PARAMETER_NAME, p.MUL_KOEFF, Math.Round(p.data.Single().MEASURE_VALUE, 9))).OrderBy(p => p.PARAMETER_NAME));
                // The status line counts one parameter and one data record.
                Assert.Equal("Скорректированио 1 параметров ПУ, исправлено 1 записей данных.", w.Get<ToolStripStatusLabel>("status").Text);
            }
        }

        /// <summary>Compiles a small library (the file name may end in .exe) as a user's plug-in or updater would be built.</summary>
        static void Compile(string source, string output)
        {
            // Compiles with default compiler parameters except the output file name.
            var r = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new System.CodeDom.Compiler.CompilerParameters { OutputAssembly = output }, source);
            // If compilation fails, the compiler's output becomes the assertion message.
            Assert.False(r.Errors.HasErrors, string.Join("\n", r.Output.Cast<string>()));
        }

        [Fact]
        public void APluginFromThePluginsFolderGetsAMenuItemThatStartsItOnTheWindow()
        {
            var dir = Path.Combine(Application.StartupPath, "Plugins");
            // made records whether the test creates the folder, so that finally deletes the whole
            // folder only in that case and otherwise just the added library.
            var made = !Directory.Exists(dir);
            // The GUID in "N" format gives each run its own file name.
            var dll = Path.Combine(Directory.CreateDirectory(dir).FullName, "report-" + Guid.NewGuid().ToString("N") + ".dll");
            // The plug-in has a Caption and a Start(object) method; Start stores its argument in
            // the AppDomain's data under "report", so the test can see what was passed.
            Compile("public class Report { public string Caption { get { return \"Отчёт\"; } } public void Start(object main) { System.AppDomain.CurrentDomain.SetData(\"report\", main); } }", dll);
            try
            {
                using (var w = new Window())
                {
                    // InitPlugins is invoked by reflection on the window's Main3.
                    typeof(Main3).GetMethod("InitPlugins", Any).Invoke(w.F, null);
                    var plugins = w.F.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Дополнения");
                    plugins.ShowDropDown();
                    // The plug-in's menu item carries its Caption as its text.
                    var item = plugins.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Отчёт");
                    plugins.HideDropDown();
                    item.PerformClick();
                    // The plug-in was started with the Main3 instance itself.
                    Assert.Same(w.F, AppDomain.CurrentDomain.GetData("report"));
                }
            }
            finally { if (made) Directory.Delete(dir, true); else File.Delete(dll); }
        }

        [Fact]
        public void ErrorsGoThroughUpdaterExeOnlyAfterTheUserAgreedAndTheAnswerIsKept()
        {
            // A fresh temporary folder holds updater.exe and everything it writes.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "obledex-" + Guid.NewGuid().ToString("N"))).FullName;
            Compile("namespace Updater { public static class Updater { public static void SendFeedback(string app, string msg) { System.IO.File.AppendAllText(\"sent.txt\", app + \": \" + msg + \"\\u0001\"); } } }", Path.Combine(dir, "updater.exe"));
            var cwd = Environment.CurrentDirectory;
            // The working directory is switched to that folder, where the test reads sent.txt and
            // the "feedback" and "nofeedback" markers by relative path.
            Environment.CurrentDirectory = dir;
            try
            {
                using (var w = new Window(c =>
                {
                    var dev = new devices(c) { DEVICE_NAME = "Сломанный", DEVICE_CLSID = "не GUID" };
                    new adapters(c) { ADAPTER_NAME = "Энергия", devices = dev };
                    Device(c, "Счётчик А").AssignWithDevice(dev);
                    Device(c, "Счётчик Б").AssignWithDevice(dev);
                }))
                {
                    string[] Sent() => File.Exists("sent.txt") ? File.ReadAllText("sent.txt").Split(new[] { '\u0001' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    var init = typeof(Main3).GetMethod("InitUpdater", Any);
                    // The first call asks once, and "Yes" agrees to sending errors.
                    using (var d = new Dialogs(DialogResult.Yes)) { init.Invoke(w.F, null); Assert.Single(d.Shown); }
                    // A second call asks nothing, because the answer was kept in the "feedback"
                    // file checked next.
                    using (var d = new Dialogs(DialogResult.No)) { init.Invoke(w.F, null); Assert.Empty(d.Shown); }
                    Assert.True(File.Exists("feedback"));
                    // Focusing a device whose driver class id is not a GUID makes ShowOperations
                    // fail, and that error reaches the updater.
                    w.Focus("Счётчик Б");
                    var sent = Sent();
                    Assert.NotEmpty(sent);
                    // Each message starts with the application name "ObleDex".
                    Assert.All(sent, m => Assert.StartsWith("ObleDex: ", m));
                    Assert.Contains(sent, m => m.Contains("в ObleDex.Main3.ShowOperations(acc_RealDevice realDev)"));

                    // Removing the kept answer makes the next call ask again.
                    File.Delete("feedback");
                    // This time the answer is "No", asked once.
                    using (var d = new Dialogs(DialogResult.No)) { init.Invoke(w.F, null); Assert.Single(d.Shown); }
                    // The "Yes" offered here goes unused, since no question is shown.
                    using (var d = new Dialogs(DialogResult.Yes)) { init.Invoke(w.F, null); Assert.Empty(d.Shown); }
                    Assert.True(File.Exists("nofeedback"));
                    w.Focus("Счётчик А");
                    // With "nofeedback" kept, the same failure on "Счётчик А" adds no message.
                    Assert.Equal(sent.Length, Sent().Length);
                }
            }
            finally { Environment.CurrentDirectory = cwd; Main3.Updater = null; Directory.Delete(dir, true); }
        }

        [Fact]
        public void TheSerialNumbersMenuUpdatesTheOpenDatabaseAndReportsTheEnd()
        {
            // The seed imports "Нева" with serial number 41005001 in its settings text and sets
            // the first imported device's SERIAL_NUM to "000", so the menu has to replace it.
            using (var w = new Window(c => DriverRegistry.Import(c, DriverRegistry.Device(c, "Нева", DriverRegistry.Type(c, "Нева", DriverRegistry.Neva), "[Common]\nSerialNumber=41005001", 1))[0].SERIAL_NUM = "000"))
            using (var d = new Dialogs(DialogResult.OK))
            {
                w.Focus("Нева");
                w.Item("updateSerialNumberForAllButtonItem");
                // The end of the update is reported in one message.
                Assert.Single(d.Shown);
                // The tree and the serial editor show the new number, and a focus change keeps it.
                Assert.Equal(("41005001", "41005001"), (w.Node("Нева").GetValue("Serial"), w.Get<TextEdit>("realDeviceSerialNumberTextEdit").Text));
                // After the focus moves away, a second context still reads the new number.
                w.Focus("Устройства");
                Assert.Equal("41005001", w.Other().qit_acc_RealDevice.Single().SERIAL_NUM);
            }
        }

        [Fact]
        public void ADeviceAndAChildDeviceAddedThroughTheDialogAppearInTheTreeAndTheStore()
        {
            using (var w = new Window(c => new Devices_Type(c) { TYPE_NAME = "Насос" }))
            {
                // Fills the add-device dialog with the given name, code and serial and the only
                // device type, then presses OK; the dialog's result is the answer handed back.
                DialogResult Fill(Form f, string name, string code, string serial)
                {
                    Field<TextEdit>(f, "nameTextEdit").EditValue = name;
                    Field<LookUpEdit>(f, "devTypeLookUpEdit").EditValue = w.F.dbContext.Devices_Type.Single();
                    Field<TextEdit>(f, "codeTextEdit").EditValue = code;
                    Field<TextEdit>(f, "serialTextEdit").EditValue = serial;
                    Field<SimpleButton>(f, "okButton").PerformClick();
                    return f.DialogResult;
                }
                // The spaces around the name are dropped, because the node is found as "Насос 1".
                using (new Dialogs(f => Fill(f, " Насос 1 ", "12", "S-1"))) w.Item("addNewDeviceBarButtonItem");
                var node = w.Node("Насос 1");
                // The new device sits under the root "Устройства" and takes the focus.
                Assert.Equal((w.Tree.Nodes[0], node), (node.ParentNode, w.Tree.FocusedNode));
                Assert.Equal(new[] { "База данных", "Подчиненные устройства" }, Children(node));
                var a = w.Stored("Насос 1");
                // A device added from the toolbar has no parent.
                Assert.Equal(("12", "S-1", "Насос", (acc_RealDevice)null), (a.code, a.SERIAL_NUM, a.DeviceType.TYPE_NAME, a.Parent));

                // The child is added under the focused "Насос 1", with an empty code and a blank
                // serial.
                using (new Dialogs(f => Fill(f, "Канал 1", "", " "))) w.Button("addChildDeviceButton");
                // It appears under the second child node, "Подчиненные устройства".
                Assert.Equal(new[] { "Канал 1" }, Children(node.Nodes[1]));
                // The child shows the chosen type and takes the focus.
                Assert.Equal(("Насос", w.Node("Канал 1")), (w.Node("Канал 1").GetValue("Type"), w.Tree.FocusedNode));
                var ch = w.Stored("Канал 1");
                // The empty code and the blank serial are both stored as null, and the parent link
                // points to the first device.
                Assert.Equal((a.Id_RealDevice, (string)null, (string)null), (ch.Parent.Id_RealDevice, ch.code, ch.SERIAL_NUM));
            }
        }

        [Fact]
        public void AScheduleChosenInALockedGroupsMenuIsStoredAndTheGroupTabSendsIt()
        {
            using (var server = new Lora())
            using (var w = new Window(c =>
            {
                // "Светильник" has a serial and sits in a locked group with devaddr FF000002; the
                // second locked group has no schedule.
                Device(c, "Светильник", group: new acc_groups(c) { Name = "Улица Ленина", locked = true, devaddr = "FF000002" }, serial: "EUI1");
                LockedGroupTests.Schedule(c, "Лето");
                new acc_groups(c) { Name = "Улица Мира", locked = true, devaddr = "FF000003" };
            }))
            {
                // Menu builds the group's popup menu, whose "Назначить расписание..." submenu
                // lists the schedule "Лето".
                var assign = Menu(w, "Улица Ленина").Items.OfType<DXSubMenuItem>().Single(i => i.Caption == "Назначить расписание...");
                assign.Items.Single(i => i.Caption == "Лето").PerformClick();
                // Exactly one schedule is stored, and it belongs to the group.
                var sch = w.Other().Query<schedules>().Single();
                Assert.Equal("Улица Ленина", sch.group.Name);

                // The group tab reads the group's schedule when the group gets the focus, and shows after a device's tabs.
                w.Focus("Светильник");
                w.Focus("Улица Ленина");
                Assert.True(w.Get<XtraTabPage>("tabGroup").PageVisible && w.Get<TextEdit>("groupNameTextEdit").Visible);
                // n is the request count before the send, so only newer frames are checked.
                var n = server.Requests.Length;
                w.Button("sendSchedToAllDevsInGroupButton");
                // Sending to all devices addresses every new frame to the group's devaddr.
                Assert.Equal(new[] { "FF000002" }, LockedGroupTests.Frames(server, n).Select(f => f.Item1).Distinct());
                // After that send, the device's crc matches the schedule's.
                Assert.Equal(sch.crc, w.Stored("Светильник").crc);

                // A device without linked devices counts as failed and gets the schedule on its own address.
                n = server.Requests.Length;
                w.Button("sendSchedToErrorDevsInGroupButton");
                // "10" is the device's code, which the Device helper sets to the length of
                // "Светильник", so these frames go to the device itself.
                Assert.Equal(new[] { ("10", true) }, LockedGroupTests.Frames(server, n).Select(f => (f.Item1, f.Item3)).Distinct());

                // A group without a schedule shows none, rather than the previous group's.
                w.Focus("Улица Мира");
                // Both schedule fields are emptied for "Улица Мира".
                Assert.Equal("", w.Get<TextBox>("currentScheduleTextBox").Text);
                Assert.Equal("", w.Get<TextEdit>("currSchedCRCTextEdit").Text);
            }
        }
    }
}
