/*
 * Drives the import dialog through its private controls and handlers, opened either directly over
 * a test context or from the main window's menu. Each test then checks both the tree the form
 * shows and what a second context reads from the same database. UserCheck, SetAll and StartImport
 * act for the user's clicks, filling grid dialogs or answering the follow-up question while a
 * handler runs. Tests pass the mode as radioGroup1's index: 0 copies whole devices, 1 adds
 * archives as typed children, 2 adds archives to a picked device, and 3 adds them as typed
 * children of a picked device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;
using Xunit;
using static ObleDex.Tests.DriverRegistry;
using static ObleDex.Tests.Helpers;
using Form = System.Windows.Forms.Form;

namespace ObleDex.Tests
{
    /// <summary>ImportDevicesForm as Main3.ImportsAndGroupMoves.cs opens it: the tree of driver devices, checking, the types and templates dialogs, the import.</summary>
    public class ImportDevicesFormTests
    {
        /// <summary>A click on a node's check box: BeforeCheckNode may refuse it, AfterCheckNode follows.</summary>
        internal static bool UserCheck(TreeList tree, TreeListNode node, bool check = true)
        {
            // The last argument true runs the step that may refuse the click; only when that step
            // returns true is the method invoked again with false, so the check takes effect.
            var m = typeof(TreeList).GetMethod("UserCheck", BindingFlags.NonPublic | BindingFlags.Instance);
            if (!(bool)m.Invoke(tree, new object[] { node, check, true })) return false;
            m.Invoke(tree, new object[] { node, check, false });
            return true;
        }

        internal static ImportDevicesForm Open(dbPowerExtDataContext ctx, int mode)
        {
            // The form is shown before the mode is set, so radioGroup1 changes on a form that has
            // already loaded.
            var f = new ImportDevicesForm(ctx);
            f.Show();
            Field<RadioGroup>(f, "radioGroup1").SelectedIndex = mode;
            return f;
        }

        internal static TreeList Tree(ImportDevicesForm f) => Field<TreeList>(f, "treeList1");
        /// <summary>
        /// Searches nodes at any depth by their first column; Single throws when no node or several
        /// carry the name, so device names in a test must differ.
        /// </summary>
        internal static TreeListNode Node(ImportDevicesForm f, string name) => Tree(f).AllNodes().Single(n => (string)n.GetValue(0) == name);
        /// <summary>
        /// Lists top-level nodes and their direct children, adding + where the third column holds
        /// true; null or non-bool cells count as unmarked. For example, an unmarked А and a marked
        /// Б with its adapter marked give "А: Канал 1,Канал 2; Б+: Канал 1+".
        /// </summary>
        internal static string Shown(ImportDevicesForm f) =>
            string.Join("; ", Tree(f).Nodes.Select(n => n.GetValue(0) + (true.Equals(n.GetValue(2)) ? "+" : "") + ": " + string.Join(",", n.Nodes.Select(a => a.GetValue(0) + (true.Equals(a.GetValue(2)) ? "+" : "")))));

        /// <summary>Opens one of the form's grid dialogs, sets the value column of every row and confirms it.</summary>
        internal static void SetAll(ImportDevicesForm f, string button, string view, string column, object value)
        {
            // Each dialog the named handler opens is passed to the overload below, which fills and
            // confirms it.
            using (new Dialogs(d => SetAll(d, view, column, value)))
                Call(f, button);
        }

        static DialogResult SetAll(Form d, string view, string column, object value)
        {
            var v = Field<GridView>(d, view);
            for (int i = 0; i < v.RowCount; i++) v.SetRowCellValue(i, Field<GridColumn>(d, column), value);
            Field<SimpleButton>(d, "okButton").PerformClick();
            // The result that okButton set is handed back to Dialogs as this dialog's answer.
            return d.DialogResult;
        }

        /// <summary>Starts the import and answers the question whether to continue.</summary>
        internal static List<string> StartImport(ImportDevicesForm f, DialogResult again)
        {
            // Every question shown during the click gets again as its answer; d.Shown records
            // them, so callers can count what was asked.
            using (var d = new Dialogs(again))
            {
                Call(f, "startImportButton_Click");
                return d.Shown;
            }
        }

        [Fact]
        public void FullCopyShowsUnloadedDevicesImportsTheCheckedOneAndAppliesItsTemplate()
        {
            // Б is imported and given a child Ввод sharing its one parameter, which is marked
            // used_in_child; the template С вводом is made from Б, while А stays unimported.
            var db = NewDb(); var ctx = Helpers.Open(db);
            var meter = Type(ctx, "Счётчик"); var channel = Type(ctx, "Канал");
            var src = Import(ctx, Device(ctx, "Б", meter, null, 1)).Single();
            var child = new acc_RealDevice(ctx) { Name = "Ввод", DeviceType = channel, Parent = src };
            Param(src, 1, 1).used_in_child = true;
            new acc_ref_parameter(ctx) { ref_adapters = new acc_ref_adapters(ctx) { Name = "Вход", real_device = child }, adapter_parameters = Param(src, 1, 1).adapter_parameters };
            Device(ctx, "А", meter, null, 2, 1);
            ctx.CommitChanges();
            TemplateConfigurationLogic.CreateTemplate(ctx, src, "С вводом", false);

            using (var f = Open(ctx, 0))
            {
                // At first only unimported devices appear; showAll adds Б marked as imported,
                // whose check is refused, while А's check is accepted and reaches every adapter.
                Assert.Equal("А: Канал 1,Канал 2", Shown(f));
                Field<CheckEdit>(f, "showAllCheckEdit").Checked = true;
                Assert.Equal("А: Канал 1,Канал 2; Б+: Канал 1+", Shown(f));
                Assert.False(UserCheck(Tree(f), Node(f, "Б")));
                Assert.True(UserCheck(Tree(f), Node(f, "А")));
                Assert.All(Node(f, "А").Nodes, n => Assert.True(n.Checked));
                SetAll(f, "setConfigurationTemplatesForDevicesButton_Click", "devicesGridView", "templateGridColumn", ctx.Query<template>().Single());

                // A Yes answer to the single question keeps the form open with DialogResult None
                // and refreshes the tree with А marked.
                var asked = StartImport(f, DialogResult.Yes);
                Assert.Single(asked);
                Assert.Equal(DialogResult.None, f.DialogResult);
                Assert.Equal("А+: Канал 1+,Канал 2+; Б+: Канал 1+", Shown(f));
                // A fresh context reads the stored device, to which the template has given the
                // child Канал №1.
                var rd = Helpers.Open(db).GetObjectByKey<acc_RealDevice>(f.AddedRealDevs.Single().Id_RealDevice);
                Assert.Equal(("А", 2, "Канал №1"), (rd.Name, rd.acc_ref_adapterss.Count, rd.acc_RealDeviceCollection.Single().Name));
            }
        }

        [Fact]
        public void ImportWithArchivesAsChildrenTakesTheTypesSetInItsDialog()
        {
            var db = NewDb(); var ctx = Helpers.Open(db);
            var hub = Type(ctx, "Концентратор"); var channel = Type(ctx, "Канал");
            Device(ctx, "УСПД", hub, null, 2, 1);
            ctx.CommitChanges();

            using (var f = Open(ctx, 1))
            {
                // In mode 1 the types button is enabled. A No answer closes the form with OK, and
                // the root gets one child of type Канал per adapter.
                Assert.True(Field<SimpleButton>(f, "setDeviceTypesForAdaptersButton").Enabled);
                UserCheck(Tree(f), Node(f, "УСПД"));
                SetAll(f, "setDeviceTypesForAdaptersButton_Click", "adaptersGridView", "devTypeGridColumn", channel);
                StartImport(f, DialogResult.No);
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            var parent = Helpers.Open(db).qit_acc_RealDevice.Single(r => r.Parent == null);
            Assert.Equal(new[] { "Канал 1:Канал", "Канал 2:Канал" }, parent.acc_RealDeviceCollection.Select(c => c.Name + ":" + c.DeviceType.TYPE_NAME).OrderBy(n => n));
        }

        /// <summary>
        /// Opens the import from the main window's menu: the dialog, set to the mode, is handed to import once it is shown;
        /// answer gets the dialogs that import opens.
        /// </summary>
        static void ImportFromMenu(MainWindowTests.Window w, int mode, Action<ImportDevicesForm> import, Func<Form, DialogResult> answer)
        {
            using (new Dialogs(d =>
            {
                // The import form gets its mode, and import is queued to run from its message loop
                // after this handler returns. Returning None leaves the form open for import to
                // close.
                if (!(d is ImportDevicesForm f)) return answer(d);
                Field<RadioGroup>(f, "radioGroup1").SelectedIndex = mode;
                f.BeginInvoke(import, f);
                return DialogResult.None;
            }))
                w.Item("importDevicesBarButtonItem");
        }

        [Fact]
        public void CheckedArchivesAreAddedToThePickedDevice()
        {
            int id = 0;
            using (var w = new MainWindowTests.Window(ctx =>
            {
                var meter = Type(ctx, "Счётчик");
                id = Import(ctx, Device(ctx, "А", meter, null, 1)).Single().Id_RealDevice;
                Device(ctx, "Б", meter, null, 1, 2);
            }))
            {
                string shown = null; int[] updated = null;
                // Only Б's second adapter is added to А; every question is answered Yes, so the
                // form stays open until cancelButton closes it.
                ImportFromMenu(w, 2, f =>
                {
                    Pick(Field<SearchLookUpEdit>(f, "parentRealDeviceSearchLookUpEdit"), "А");
                    UserCheck(Tree(f), Node(f, "Б").Nodes[1]);
                    Field<SimpleButton>(f, "startImportButton").PerformClick();
                    shown = Shown(f);
                    updated = f.UpdatedRealDevs.Select(r => r.Id_RealDevice).ToArray();
                    Field<SimpleButton>(f, "cancelButton").PerformClick();
                }, d => DialogResult.Yes);
                Assert.Equal("Б: Канал 1,Канал 2+", shown);
                Assert.Equal(new[] { id }, updated);
                // The device had no children: its tree node gets the new archive and no children node.
                Assert.Equal(new[] { "База данных" }, MainWindowTests.Children(w.Node("А")));
                Assert.Contains("Канал 2", MainWindowTests.Children(w.Node("А").Nodes[0]));
                // The new adapter keeps logical id 2, which is free on А, and brings its two
                // parameters.
                var same = w.Other().GetObjectByKey<acc_RealDevice>(id);
                Assert.Equal(new[] { "Канал 1:1", "Канал 2:2" }, same.acc_ref_adapterss.OrderBy(a => a.logical_id).Select(a => a.Name + ":" + a.acc_ref_parameters.Count));
            }
        }

        [Fact]
        public void CheckedArchivesBecomeTypedChildrenOfThePickedDevice()
        {
            int id = 0;
            using (var w = new MainWindowTests.Window(ctx =>
            {
                var hub = Type(ctx, "Концентратор"); Type(ctx, "Канал");
                id = Import(ctx, Device(ctx, "А", hub, null, 1)).Single().Id_RealDevice;
                Device(ctx, "Б", hub, null, 3);
                Device(ctx, "В", hub, null, 2);
            }))
            {
                int added = 0;
                // Checks a whole device in mode 3 under А and gives every adapter the type Канал.
                // Any other dialog is answered No, which closes the form; added counts the devices
                // created.
                void ImportChildren(string device) => ImportFromMenu(w, 3, f =>
                {
                    Pick(Field<SearchLookUpEdit>(f, "parentRealDeviceSearchLookUpEdit"), "А");
                    UserCheck(Tree(f), Node(f, device));
                    Field<SimpleButton>(f, "setDeviceTypesForAdaptersButton").PerformClick();
                    Field<SimpleButton>(f, "startImportButton").PerformClick();
                    added = f.AddedRealDevs.Count;
                }, d => d is SetDeviceTypesForImportedAdaptersForm ? SetAll(d, "adaptersGridView", "devTypeGridColumn", w.F.dbContext.Devices_Type.Single(t => t.TYPE_NAME == "Канал")) : DialogResult.No);
                ImportChildren("Б");
                Assert.Equal(1, added);
                // The new child stands once, under the device's children node.
                Assert.Single(w.Tree.Nodes);
                Assert.Equal(new[] { "Канал 1" }, MainWindowTests.Children(w.Node("А").Nodes[1]));
                var child = w.Other().GetObjectByKey<acc_RealDevice>(id).acc_RealDeviceCollection.Single();
                Assert.Equal(("Канал 1", "Канал", 3), (child.Name, child.DeviceType.TYPE_NAME, child.acc_ref_adapterss.Single().acc_ref_parameters.Count));

                // An archive of the same name goes to that child again; with a resource, the child's parameters are linked to it.
                new acc_Devices(w.F.dbContext) { Name = "ХВС", real_device = (acc_RealDevice)w.Node("А").Nodes[1].Nodes[0].Tag };
                w.F.dbContext.CommitChanges();
                // В's adapter is also named Канал 1, so no device is added, and a second context
                // expects three parameter rows in the resource ХВС.
                ImportChildren("В");
                Assert.Equal(0, added);
                Assert.Equal(3, w.Other().Query<acc_Devices_Parameters>().Count(p => p.acc_devices.Name == "ХВС"));
            }
        }
    }
}
