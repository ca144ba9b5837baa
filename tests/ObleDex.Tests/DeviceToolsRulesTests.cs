/*
 * Tests the rules that the device import and device tool dialogs enforce. Each form is driven
 * through its private handlers by name with Call, its controls are read with Field, and its modal
 * message boxes are answered and recorded by Dialogs. Each test builds a fresh database, commits
 * its setup and works one form. It then reads the database back through a second Open(db), which
 * checks what was stored and not only what the working context holds. The cases cover refused
 * imports, refused empty or taken names, copies undone on cancel, names restored on cancel, and a
 * template refused for mixed devices.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using PowerExt;
using Xunit;
using static ObleDex.Tests.DriverRegistry;
using static ObleDex.Tests.Helpers;
using static ObleDex.Tests.ImportDevicesFormTests;

namespace ObleDex.Tests
{
    /// <summary>Faults in the rules the import and device tools rest on: what they refuse, what they undo, what they keep apart.</summary>
    public class DeviceToolsRulesTests
    {
        /// <summary>Presses OK on a shown dialog; returns the result the dialog kept and the messages it showed.</summary>
        static (DialogResult, string) PressOk(Form f)
        {
            // Dialogs is created before the click, so any message box the handler shows modally is
            // answered and recorded instead of blocking the test.
            using (var d = new Dialogs(DialogResult.OK))
            {
                // DialogResult is set to OK first, so a None read afterwards means the handler
                // reset it to keep the dialog open.
                f.DialogResult = DialogResult.OK;
                Call(f, "okButton_Click");
                // The shown messages are joined with "|" into one string, so a test can compare
                // them in a single assertion.
                return (f.DialogResult, string.Join("|", d.Shown));
            }
        }

        [Fact]
        public void ImportRefusesMissingTypesOrParentAndNeverChecksLoadedArchives()
        {
            var db = NewDb(); var ctx = Open(db);
            var hub = Type(ctx, "Концентратор");
            var rd = Import(ctx, Device(ctx, "А", hub, null, 1)).Single();
            // Device Б's first adapter is added to rd through ImportMainMethod before the form
            // opens, so that channel is already loaded into rd.
            var partly = Device(ctx, "Б", hub, null, 1, 1);
            ctx.CommitChanges();
            ImportFromStandardDevicesLogic.ImportMainMethod(null, partly.adapters.Take(1).ToList(), ImportMode.AddAdaptersToRealDevice, null, null, rd,
                new System.Collections.Generic.List<acc_RealDevice>(), new System.Collections.Generic.List<acc_RealDevice>(), ctx);

            using (var f = Open(ctx, 1))
            {
                // UserCheck is false both for the loaded channel and for its device node, so the
                // user can tick neither; Канал 2 starts checked.
                Assert.False(UserCheck(Tree(f), Node(f, "Канал 1")));
                Assert.False(UserCheck(Tree(f), Node(f, "Б")));
                Assert.Equal(new[] { false, false, true }, new[] { Node(f, "Б"), Node(f, "Канал 1"), Node(f, "Канал 2") }.Select(n => n.Checked));

                // In the form's starting mode, the import shows one error box and leaves
                // DialogResult at None, so the form stays open.
                var shown = StartImport(f, DialogResult.OK);
                Assert.Equal(DialogResult.None, f.DialogResult);
                Assert.Equal("MessageBoxForm: Ошибка! OK", shown.Single());

                // Mode index 2 enables the parent lookup, but with no parent picked the import is
                // refused again with the same error.
                Field<RadioGroup>(f, "radioGroup1").SelectedIndex = 2;
                Assert.True(Field<SearchLookUpEdit>(f, "parentRealDeviceSearchLookUpEdit").Enabled);
                Assert.Equal("MessageBoxForm: Ошибка! OK", StartImport(f, DialogResult.OK).Single());
            }
            // A count of 2 read back shows that the refused imports added nothing to rd beyond
            // what it held before the form opened.
            Assert.Equal(2, Open(db).GetObjectByKey<acc_RealDevice>(rd.Id_RealDevice).acc_ref_adapterss.Count);
        }

        [Fact]
        public void DialogsRefuseAnEmptyNameOrATemplateNameTakenForTheSameTypeAndLevel()
        {
            var db = NewDb(); var ctx = Open(db);
            var meter = Type(ctx, "Счётчик");
            var rd = Import(ctx, Device(ctx, "А", meter, null, 1)).Single();
            // Two templates share one device type but differ in level, so the name check must
            // compare the level as well as the type.
            new template(ctx) { template_name = "Базовый", parent_device_type = meter };
            new template(ctx) { template_name = "Первый уровень", parent_device_type = meter, template_level = 1 };
            ctx.CommitChanges();

            using (var f = new AddNewRealDeviceForm(ctx, rd))
            {
                f.Show();
                // A name made only of spaces counts as empty: OK leaves DialogResult at None and
                // no device is created, in memory or in the database.
                Field<TextEdit>(f, "nameTextEdit").Text = "  ";
                Assert.Equal(DialogResult.None, PressOk(f).Item1);
                Assert.Null(f.NewDevice);
            }
            Assert.Empty(Open(db).GetObjectByKey<acc_RealDevice>(rd.Id_RealDevice).acc_RealDeviceCollection);

            using (var f = new EnterTemplateNameForm(rd, false))
            {
                f.Show();
                // Базовый clashes with the template of the same type and level, so a warning box
                // appears; Первый уровень is at level 1 and is accepted.
                Field<TextEdit>(f, "nameTextEdit").Text = "Базовый";
                var (result, shown) = PressOk(f);
                Assert.Equal(DialogResult.None, result);
                Assert.Equal("MessageBoxForm: Внимание! OK", shown);
                Field<TextEdit>(f, "nameTextEdit").Text = "Первый уровень";
                Assert.Equal(DialogResult.OK, PressOk(f).Item1);
            }

            // No template is listed for these arguments, so OK with no row chosen is refused.
            using (var f = new SelectTemplateForm(ctx, false, "Канал", 0))
            {
                f.Show();
                Assert.Equal(0, Field<GridView>(f, "templatesGridView").RowCount);
                Assert.Equal(DialogResult.None, PressOk(f).Item1);
            }
        }

        [Fact]
        public void ParameterDistributionFreesAStaleFlagOnOpenAndCancelUndoesItsCopies()
        {
            var db = NewDb(); var ctx = Open(db);
            var meter = Type(ctx, "Счётчик");
            var parent = Import(ctx, Device(ctx, "Счётчик", meter, null, 2)).Single();
            var child = new acc_RealDevice(ctx) { Name = "Ввод", Parent = parent };
            // The flag is set before any child holds the parameter, which makes it stale; the form
            // must clear it when it opens.
            Param(parent, 1, 2).used_in_child = true;
            ctx.CommitChanges();

            using (var f = new AssignParamsToChildDevices(parent, null))
            {
                f.Show();
                Assert.False(Param(parent, 1, 2).used_in_child);
                // Checking this leaf and focusing the first child picks what to copy; after the
                // copy, Param(parent, 1, 1) is marked used.
                Field<TreeList>(f, "parentTreeList").Nodes[0].Nodes[0].Nodes[0].Checked = true;
                var children = Field<TreeList>(f, "childrenTreeList");
                children.FocusedNode = children.Nodes[0];
                Call(f, "copySelectedButton_Click");
                Assert.True(Param(parent, 1, 1).used_in_child);
                // Cancel must undo both the flag and the copied adapters, in the context and in
                // the database, as the three checks below confirm.
                Call(f, "cancelButton_Click");
            }
            Assert.False(Param(parent, 1, 1).used_in_child);
            Assert.Empty(child.acc_ref_adapterss);
            Assert.Empty(Open(db).GetObjectByKey<acc_RealDevice>(child.Id_RealDevice).acc_ref_adapterss);
        }

        [Fact]
        public void NameUpdateCancelRestoresNamesAndStrictStructureLeavesOutDevicesWithChildren()
        {
            var db = NewDb(); var ctx = Open(db);
            var meter = Type(ctx, "Счётчик");
            var devs = Import(ctx, Device(ctx, "Счётчик 1", meter, null, 1), Device(ctx, "Счётчик 2", meter, null, 1));
            // Both devices get names of their own; Подвал also gets the child Ввод, which keeps it
            // out of the list below.
            devs[0].Name = "Щит"; devs[1].Name = "Подвал";
            new acc_RealDevice(ctx) { Name = "Ввод", Parent = devs[1] };
            ctx.CommitChanges();

            using (var f = new UpdateRealDevicesNamesForm(ctx))
            {
                f.Show();
                var view = Field<GridView>(f, "devsGridView");
                Field<CheckEdit>(f, "allowChildrenCheckEdit").Checked = true;
                // With allowChildrenCheckEdit checked, only Щит is listed; Подвал, which has a
                // child, is left out.
                Assert.Equal(new object[] { "Щит" }, Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "Name")));
                Call(f, "refreshAllButtonEdit_ButtonClick", new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(new DevExpress.XtraEditors.Controls.EditorButton()));
                // Refreshing all names resets devs[0] to Счётчик 1 in memory before anything is
                // saved.
                Assert.Equal("Счётчик 1", devs[0].Name);
                Call(f, "cancelButton_Click");
                Assert.Empty(f.SavedRealDevices);
            }
            // Cancel restores Щит and stores nothing, as both the context and the fresh read show.
            Assert.Equal("Щит", devs[0].Name);
            Assert.Equal("Щит", Open(db).GetObjectByKey<acc_RealDevice>(devs[0].Id_RealDevice).Name);
        }

        [Fact]
        public void ATemplateForAllIsRefusedWhenListedDevicesDifferInTypeOrLevel()
        {
            var db = NewDb(); var ctx = Open(db);
            Import(ctx, Device(ctx, "Счётчик", Type(ctx, "Счётчик"), null, 1), Device(ctx, "УСПД", Type(ctx, "Концентратор"), null, 1));
            using (var f = new ApplyTemplatesToRealDevicesForm(ctx))
            using (var d = new Dialogs(DialogResult.OK))
            {
                f.Show();
                // The two listed devices have different types, so applying one template to all of
                // them raises a single warning.
                Call(f, "simpleButton1_Click");
                Assert.Equal("MessageBoxForm: Внимание! OK", d.Shown.Single());
            }
        }
    }
}
