/*
 * Tests Main3, the main window, through a Window helper. The helper seeds a database from a
 * connection list, opens Main3 with its Load handler removed and picks the database through
 * ConnectToDBForm. Each test works private fields and handlers by reflection, finds tree nodes by
 * their Name column and checks committed rows through a second context from Other. The static
 * helpers here (Click, Device, Children, Modifiers, Metered, Menu) are also used by
 * MainWindowMoreTests. One test shows that Main3, started with its Load, hides at once with no
 * database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;
using Xunit;

namespace ObleDex.Tests
{
    /// <summary>The main window: the licence at start, then (behind it) the database choice and Main3's own jobs on the device tree and panel.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Binding flags for public and non-public instance members, used by every reflective field
        /// read and handler call here.
        /// </summary>
        internal const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// A connection list with one database seeded by <paramref name="seed"/>, and Main3 opened on it as after its Load:
        /// the licence handler is detached (it always refuses) and the database is chosen through ConnectToDBForm.
        /// </summary>
        internal sealed class Window : IDisposable
        {
            /// <summary>
            /// The window under test, created and disposed with the helper.
            /// </summary>
            public readonly Main3 F = new Main3();
            /// <summary>
            /// Holds the connections and is disposed after the window.
            /// </summary>
            readonly ConnectionList list = new ConnectionList();
            readonly TDatabase db;

            /// <summary>
            /// seed fills the new database's context before anything is shown; a null seed leaves
            /// the database empty.
            /// </summary>
            public Window(Action<dbPowerExtDataContext> seed = null)
            {
                db = list.Connect();
                seed?.Invoke(db.Context);
                // Committed before Main3 opens, so the window reads the seeded rows.
                db.Context.CommitChanges();
                // Removing a handler needs a delegate equal to the attached one; a delegate built
                // for the same Main3 instance and the same private method compares equal, so
                // Main3_Load does not run on Show.
                F.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), F, typeof(Main3).GetMethod("Main3_Load", Any));
                F.Show();
                // While the database is being chosen, a ConnectToDBForm is answered by clicking
                // its bConnect; any other form returns its result unchanged.
                using (var d = new Dialogs(f => { if (f is ConnectToDBForm) Click(f.Controls.Find("bConnect", true)[0]); return f.DialogResult; }))
                    Call("bSelectDB_ItemClick");
                // Pumps messages so the tree is filled before a test reads it.
                Application.DoEvents();
            }

            /// <summary>
            /// Reads a private field of Main3 by name and casts it; an unknown name gives a null
            /// FieldInfo, and GetValue then throws.
            /// </summary>
            public T Get<T>(string field) => (T)typeof(Main3).GetField(field, Any).GetValue(F);
            /// <summary>
            /// Invokes a handler with a null sender and the given event args, which default to
            /// null.
            /// </summary>
            public void Call(string handler, EventArgs e = null) => typeof(Main3).GetMethod(handler, Any).Invoke(F, new object[] { null, e });
            public TreeList Tree => Get<TreeList>("realDevicesTreeList");
            /// <summary>
            /// Finds the first node whose Name column equals name, or returns null.
            /// </summary>
            public TreeListNode Node(string name) => Tree.FindNode(n => Equals(n.GetValue("Name"), name));
            /// <summary>
            /// Loads the object with that key through the window's own context, so changes made to
            /// it are committed by that context.
            /// </summary>
            public T Obj<T>(object key) => F.dbContext.GetObjectByKey<T>(key);
            /// <summary>
            /// Clicks a bar item and pumps messages so its effects reach the window.
            /// </summary>
            public void Item(string field) { Get<BarItem>(field).PerformClick(); Application.DoEvents(); }
            public void Button(string field) { Click(Get<SimpleButton>(field)); Application.DoEvents(); }
            /// <summary>A second context on the same database: what is committed.</summary>
            public dbPowerExtDataContext Other() => new dbPowerExtDataContext(db.ExtStorage);
            /// <summary>
            /// Reads the committed device by name: null when there is none, and an exception when
            /// two share the name.
            /// </summary>
            public acc_RealDevice Stored(string name) => Other().qit_acc_RealDevice.SingleOrDefault(r => r.Name == name);
            /// <summary>
            /// An unknown name sets the focused node to null.
            /// </summary>
            public void Focus(string name) { Tree.FocusedNode = Node(name); Application.DoEvents(); }
            /// <summary>
            /// The window is disposed before the connection list it uses.
            /// </summary>
            public void Dispose() { F.Dispose(); list.Dispose(); }
        }

        /// <summary>
        /// Calls the protected OnClick so the control raises its Click event without a mouse.
        /// </summary>
        internal static void Click(Control c) => typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>A device; with a serial number a root device is manageable (it goes to locked groups only).</summary>
        internal static acc_RealDevice Device(dbPowerExtDataContext c, string name, acc_RealDevice parent = null, acc_groups group = null, string serial = null) =>
            new acc_RealDevice(c) { Name = name, Parent = parent, group = group, code = name.Length.ToString(), SERIAL_NUM = serial };

        /// <summary>
        /// Returns the names of a node's direct children in order; a name that is not a string
        /// gives null.
        /// </summary>
        internal static string[] Children(TreeListNode n) => n.Nodes.Select(c => c.GetValue("Name") as string).ToArray();

        [Fact]
        public void TheStartedWindowClosesAtOnceBecauseTheLicenceRefuses()
        {
            // Without the Window helper, Main3 keeps its Load handler.
            var f = new Main3();
            f.Show();
            Application.DoEvents();
            // The licence check closes the form at once, so it is hidden and no database context
            // exists.
            Assert.False(f.Visible);
            Assert.Null(f.dbContext);
            f.Dispose();
        }

        [Fact]
        public void TheChosenDatabaseFillsTheTreeWithGroupsAndTwoChildLevelsAndRefreshReadsItAgain()
        {
            using (var w = new Window(c =>
            {
                var g = new acc_groups(c) { Name = "Котельная" };
                var meter = Device(c, "Счётчик А", group: g);
                Device(c, "Канал 2", Device(c, "Канал 1", meter, serial: "S-1"));
                Device(c, "Счётчик Б").PRODUCER = new customers(c) { FullName = "Завод" };
            }))
            {
                Assert.Empty(w.Get<DevExpress.XtraTab.XtraTabControl>("xtraTabControl1").TabPages.Where(p => p.PageVisible)); // before a node is focused, as on the root
                var root = w.Tree.Nodes[0];
                Assert.Equal("Устройства", root.GetValue("Name"));
                // The root lists the group and the ungrouped "Счётчик Б"; "Счётчик А" sits in the
                // group, and "Канал 1", the meter's child, is not at the root.
                Assert.Equal(new[] { "Котельная", "Счётчик Б" }, Children(root));
                // A device with children shows a data node and a child-devices node.
                Assert.Equal(new[] { "База данных", "Подчиненные устройства" }, Children(w.Node("Счётчик А")));
                Assert.Equal("Счётчик А", w.Node("Котельная").Nodes[0].GetValue("Name"));
                Assert.Equal(new[] { "Канал 2" }, Children(w.Node("Канал 1")));
                // The Serial column shows the child's serial number.
                Assert.Equal("S-1", w.Node("Канал 1").GetValue("Serial"));

                // A device committed from another context appears in the tree only after bRefresh.
                var other = w.Other();
                Device(other, "Счётчик В");
                other.CommitChanges();
                w.Item("bRefresh");
                Assert.NotNull(w.Node("Счётчик В"));
                // The refresh also brings the new device into the window's own context.
                Assert.Equal("Счётчик В", w.F.dbContext.qit_acc_RealDevice.Single(r => r.Name == "Счётчик В").Name);
                w.Focus("Счётчик Б");
                // The producer lookup shows the focused device's producer.
                Assert.Equal("Завод", w.Get<TreeListLookUpEdit>("tlProducer").Text);

                // The database chosen again: its user-field grid takes the place of the previous one.
                using (new Dialogs(f => { Click(f.Controls.Find("bConnect", true)[0]); return f.DialogResult; })) w.Item("bSelectDB");
                // After the second connect the panel holds a single user-field grid, and it is the
                // one the field now refers to.
                var grids = w.Get<SplitContainerControl>("splitContainerControl3").Panel2.Controls.OfType<DeviceUserFieldsXtraGrid>();
                Assert.Same(w.Get<DeviceUserFieldsXtraGrid>("deviceUserFieldsXtraGrid"), grids.Single());
            }
        }

        [Fact]
        public void TheAddressAndCheckDateViewsTheTextFilterAndClearingTheFilters()
        {
            // Dates are taken relative to today, so the check-date buckets do not depend on the
            // day the test runs.
            var today = DateTime.Today;
            using (var w = new Window(c =>
            {
                var town = new acc_PostAdress(c) { Name = "Город" };
                var street = new acc_PostAdress(c) { Name = "Мира", Parent_Id = town };
                c.CommitChanges();
                // "Счётчик А" was checked two years ago with a period of 12, so it is overdue;
                // "Счётчик Б" was checked today.
                var a = Device(c, "Счётчик А"); a.Post_Address = street; a.CHECK_DATE = today.AddYears(-2); a.CHECK_PERIOD = 12;
                var b = Device(c, "Счётчик Б"); b.CHECK_DATE = today; b.CHECK_PERIOD = 12;
                Device(c, "Канал 1", b);
            }))
            {
                // The address filter's editor is hosted in the bar item's ToolStripControlHost
                // field host; picking "Город" also keeps devices at its street "Мира".
                Helpers.Pick((BaseEdit)Helpers.Field<ToolStripControlHost>(w.Get<BarEditItem>("mFilterAddress"), "host").Control, "Город"); // the toolbar's address list
                // The root's caption names the active filter.
                Assert.Equal("По адресу: Город", w.Tree.Nodes[0].GetValue("Name"));
                // Only "Счётчик А" has an address under "Город".
                Assert.Equal(new[] { "Счётчик А" }, Children(w.Tree.Nodes[0]));

                w.Item("mByCheckDate");
                var buckets = w.Tree.Nodes[0].Nodes;
                // The overdue device is in the fifth bucket, and the first bucket is empty.
                Assert.Equal(new[] { "Счётчик А" }, Children(buckets[4]));
                Assert.Empty(buckets[0].Nodes);
                // Next date is the check date plus the period in months: two years ago plus 12
                // months gives exactly one year ago.
                Assert.Equal(today.AddYears(-1), w.Node("Счётчик А").GetValue("NextDate"));
                // The check-date view hides the serial column, and clearing the filters shows it
                // again.
                Assert.False(w.Get<DevExpress.XtraTreeList.Columns.TreeListColumn>("colSerial").Visible);

                w.Item("mClearFilters");
                // With the filters cleared the root holds both meters; "Канал 1" stays under
                // "Счётчик Б". The names are sorted, so their order does not matter.
                Assert.Equal(new[] { "Счётчик А", "Счётчик Б" }, Children(w.Tree.Nodes[0]).OrderBy(n => n));
                Assert.Null(w.Get<BarEditItem>("mFilterAddress").EditValue);
                Assert.True(w.Get<DevExpress.XtraTreeList.Columns.TreeListColumn>("colSerial").Visible);

                // The text filter (the tree's filter row) keeps the matching devices and their parents.
                w.Tree.Refresh();
                var box = w.Tree.Controls.Find("autoFilter_colName", true).OfType<TextBox>().Single();
                // The lower-case "канал" still matches "Канал 1", so the match ignores case, and
                // its parent "Счётчик Б" stays visible.
                box.Text = "канал";
                Assert.True(w.Node("Канал 1").Visible && w.Node("Счётчик Б").Visible);
                Assert.False(w.Node("Счётчик А").Visible);
                // An empty filter shows every device again.
                box.Text = "";
                Assert.True(w.Node("Счётчик А").Visible);
            }
        }

        [Fact]
        public void EditedFieldsAreWrittenBackWhenTheFocusMovesOrThePanelIsLeft()
        {
            using (var w = new Window(c =>
            {
                new customers(c) { FullName = "Завод" }; new acc_PostAdress(c) { Name = "Мира" };
                Device(c, "Счётчик А", serial: "S-А").DeviceType = new Devices_Type(c) { TYPE_NAME = "Насос" }; Device(c, "Счётчик Б");
                new acc_groups(c) { Name = "Котельная" };
            }))
            {
                // Focusing the meter's data node loads the meter itself into the panel, as the
                // serial and type check below shows.
                w.Tree.FocusedNode = w.Node("Счётчик А").Nodes[0]; // its "База данных"

                Assert.Equal(("S-А", "Насос"), (w.Get<TextEdit>("realDeviceSerialNumberTextEdit").Text, w.Get<TextEdit>("realDeviceTypeTextEdit").Text));
                w.Get<TextEdit>("realDeviceNameTextEdit").EditValue = "Счётчик 1";
                // The spaces around the code are trimmed, and the emptied serial is stored as
                // null.
                w.Get<TextEdit>("realDeviceCodeTextEdit").EditValue = " 77 ";
                w.Get<TextEdit>("realDeviceSerialNumberTextEdit").EditValue = "";
                w.Get<DateEdit>("produceDateEdit").EditValue = new DateTime(2020, 5, 1);
                w.Get<DateEdit>("checkDateEdit").EditValue = new DateTime(2021, 6, 1);
                // The spin editor holds a decimal, which is stored as the short 48.
                w.Get<SpinEdit>("checkPeriodSpinEdit").EditValue = 48m;
                Helpers.Pick(w.Get<TreeListLookUpEdit>("tlProducer"), "Завод");
                Helpers.Pick(w.Get<TreeListLookUpEdit>("realDeviceAddressTreeListLookUpEdit"), "Мира");
                // Moving the focus to another device writes all these edits back.
                w.Focus("Счётчик Б");

                var a = w.Stored("Счётчик 1");
                Assert.Equal(("77", (string)null, new DateTime(2020, 5, 1), new DateTime(2021, 6, 1), (short)48, "Завод", "Мира"),
                    (a.code, a.SERIAL_NUM, a.PRODUCT_DATE.Value, a.CHECK_DATE.Value, a.CHECK_PERIOD.Value, a.PRODUCER.FullName, a.Post_Address.Name));
                Assert.Equal("77", w.Node("Счётчик 1").GetValue("Code"));
                // With no child devices, the renamed meter has only its data node.
                Assert.Equal(new[] { "База данных" }, Children(w.Node("Счётчик 1")));
                // "Счётчик Б" has no type, so the type editor is empty.
                Assert.Equal("", w.Get<TextEdit>("realDeviceTypeTextEdit").Text);

                // Device, group, device: the edit goes to the device's node, not the group's.
                w.Get<TextEdit>("realDeviceNameTextEdit").EditValue = "Счётчик В";
                w.Focus("Котельная");
                w.Focus("Счётчик 1");
                // The group keeps its name while the device node takes "Счётчик В"; its code "9"
                // is the helper's length of "Счётчик А".
                Assert.Equal(("Котельная", "9"), (w.Tree.Nodes[0].Nodes[0].GetValue("Name"), w.Node("Счётчик В").GetValue("Code")));
                Assert.NotNull(w.Stored("Счётчик В"));

                w.Get<TextEdit>("realDeviceNameTextEdit").EditValue = "Счётчик 2";
                // Leaving the panel writes the edit without any focus change.
                w.Call("tableLayoutPanel1_Leave", EventArgs.Empty);
                Assert.NotNull(w.Stored("Счётчик 2"));
                Assert.NotNull(w.Node("Счётчик 2"));
            }
        }

        [Fact]
        public void ANewAddressTakesTheDeviceResourcesAlongAndTheEmptiedOldPointGoes()
        {
            // The ids are read inside the seed after CommitChanges, when the addresses have their
            // keys.
            int oldId = 0, newId = 0;
            using (var w = new Window(c =>
            {
                var oldA = new acc_PostAdress(c) { Name = "Старая" };
                var newA = new acc_PostAdress(c) { Name = "Новая" };
                var rd = Device(c, "Счётчик А"); rd.Post_Address = oldA;
                var contract = new contracts(c) { Name = "Договор 1" };
                var type = new acc_ResursType(c) { Name = "Вода" };
                // The accounting point sits at the old address, and the device's resource hangs on
                // it.
                var point = new acc_Point(c) { Name = "Точка", Id_Adress = oldA };
                var res = new acc_AP_Resurs(c) { Id_acc_Point = point, contract = contract, Id_ResursType = type };
                new acc_Devices(c) { Name = "ХВС", real_device = rd, Id_AP_Resurs = res };
                c.CommitChanges();
                oldId = oldA.Id_PostAdress; newId = newA.Id_PostAdress;
            }))
            {
                w.Focus("Счётчик А");
                // The address change asks one question, and "Yes" takes the resources along.
                using (var d = new Dialogs(DialogResult.Yes))
                {
                    w.Get<TreeListLookUpEdit>("realDeviceAddressTreeListLookUpEdit").EditValue = w.Obj<acc_PostAdress>(newId);
                    Assert.Single(d.Shown);
                }
                Assert.Equal("Новая", w.Node("Счётчик А").GetValue("Address"));
                var other = w.Other();
                var dev = new XPCollection<acc_Devices>(other).Single();
                // The resource keeps its contract and type but now hangs on a point at "Новая".
                Assert.Equal(("Новая", "Договор 1", "Вода"), (dev.Id_AP_Resurs.Id_acc_Point.Id_Adress.Name, dev.Id_AP_Resurs.contract.Name, dev.Id_AP_Resurs.Id_ResursType.Name));
                Assert.Equal("Новая", dev.real_device.Post_Address.Name);
                // The old address has no points left, and there is still exactly one resource, so
                // it was moved rather than copied.
                Assert.Empty(other.GetObjectByKey<acc_PostAdress>(oldId).acc_Points);
                Assert.Single(new XPCollection<acc_AP_Resurs>(other));
            }
        }

        [Fact]
        public void TheAddressAndDatesAreCopiedToChildrenAndTheAddressTakenFromTheParent()
        {
            int street = 0;
            using (var w = new Window(c =>
            {
                var a = new acc_PostAdress(c) { Name = "Мира" };
                var root = Device(c, "Счётчик А"); root.Post_Address = a; root.PRODUCT_DATE = new DateTime(2019, 1, 1); root.CHECK_DATE = new DateTime(2022, 2, 2);
                Device(c, "Канал 2", Device(c, "Канал 1", root));
                // "Счётчик Б" is another root device with no address, used for the
                // take-from-parent check.
                Device(c, "Канал 3", Device(c, "Счётчик Б"));
                c.CommitChanges();
                street = a.Id_PostAdress;
            }))
            {
                w.Focus("Счётчик А");
                // Each button copies the focused device's value to its descendants, down to the
                // grandchild "Канал 2".
                w.Button("setAddressToChildrenButton");
                w.Button("setProduceDateToChildrenButton");
                w.Button("setCheckDateToChildrenButton");
                foreach (var name in new[] { "Канал 1", "Канал 2" })
                {
                    var ch = w.Stored(name);
                    Assert.Equal(("Мира", new DateTime(2019, 1, 1), new DateTime(2022, 2, 2)), (ch.Post_Address?.Name, ch.PRODUCT_DATE.Value, ch.CHECK_DATE.Value));
                    // The Address column shows the parent's full address string.
                    Assert.Equal(w.Stored("Счётчик А").Post_Address.FullStringAddress, w.Node(name).GetValue("Address"));
                }

                // Obj loads "Счётчик Б" in the window's context, so its new address is set and
                // committed there and the window sees it.
                var b = w.Obj<acc_RealDevice>(w.Stored("Счётчик Б").Id_RealDevice);
                b.Post_Address = w.Obj<acc_PostAdress>(street);
                w.F.dbContext.CommitChanges();
                w.Focus("Канал 3");
                // "Канал 3" takes its parent's address, which is both stored and shown in the
                // address editor.
                w.Button("getAddressFromParentButton");
                Assert.Equal("Мира", w.Stored("Канал 3").Post_Address.Name);
                Assert.Equal("Мира", w.Get<TreeListLookUpEdit>("realDeviceAddressTreeListLookUpEdit").Text);
            }
        }

        [Fact]
        public void AParameterMultiplierIsSavedFromTheParametersTab()
        {
            using (var w = new Window(c =>
            {
                var dev = new devices(c) { DEVICE_NAME = "Меркурий", DEVICE_CLSID = "{5CF3B7C8-93A6-40FE-B6B7-257EA35E603B}" };
                var ad = new adapters(c) { ADAPTER_NAME = "Энергия", devices = dev };
                new adapter_parameters(c) { PARAMETER_NAME = "A+", PARAM_TYPE = 2, MUL_KOEFF = 1, ADAPTER = ad };
                Device(c, "Счётчик А").AssignWithDevice(dev);
            }))
            {
                // The user opens "База данных" and its adapter from the keyboard: Right expands, Down goes to the adapter.
                var view = w.Tree.Controls.OfType<TreeView>().Single();
                w.Focus("База данных");
                Helpers.FocusOn(view);
                // The last Right also expands the adapter, so its parameter node "A+" exists for
                // the check below.
                foreach (var k in new[] { Keys.Right, Keys.Down, Keys.Right }) Helpers.Key(view, k);
                Assert.Equal("Энергия", w.Tree.FocusedNode.GetValue("Name"));
                // Focusing the adapter node shows the parameters tab.
                Assert.True(w.Get<DevExpress.XtraTab.XtraTabPage>("tabParameters").PageVisible);
                var grid = w.Get<DataGridView>("dgvParameters");
                Assert.Equal("A+", grid.Rows[0].Cells[0].Value);

                // Setting the factor cell stores it at once, with no focus change.
                grid.Rows[0].Cells[2].Value = "0.25";
                Assert.Equal(0.25, w.Other().Query<adapter_parameters>().Single().MUL_KOEFF);
                // The expected Type text is built by concatenation, so 0.25 is formatted in the
                // current culture.
                Assert.Equal("Накопительные mul_k:" + 0.25, w.Node("A+").GetValue("Type"));

                // A factor cleared in its cell is not saved as 0.
                grid.CurrentCell = grid.Rows[0].Cells[2];
                // The cell is emptied through its editing control, as a user would do it.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "";
                grid.EndEdit();
                // The stored factor keeps its previous value, 0.25.
                Assert.Equal(0.25, w.Other().Query<adapter_parameters>().Single().MUL_KOEFF);
            }
        }

        [Fact]
        public void DeletingADeviceRemovesItWithItsChildrenAfterTheQuestion()
        {
            // Seeds two meters with one channel each, "Счётчик В" linked to two driver devices in
            // their own device groups, and two groups.
            using (var w = new Window(c => { Device(c, "Канал 1", Device(c, "Счётчик А")); Device(c, "Канал 2", Device(c, "Счётчик Б")); var v = Device(c, "Счётчик В"); foreach (var g in new[] { "Щит", "Подвал" }) v.AssignWithDevice(new adapters(c) { ADAPTER_NAME = "Канал", devices = new devices(c) { DEVICE_NAME = g, DEVICE_GROUP = new device_groups(c) { DGRP_NAME = g } } }.devices); new acc_groups(c) { Name = "Котельная" }; new acc_groups(c) { Name = "Склад" }; }))
            {
                w.Focus("Счётчик А");
                // Cancel at the question keeps the device.
                using (new Dialogs(DialogResult.Cancel)) w.Item("deleteRealBarButtonItem");
                Assert.NotNull(w.Stored("Счётчик А"));

                // One question, answered Yes, deletes "Счётчик А" together with its child "Канал
                // 1".
                using (var d = new Dialogs(DialogResult.Yes)) { w.Item("deleteRealBarButtonItem"); Assert.Single(d.Shown); }
                Assert.Equal(new[] { "Канал 2", "Счётчик Б", "Счётчик В" }, w.Other().qit_acc_RealDevice.Select(r => r.Name).OrderBy(n => n));
                Assert.Null(w.Node("Счётчик А"));

                // A device and its child selected by Ctrl+click between two groups are deleted together; the groups are skipped.
                Helpers.ClickNode(w.Tree, w.Node("Котельная"));
                Helpers.CtrlClickNode(w.Tree, w.Node("Счётчик Б"));
                Helpers.CtrlClickNode(w.Tree, w.Node("Канал 2"));
                Helpers.CtrlClickNode(w.Tree, w.Node("Склад"));
                using (new Dialogs(DialogResult.Yes)) w.Item("deleteRealBarButtonItem");
                // "Счётчик Б" and "Канал 2" are gone, no group was touched, and "Счётчик В"
                // remains.
                Assert.Equal(new[] { "Счётчик В" }, w.Other().qit_acc_RealDevice.Select(r => r.Name));

                // A device linked to two driver devices goes with "Yes"; the driver devices stay, told in a second message.
                w.Focus("Счётчик В");
                // Two messages are shown: the question and the one about the linked driver
                // devices.
                using (var d = new Dialogs(DialogResult.Yes)) { w.Item("deleteRealBarButtonItem"); Assert.Equal(2, d.Shown.Count); }
                // No real device is left, and both driver devices remain.
                Assert.Equal((0, 2), (w.Other().qit_acc_RealDevice.Count(), w.Other().Query<devices>().Count()));
            }
        }

        [Fact]
        public void CtrlShiftAltClickOnTheTreeShowsAndHidesTheDataTab()
        {
            using (var w = new Window())
            {
                var tab = w.Get<DevExpress.XtraTab.XtraTabPage>("tabData");
                // A plain click keeps the data tab hidden.
                w.Call("realDevicesTreeList_Click", EventArgs.Empty);
                Assert.False(tab.PageVisible);
                using (new Modifiers(Keys.Control | Keys.Shift | Keys.Alt))
                {
                    w.Call("realDevicesTreeList_Click", EventArgs.Empty);
                    Assert.True(tab.PageVisible);
                    // A second click with the keys held hides the tab again.
                    w.Call("realDevicesTreeList_Click", EventArgs.Empty);
                }
                Assert.False(tab.PageVisible);
            }
        }

        /// <summary>Holds modifier keys down in Mono's X11 keyboard state, which Control.ModifierKeys reads.</summary>
        internal sealed class Modifiers : IDisposable
        {
            /// <summary>
            /// Mono's key state table, indexed by virtual-key code, in which bit 0x80 marks a key
            /// as down.
            /// </summary>
            readonly byte[] state;
            /// <summary>
            /// The virtual-key codes this instance set, which Dispose clears again.
            /// </summary>
            readonly int[] keys;
            public Modifiers(Keys mods)
            {
                var swf = typeof(Control).Assembly;
                // The platform driver is held in a private static field of XplatUI, and its
                // Keyboard field holds the key state table.
                var driver = swf.GetType("System.Windows.Forms.XplatUI").GetField("driver", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var keyboard = driver.GetType().GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(driver);
                state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
                // Windows virtual-key codes: 0x11 is Control, 0x10 Shift and 0x12 Alt; only the
                // requested modifiers are kept.
                keys = new[] { (Keys.Control, 0x11), (Keys.Shift, 0x10), (Keys.Alt, 0x12) }.Where(k => mods.HasFlag(k.Item1)).Select(k => k.Item2).ToArray();
                // Setting the high bit marks the key as held down.
                foreach (var k in keys) state[k] |= 0x80;
            }
            /// <summary>
            /// Clears only the high bit and leaves the rest of each entry as it was.
            /// </summary>
            public void Dispose() { foreach (var k in keys) state[k] &= 0x7F; }
        }

        [Fact]
        public void GroupsAreAddedDeletedAndTakeDevicesByDragAndByMenu()
        {
            // Seeds two ungrouped meters and three nested groups: "Склад" inside "Котельная", and
            // "Полка" inside "Склад".
            using (var w = new Window(c => { Device(c, "Счётчик А"); Device(c, "Счётчик Б"); new acc_groups(c) { Name = "Полка", parent = new acc_groups(c) { Name = "Склад", parent = new acc_groups(c) { Name = "Котельная" } } }; }))
            {
                // A new group is created under the root and focused.
                w.Item("addSimpleGroupBarButtonItem");
                Assert.Equal("Новая группа", w.Tree.FocusedNode.GetValue("Name"));
                Assert.Equal(w.Tree.Nodes[0], w.Tree.FocusedNode.ParentNode);
                // Deleting the empty new group leaves the three seeded groups.
                w.Item("deleteGroupBarButtonItem");
                Assert.Equal(new[] { "Котельная", "Полка", "Склад" }, w.Other().qit_acc_groups.Select(g => g.Name).OrderBy(n => n));
                Assert.Null(w.Node("Новая группа"));

                // Drag "Счётчик А" onto the group.
                w.Tree.Refresh();
                var view = w.Tree.Controls.OfType<TreeView>().Single();
                // The drop target is the inner TreeView node whose Tag is the group's
                // TreeListNode.
                var target = Flatten(view.Nodes).Single(t => t.Tag == w.Node("Котельная"));
                var data = new DataObject();
                // The drag data carries the dragged TreeListNode, stored under its type.
                data.SetData(typeof(TreeListNode), w.Node("Счётчик А"));
                // The drop point is two pixels in from the target row's left edge and halfway
                // down, in screen coordinates as DragEventArgs expects.
                var at = view.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + target.Bounds.Height / 2));
                // OnDragDrop is protected, so it is called by reflection with a Move drag.
                typeof(TreeList).GetMethod("OnDragDrop", Any).Invoke(w.Tree, new object[] { new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move) });
                Assert.Equal("Котельная", w.Stored("Счётчик А").group.Name);
                Assert.Equal(w.Node("Котельная"), w.Node("Счётчик А").ParentNode);

                // "Move to..." from the node's menu: "Счётчик Б" into the group, then out of all groups.
                var menu = Menu(w, "Счётчик Б").Items.OfType<DXSubMenuItem>().Single(i => i.Caption == "Переместить в...");
                menu.Items.Single(i => i.Caption == "Котельная").PerformClick();
                Assert.Equal("Котельная", w.Stored("Счётчик Б").group.Name);
                // The device now has one submenu, whose "Вывести из групп" item takes it out of
                // every group.
                Menu(w, "Счётчик Б").Items.OfType<DXSubMenuItem>().Single().Items.Single(i => i.Caption == "Вывести из групп").PerformClick();
                Assert.Null(w.Stored("Счётчик Б").group);
                // Out of all groups, the device goes back under the root.
                Assert.Equal(w.Tree.Nodes[0], w.Node("Счётчик Б").ParentNode);

                // The group renamed in its node: the name is stored as it is typed; the editor opened again and left with Esc changes nothing.
                Helpers.DoubleClickNode(w.Tree, w.Node("Котельная"));
                Helpers.Key(Helpers.TypeKeys(w.F, "Цех"), Keys.Escape);
                Helpers.DoubleClickNode(w.Tree, w.Node("Котельная"));
                Helpers.Key(Helpers.Focused(w.F), Keys.Escape);
                // Escape closes the second editor, so no editor stays active.
                Assert.Null(w.Tree.ActiveEditor);
                // The top-level group, the one without a parent, is stored as "Цех".
                Assert.Equal("Цех", w.Other().qit_acc_groups.Single(g => g.parent == null).Name);

                // Deleting the group that holds "Счётчик А" and "Склад": both stay in the list.
                w.Focus("Котельная");
                using (new Dialogs(DialogResult.Yes)) w.Item("deleteGroupBarButtonItem");
                // The group's device and its subgroup "Склад" both move up to the root.
                Assert.Equal(w.Tree.Nodes[0], w.Node("Счётчик А").ParentNode);
                Assert.Equal(w.Tree.Nodes[0], w.Node("Склад").ParentNode);
                // A group without devices leaves its subgroups in the tree too.
                w.Focus("Склад");
                w.Item("deleteGroupBarButtonItem");
                Assert.Equal(w.Tree.Nodes[0], w.Node("Полка").ParentNode);
            }
        }

        [Fact]
        public void ALockedGroupIsAddedAndAMoveIntoItCanBeCancelled()
        {
            // A Lora instance lives for the whole test, around the window.
            using (new Lora())
            {
                using (var w = new Window(c => Device(c, "Счётчик А", group: new acc_groups(c) { Name = "Котельная" }, serial: "S-А")))
                {
                    // The added locked group is not placed under the root: its node has no parent.
                    w.Item("addLockedGroupBarButtonItem");
                    var locked = w.Other().qit_acc_groups.Single(g => g.locked);
                    Assert.Null(w.Node(locked.Name).ParentNode);

                    // The device's single submenu lists the locked group by its stored name.
                    Menu(w, "Счётчик А").Items.OfType<DXSubMenuItem>().Single().Items.Single(i => i.Caption == locked.Name).PerformClick();
                    Assert.Equal(locked.id, w.Stored("Счётчик А").group.id);
                    // Before the move is cancelled, the device shows under the locked group.
                    Assert.Equal(w.Node(locked.Name), w.Node("Счётчик А").ParentNode);

                    // The popup now offers "Отменить перемещение".
                    var cancel = Menu(w, "Счётчик А").Items.Single(i => i.Caption == "Отменить перемещение");
                    cancel.PerformClick();
                    Assert.False(w.Stored("Счётчик А").IsMoving);
                    // Cancelling takes the device back to its previous group and clears IsMoving.
                    Assert.Equal(w.Node("Котельная"), w.Node("Счётчик А").ParentNode);
                }
            }
        }

        /// <summary>A driver device with one adapter, its parameter "A+" (factor 1) and one stored value, behind a real device of type "Меркурий 230".</summary>
        internal static void Metered(dbPowerExtDataContext c)
        {
            var dev = new devices(c) { DEVICE_NAME = "Меркурий", DEVICE_CLSID = "{5CF3B7C8-93A6-40FE-B6B7-257EA35E603B}" };
            var ad = new adapters(c) { ADAPTER_NAME = "Энергия", devices = dev };
            var par = new adapter_parameters(c) { PARAMETER_NAME = "A+", PARAM_TYPE = 2, MUL_KOEFF = 1, ADAPTER = ad };
            var rec = new records(c) { ID_ADAPTER = ad };
            // One stored value of 1500 for the parameter, used by the data view and the multiplier
            // test.
            new data(c) { KeyIDs = new data.KeyIDsStruct { records = rec, adapter_parameters = par }, PARAM_VALUE = 1500, MEASURE_VALUE = 1500 };
            var rd = Device(c, "Счётчик А");
            // The type "Меркурий 230" is the one the multiplier utility picks.
            rd.DeviceType = new Devices_Type(c) { TYPE_NAME = "Меркурий 230" };
            rd.AssignWithDevice(dev);
        }

        [Fact]
        public void TheDataViewFollowsTheSelectedDeviceAndASecondClickClosesIt()
        {
            using (var w = new Window(Metered))
            {
                // The first click opens the data view.
                w.Item("bDataView");
                var view = Application.OpenForms.OfType<FDataView>().Single();
                // The view follows the focused device.
                w.Focus("Счётчик А");
                // The grid's DataSource is read as an FDataView.Row array.
                var rows = (FDataView.Row[])view.Controls.Find("gridData", true).OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource;
                Assert.Equal(("Энергия", "A+", 1500.0), (rows.Single().Adapter, rows.Single().Parameter, rows.Single().Measure));
                Assert.Equal("Данные: Счётчик А", view.Text);
                // A second click closes the view.
                w.Item("bDataView");
                Assert.Empty(Application.OpenForms.OfType<FDataView>());
            }
        }

        [Fact]
        public void TheMultiplierUtilitySetsTheFactorOfAParameterOfATypeAndRecomputesTheValues()
        {
            using (var w = new Window(Metered))
            {
                using (new Dialogs(f =>
                {
                    // Any other form is answered OK.
                    if (!(f is FUtilMulKoef)) return DialogResult.OK;
                    var type = f.Controls.Find("lookType", true).OfType<LookUpEdit>().Single();
                    type.EditValue = w.F.dbContext.Devices_Type.Single();
                    f.Controls.Find("comboParameter", true).OfType<ComboBoxEdit>().Single().EditValue = "A+";
                    f.Controls.Find("spinKoef", true).OfType<SpinEdit>().Single().EditValue = 0.001m;
                    // With recalculation on, the stored values are recomputed with the new factor.
                    f.Controls.Find("checkRecalc", true).OfType<CheckEdit>().Single().Checked = true;
                    Click(f.Controls.Find("bApply", true)[0]);
                    // After Apply the utility is closed with Cancel, so Apply alone has to store
                    // the changes.
                    return DialogResult.Cancel;
                }))
                    w.Item("mMulKoeff");
                var other = w.Other();
                Assert.Equal(0.001, other.Query<adapter_parameters>().Single().MUL_KOEFF);
                // 1500 times 0.001 gives 1.5, compared to nine places.
                Assert.Equal(1.5, other.Query<data>().Single().MEASURE_VALUE, 9);
            }
        }

        [Fact]
        public void TheAddressReportListsTheDevicesUnderTheirAddressesAndLeavesOutEmptyOnes()
        {
            using (var w = new Window(c =>
            {
                var town = new acc_PostAdress(c) { Name = "Город" };
                var street = new acc_PostAdress(c) { Name = "Мира", Parent_Id = town };
                // An address with no devices.
                new acc_PostAdress(c) { Name = "Пустая", Parent_Id = town };
                Device(c, "Счётчик А").Post_Address = street;
                // "Канал 1" is at the street, while its parent has no address.
                Device(c, "Канал 1", Device(c, "Счётчик Б")).Post_Address = street;
            }))
            {
                w.Item("mReportAddressToDevices");
                using (var report = Application.OpenForms.OfType<FStructAddressToDevices>().Single())
                {
                    var tree = report.Controls.Find("treeReport", true).OfType<TreeList>().Single();
                    var town = tree.Nodes.Single();
                    // "Город" counts 2, "Счётчик А" and "Канал 1" at "Мира", and "Пустая" is not
                    // listed.
                    Assert.Equal(("Город", 2), (town.GetValue("Name"), town.GetValue("Count")));
                    Assert.Equal(new[] { "Мира" }, Children(town));
                    Assert.Equal(new[] { "Канал 1", "Счётчик А" }, Children(town.Nodes[0]));
                }
            }
        }

        [Fact]
        public void AboutAsksTheUpdateAddressOnlyWhenOneIsSet()
        {
            // The variable's current value is kept and restored in finally.
            var old = Environment.GetEnvironmentVariable("OBLEDEX_UPDATE_URL");
            Environment.SetEnvironmentVariable("OBLEDEX_UPDATE_URL", null);
            try
            {
                // With no address set, the call returns false.
                Assert.False(AboutBox.GetUpdateVersion(out _, out _, out _));
                var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                // Binding a listener to port 0 gets a free port from the system; it is stopped at
                // once so HttpListener can take that port.
                port.Start(); var p = ((System.Net.IPEndPoint)port.LocalEndpoint).Port; port.Stop();
                using (var http = new System.Net.HttpListener())
                {
                    http.Prefixes.Add("http://127.0.0.1:" + p + "/");
                    http.Start();
                    // Serves one request with a JSON body holding a version, a date and a note,
                    // then closes the response.
                    http.BeginGetContext(r =>
                    {
                        var ctx = http.EndGetContext(r);
                        var body = System.Text.Encoding.UTF8.GetBytes("{\"version\":\"99.1\",\"date\":\"2030-01-02\",\"note\":\"Исправления\"}");
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }, null);
                    // The URL ends in /version, under the listener's prefix.
                    Environment.SetEnvironmentVariable("OBLEDEX_UPDATE_URL", "http://127.0.0.1:" + p + "/version");
                    try
                    {
                        Assert.True(AboutBox.GetUpdateVersion(out var date, out var ver, out var note));
                        // The three fields come back parsed, the date as a DateTime.
                        Assert.Equal(("99.1", new DateTime(2030, 1, 2), "Исправления"), (ver, date, note));
                    }
                    finally { Environment.SetEnvironmentVariable("OBLEDEX_UPDATE_URL", null); }
                }
                using (var w = new Window())
                using (var d = new Dialogs(DialogResult.OK))
                {
                    // With the address cleared again, the About item's message says no updates
                    // were found.
                    w.Item("barButtonItem4");
                    Assert.Contains("Обновлений не найдено.", d.Shown.Single());
                }
            }
            finally { Environment.SetEnvironmentVariable("OBLEDEX_UPDATE_URL", old); }
        }

        internal static TreeListNodeMenu Menu(Window w, string node)
        {
            // A node menu for the named node, as the tree would build it.
            var menu = new TreeListNodeMenu(w.Tree) { Node = w.Node(node) };
            // The popup handler fills the menu's items, which the tests then click.
            w.Call("realDevicesTreeList_PopupMenuShowing", new DevExpress.XtraTreeList.PopupMenuShowingEventArgs(menu, Point.Empty));
            return menu;
        }

        /// <summary>
        /// Lists all nodes in pre-order, each node before its children.
        /// </summary>
        static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
    }
}
