/*
 * Tests of the device tools reached from the main window's menus and device panel: renaming
 * devices back to their driver names, creating, listing, applying, renaming and deleting
 * templates, handing parent parameters to a child, viewing a device's structure and adding new
 * devices. Each test seeds a database, drives a form through its private fields and handlers,
 * often inside a Dialogs scope whose callback plays the modal dialog, and then reopens the
 * database through a separate context. That second read shows what was actually saved, not just
 * what the form's own context holds.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;
using Xunit;
using static ObleDex.Tests.DriverRegistry;
using static ObleDex.Tests.Helpers;
using static ObleDex.Tests.ImportDevicesFormTests;

namespace ObleDex.Tests
{
    /// <summary>The device tools of the main window's menus and device panel: names, templates, parameters of children, structure, new devices.</summary>
    public class DeviceToolsFormsTests
    {
        /// <summary>
        /// Renders a tree node and its descendants as text. Each line holds the first three
        /// columns' display texts joined by spaces, with empty cells dropped, and each level adds
        /// one space of indent. For example, a node showing "P1", "" and "1" becomes "P1 1", and
        /// its children start with one more space.
        /// </summary>
        static string Texts(TreeListNode n, string indent = "") =>
            indent + string.Join(" ", Enumerable.Range(0, 3).Select(i => n.GetDisplayText(i)).Where(s => s != "")) + "\n" + string.Concat(n.Nodes.Select(c => Texts(c, indent + " ")));

        /// <summary>A child device of the parent with one archive holding the parent's parameter (adapter, param), which is marked used in child.</summary>
        internal static acc_RealDevice ChildOn(dbPowerExtDataContext ctx, acc_RealDevice parent, Devices_Type type, int adapter, int param, string name = "Ввод")
        {
            // The child is attached to the parent through Parent. It gets one archive named "Вход"
            // whose single reference parameter points at the parent's parameter.
            var child = new acc_RealDevice(ctx) { Name = name, DeviceType = type, Parent = parent };
            var p = Param(parent, adapter, param);
            // Setting used_in_child on the parent's side is what the structure viewer later shows
            // as "(передан подчиненному)".
            p.used_in_child = true;
            // Not kept in a variable. It is created in ctx, so it is saved with that context's
            // next commit.
            new acc_ref_parameter(ctx) { ref_adapters = new acc_ref_adapters(ctx) { Name = "Вход", real_device = child }, adapter_parameters = p.adapter_parameters, logical_id = p.logical_id };
            return child;
        }

        [Fact]
        public void UpdateNamesListsRenamedDevicesAndRestoresTheDriverNames()
        {
            using (var w = new MainWindowTests.Window(ctx =>
            {
                var meter = Type(ctx, "Счётчик");
                var devs = Import(ctx, Device(ctx, "Счётчик 1", meter, null, 1), Device(ctx, "Счётчик 2", meter, null, 1), Device(ctx, "Счётчик 3", meter, null, 1));
                // Only two devices are renamed, so the third still matches its original name and
                // drops out of the "only different" list.
                devs[0].Name = "Подъезд 1"; devs[1].Name = "Подъезд 2";
            }))
            {
                // Focusing the "База данных" child node rather than the device itself still makes
                // Подъезд 2 the current device, as the name-editor check after the dialog shows.
                w.Tree.FocusedNode = w.Node("Подъезд 2").Nodes[0]; // its "База данных"
                int all = 0, left = 0; string[] listed = null, saved = null; string kept = null;
                using (new Dialogs(f =>
                {
                    var view = Field<GridView>(f, "devsGridView");
                    // The row count is read with the filter off and then on, so all is 3 and the
                    // filtered list holds the two renamed devices.
                    Field<CheckEdit>(f, "showOnlyDifferentCheckEdit").Checked = false;
                    all = view.RowCount;
                    Field<CheckEdit>(f, "showOnlyDifferentCheckEdit").Checked = true;
                    // Each entry pairs the current name with the original-name column, giving for
                    // example "Подъезд 2:Счётчик 2".
                    listed = Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "Name") + ":" + view.GetRowCellValue(i, Field<GridColumn>(f, "originalNameGridColumn"))).ToArray();
                    view.FocusedRowHandle = 1;
                    // Row 1 is Подъезд 2. Refreshing it must not write anything yet, so the name
                    // read through the other context is still "Подъезд 2".
                    Call(f, "refreshButtonEdit_ButtonClick", new ButtonPressedEventArgs(new EditorButton()));
                    kept = w.Other().qit_acc_RealDevice.Single(r => r.Name.EndsWith("2")).Name;
                    Field<SimpleButton>(f, "applyButton").PerformClick();
                    // After apply only one renamed device is left in the filtered view, which
                    // means the refreshed row was saved and dropped out.
                    left = view.RowCount;
                    // Refreshing all rows restores Счётчик 1 too. Turning the filter off then
                    // makes Счётчик 3 visible, so it can be given the new name Квартира 3.
                    Call(f, "refreshAllButtonEdit_ButtonClick", new ButtonPressedEventArgs(new EditorButton()));
                    Field<CheckEdit>(f, "showOnlyDifferentCheckEdit").Checked = false;
                    EditCell(view, Enumerable.Range(0, view.RowCount).Select(view.GetRow).OfType<acc_RealDevice>().Single(r => r.Name == "Счётчик 3"), Field<GridColumn>(f, "colDEVICE_NAME"), "Квартира 3");
                    Field<SimpleButton>(f, "okButton").PerformClick();
                    // The saved list follows the order of the saves: the single refresh, then the
                    // refresh-all, then the hand edit.
                    saved = ((UpdateRealDevicesNamesForm)f).SavedRealDevices.Select(r => r.Name).ToArray();
                    return f.DialogResult;
                }))
                    w.Item("updateRealDevsNamesBarButtonItem");
                Assert.Equal((3, 1, "Подъезд 2"), (all, left, kept));
                Assert.Equal(new[] { "Подъезд 1:Счётчик 1", "Подъезд 2:Счётчик 2" }, listed);
                Assert.Equal(new[] { "Счётчик 2", "Счётчик 1", "Квартира 3" }, saved);

                // The tree and the name editor (of the device current through its data node) show the restored and typed names, and a focus change keeps them.
                Assert.Equal("Счётчик 2", w.Get<TextEdit>("realDeviceNameTextEdit").Text);
                Assert.NotNull(w.Node("Счётчик 1"));
                // Moving focus to another device must not write the editor's stale text back. The
                // other context then holds exactly the three expected names.
                w.Focus("Квартира 3");
                Assert.Equal(new[] { "Квартира 3", "Счётчик 1", "Счётчик 2" }, w.Other().qit_acc_RealDevice.Select(r => r.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public void ATemplateChosenForAllListedDevicesIsAppliedToEachOnSave()
        {
            var db = NewDb(); var ctx = Open(db);
            var meter = Type(ctx, "Счётчик"); var channel = Type(ctx, "Канал");
            var devs = Import(ctx, Device(ctx, "Образец", meter, null, 2), Device(ctx, "Счётчик 2", meter, null, 2), Device(ctx, "Счётчик 3", meter, null, 2));
            // The child takes parameter 2 of archive 1 of the sample, so the template records that
            // link.
            var child = ChildOn(ctx, devs[0], channel, 1, 2);
            // Devices with resources are not listed, so only the two targets remain.
            new acc_Devices(ctx) { real_device = devs[0] }; new acc_Devices(ctx) { real_device = child };
            ctx.CommitChanges();
            // The template is built only after the commit, from the stored sample and its child.
            TemplateConfigurationLogic.CreateTemplate(ctx, devs[0], "Ввод на 1.2", false);

            int offered = -1;
            using (var f = new ApplyTemplatesToRealDevicesForm(ctx))
            {
                f.Show();
                var view = Field<GridView>(f, "devsGridView");
                // Both devices with a resource record, the sample and its child, are left out of
                // the grid.
                Assert.Equal(new[] { "Счётчик 2", "Счётчик 3" }, Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetRowCellValue(i, "Name")));
                // The dialog callback counts the templates offered and accepts. Exactly one
                // template exists, so offered must end as 1.
                using (new Dialogs(d => { offered = Field<GridView>(d, "templatesGridView").RowCount; return DialogResult.OK; }))
                    Call(f, "simpleButton1_Click");
                // Row 1 is checked to confirm the choice reached a row other than the focused one.
                // This is the "for all listed devices" part of the test.
                Assert.Equal("Ввод на 1.2", view.GetRowCellDisplayText(1, Field<GridColumn>(f, "configurationTemplateGridColumn")));
                // This handler saves the choices. The checks below read a fresh context, so they
                // see only what was committed.
                Call(f, "simpleButton2_Click");
            }
            Assert.Equal(1, offered);
            var check = Open(db);
            foreach (var rd in devs.Skip(1).Select(d => check.GetObjectByKey<acc_RealDevice>(d.Id_RealDevice)))
            {
                // The applied child is named by its type with a number, "Канал №1", not by the
                // sample child's name "Ввод". The parent parameter (1, 2) is marked as handed to a
                // child again on each target.
                Assert.Equal(("Канал №1", "Канал"), (rd.acc_RealDeviceCollection.Single().Name, rd.acc_RealDeviceCollection.Single().DeviceType.TYPE_NAME));
                Assert.True(Param(rd, 1, 2).used_in_child);
            }
        }

        [Fact]
        public void CheckedParentParametersAreHandedToTheFocusedChildAndSaved()
        {
            using (var w = new MainWindowTests.Window(ctx =>
                new acc_RealDevice(ctx) { Name = "Ввод", Parent = Import(ctx, Device(ctx, "Счётчик", Type(ctx, "Счётчик"), null, 2, 1)).Single() }))
            {
                string parentShown = null, childShown = null;
                w.Focus("Счётчик");
                using (new Dialogs(f =>
                {
                    var parents = Field<TreeList>(f, "parentTreeList");
                    var children = Field<TreeList>(f, "childrenTreeList");
                    parentShown = Texts(parents.Nodes[0]);
                    var archive1 = parents.Nodes[0].Nodes[0];
                    // Both parameters of the parent's first archive are checked. The second
                    // archive's parameter stays unchecked, so it must not be marked later.
                    archive1.Nodes[0].Checked = archive1.Nodes[1].Checked = true;
                    children.FocusedNode = children.Nodes[0];
                    // Copying into the focused child creates a "Новый архив" holding P1 and P2.
                    // The new archive has no logical number, so only names show in its texts.
                    Call(f, "copySelectedButton_Click");
                    childShown = Texts(children.Nodes[0]);
                    Field<SimpleButton>(f, "saveChangesButton").PerformClick();
                    return f.DialogResult;
                }))
                    w.Button("assignParamsToChildrenButton");
                Assert.Equal("Счётчик\n Канал 1 1\n  P1 1\n  P2 2\n Канал 2 2\n  P1 1\n", parentShown);
                Assert.Equal("Ввод\n Новый архив\n  P1\n  P2\n", childShown);
                // The child has no type: the parent's "База данных" loads its own archives.
                Assert.Equal(new[] { "Канал 1", "Канал 2" }, MainWindowTests.Children(w.Node("Счётчик").Nodes[0]));
                var arch = w.Stored("Ввод").acc_ref_adapterss.Single();
                Assert.Equal(new[] { 1, 2 }, arch.acc_ref_parameters.Select(p => p.logical_id).OrderBy(i => i));
                var same = w.Stored("Счётчик");
                // Only the two copied parameters become used_in_child. Parameter 1 of archive 2
                // stays false.
                Assert.Equal((true, true, false), (Param(same, 1, 1).used_in_child, Param(same, 1, 2).used_in_child, Param(same, 2, 1).used_in_child));
            }
        }

        [Fact]
        public void ATemplateNamedInItsDialogIsOfferedForItsTypeAndLevel()
        {
            using (var w = new MainWindowTests.Window(ctx =>
            {
                var meter = Type(ctx, "Счётчик"); var channel = Type(ctx, "Канал");
                var devs = Import(ctx, Device(ctx, "Образец", meter, null, 1), Device(ctx, "Другой", meter, null, 1));
                ChildOn(ctx, devs[0], channel, 1, 1);
                // A template for another device type, one at level 1 and a device with no type act
                // as decoys for the offer filters below.
                new template(ctx) { template_name = "Чужой", parent_device_type = channel };
                new template(ctx) { template_name = "Уровень 1", parent_device_type = meter, template_level = 1 };
                new acc_RealDevice(ctx) { Name = "Без типа" };
            }))
            {
                w.Focus("Образец");
                using (new Dialogs(f =>
                {
                    // Other dialogs may open during the save. Only the name form is played, and
                    // any other dialog is accepted as is.
                    if (!(f is EnterTemplateNameForm)) return DialogResult.OK;
                    // The name is typed with spaces around it but is stored as "Ввод", as the
                    // lookup by exact name below shows.
                    Field<TextEdit>(f, "nameTextEdit").Text = " Ввод ";
                    Field<SimpleButton>(f, "okButton").PerformClick();
                    return f.DialogResult;
                }))
                    w.Button("saveTemplateButton");
                Assert.Single(w.Other().Query<template>().Single(t => t.template_name == "Ввод").template_configurations);

                // Applied from the "База данных" node of a device without children: the new child goes under the device's new children node.
                string[] offered = null;
                // Applying from the data node of a device with no children must create its
                // "Подчиненные устройства" node and place the new child under it.
                w.Tree.FocusedNode = w.Node("Другой").Nodes[0];
                using (new Dialogs(f =>
                {
                    if (!(f is SelectTemplateForm)) return DialogResult.OK;
                    var v = Field<GridView>(f, "templatesGridView");
                    offered = Enumerable.Range(0, v.RowCount).Select(i => (string)v.GetRowCellValue(i, "template_name")).ToArray();
                    Field<SimpleButton>(f, "okButton").PerformClick();
                    return f.DialogResult;
                }))
                    w.Button("applyTemplateButton");
                // Only the new template is offered. "Чужой" belongs to another type, and the
                // level-1 template is not offered to this top-level device.
                Assert.Equal(new[] { "Ввод" }, offered);
                var other = w.Node("Другой");
                Assert.Equal(new[] { "База данных", "Подчиненные устройства" }, MainWindowTests.Children(other));
                Assert.Equal(new[] { w.Stored("Другой").acc_RealDeviceCollection.Single().Name }, MainWindowTests.Children(other.Nodes[1]));
                // The data node keeps only Другой's own archive; the applied child does not appear
                // there.
                Assert.Equal(new[] { "Канал 1" }, MainWindowTests.Children(other.Nodes[0]));

                // A device without a type is offered the templates without one (none here).
                w.Focus("Без типа");
                int? untyped = null;
                using (new Dialogs(f => { untyped = Field<GridView>(f, "templatesGridView").RowCount; return DialogResult.Cancel; }))
                    w.Button("applyTemplateButton");
                // The untyped device gets an empty list, because no template in the seed lacks a
                // type. Cancel leaves everything unchanged.
                Assert.Equal(0, untyped);
            }
        }

        [Fact]
        public void TheTemplatesDictionaryRenamesAndDeletesWithTheRecords()
        {
            var db = NewDb(); var ctx = Open(db);
            var meter = Type(ctx, "Счётчик"); var channel = Type(ctx, "Канал");
            var rd = Import(ctx, Device(ctx, "Образец", meter, null, 2)).Single();
            ChildOn(ctx, rd, channel, 1, 1);
            ctx.CommitChanges();
            TemplateConfigurationLogic.CreateTemplate(ctx, rd, "Первый", false);
            TemplateConfigurationLogic.CreateTemplate(ctx, rd, "Второй", false);

            using (var f = new EditTemplatesDictionaryForm(ctx))
            {
                f.Show();
                var view = Field<GridView>(f, "templatesGridView");
                // The records column counts template configurations, so here it reads "2" for the
                // first template.
                Assert.Equal("2", view.GetRowCellDisplayText(0, Field<GridColumn>(f, "recordsGridColumn")));
                var editor = OpenCell(view, view.GetRow(0), Field<GridColumn>(f, "nameGridColumn"));
                TypeInto(editor, " ");
                using (var d = new Dialogs(DialogResult.OK))
                {
                    // A blank name is refused. Exactly one message box appears, and the same
                    // editor stays active so the user can retype.
                    Key(editor.Controls[0], Keys.Enter); // an empty name is refused with its message, its editor kept open
                    Assert.Single(d.Shown);
                }
                Assert.Same(editor, view.ActiveEditor);
                TypeInto(editor, "Первый и единственный");
                Key(editor.Controls[0], Keys.Enter);
                view.FocusedRowHandle = 1;
                // Deleting asks for confirmation, which is answered Yes here.
                using (new Dialogs(DialogResult.Yes))
                    Call(f, "deleteButton_Click");
                Assert.Equal(1, view.RowCount);
            }
            var check = Open(db);
            Assert.Equal("Первый и единственный", check.Query<template>().Single().template_name);
            // Two configuration rows remain, as many as the kept template's records column showed.
            // The deleted template's records are gone with it.
            Assert.Equal(2, check.Query<template_configuration>().Count());
        }

        [Fact]
        public void TheStructureViewerShowsArchivesParametersAndChildrenAtEveryDepth()
        {
            var db = NewDb(); var ctx = Open(db);
            var meter = Type(ctx, "Счётчик"); var channel = Type(ctx, "Канал");
            var rd = Import(ctx, Device(ctx, "Счётчик", meter, null, 2)).Single();
            var child = ChildOn(ctx, rd, channel, 1, 2);
            new acc_RealDevice(ctx) { Name = "Датчик", Parent = child };
            ctx.CommitChanges();

            using (var f = new RealDeviceStructureViewer(ctx, rd))
            {
                f.Show();
                // P2 carries the "(передан подчиненному)" mark because the child uses it. The
                // child's archive "Вход" shows number 0. The typeless grandchild "Датчик" shows
                // only its name, since Texts drops empty cells.
                Assert.Equal("Счётчик Счётчик\n Канал 1 Архив 1\n  P1 Параметр 1\n  P2 Параметр (передан подчиненному) 2\n" +
                    " Ввод Канал\n  Вход Архив 0\n   P2 Параметр 2\n  Датчик\n", Texts(Field<TreeList>(f, "structureTreeList").Nodes.Single()));
            }
        }

        [Fact]
        public void ADeviceAndAChildDeviceAreAddedAndSaved()
        {
            var db = NewDb(); var ctx = Open(db);
            var meter = Type(ctx, "Счётчик"); var channel = Type(ctx, "Канал");
            ctx.CommitChanges();

            // Opens the add form modally for the given parent. The dialog callback fills name,
            // type, code and serial and presses OK, and the form is returned so its result can be
            // checked.
            AddNewRealDeviceForm Add(acc_RealDevice parent, string name, Devices_Type type, string code, string serial)
            {
                using (new Dialogs(f =>
                {
                    Field<TextEdit>(f, "nameTextEdit").Text = name;
                    Field<LookUpEdit>(f, "devTypeLookUpEdit").EditValue = type;
                    Field<TextEdit>(f, "codeTextEdit").Text = code;
                    Field<TextEdit>(f, "serialTextEdit").Text = serial;
                    Field<SimpleButton>(f, "okButton").PerformClick();
                    return f.DialogResult;
                }))
                {
                    var form = new AddNewRealDeviceForm(ctx, parent);
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    return form;
                }
            }
            // The code has surrounding spaces and the serial is empty, to test how they are
            // stored.
            var top = Add(null, "Щит 1", meter, " 17 ", "");
            Assert.Equal("Щит 1", top.RealDeviceName);
            var sub = Add(top.NewDevice, "Ввод 1", channel, "", "SN-5");

            var check = Open(db);
            var saved = check.GetObjectByKey<acc_RealDevice>(top.NewDevice.Id_RealDevice);
            // The code is saved trimmed as "17", and the empty serial is saved as null. A
            // top-level device has no parent.
            Assert.Equal(("Щит 1", "Счётчик", "17", null, null), (saved.Name, saved.DeviceType.TYPE_NAME, saved.code, saved.SERIAL_NUM, saved.Parent));
            var savedChild = saved.acc_RealDeviceCollection.Single();
            // The child is stored under the first device with Level 1, an empty code saved as null
            // and the serial kept as typed.
            Assert.Equal((sub.NewDevice.Id_RealDevice, "Ввод 1", "Канал", null, "SN-5", 1), (savedChild.Id_RealDevice, savedChild.Name, savedChild.DeviceType.TYPE_NAME, savedChild.code, savedChild.SERIAL_NUM, savedChild.Level));
        }
    }
}
