/*
 * Drives the address editor over a database from NewDb, then reads it back through a second
 * context, so each test proves a change was committed and not only shown in the tree. Editor seeds
 * a city with two streets and two houses on one of them, submits it, opens the form and takes its
 * tree. Tests press buttons, menu items, keys and a drop, reaching private members by reflection.
 * The last three tests call the address search helpers and the device filter operation directly,
 * with no form.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The address editor (FStreetsNew, as the main window's address menu opens it) and its tree filters.</summary>
    public class AddressEditorTests
    {
        /// <summary>
        /// Creates an address row in ctx with isPrint set; nothing is stored until the context's
        /// SubmitChanges.
        /// </summary>
        static acc_PostAdress Adr(dbPowerExtDataContext ctx, string name, acc_PostAdress parent = null, acc_LevelType level = null) =>
            new acc_PostAdress(ctx) { Name = name, Parent_Id = parent, LevelType_Id = level, isPrint = true };
        /// <summary>
        /// QueryInTransaction also finds rows added to ctx but not yet submitted, which the seed
        /// callbacks rely on; Single throws when no address or more than one has the name.
        /// </summary>
        static acc_PostAdress Find(dbPowerExtDataContext ctx, string name) => ctx.QueryInTransaction<acc_PostAdress>().Single(a => a.Name == name);

        // A city with two streets and houses; the editor opened over it, shown, with its tree.
        sealed class Editor : IDisposable
        {
            public readonly string Db = NewDb();
            public readonly dbPowerExtDataContext Ctx;
            public readonly FStreetsNew Form;
            public readonly TreeList Tree;
            public readonly acc_LevelType House;
            /// <summary>
            /// seed runs after the base addresses exist, so it can Find them, and before the one
            /// SubmitChanges, so its rows are committed with them.
            /// </summary>
            public Editor(Action<dbPowerExtDataContext> seed = null)
            {
                Ctx = Open(Db);
                var city = Adr(Ctx, "Москва", null, new acc_LevelType(Ctx) { Name = "Город", Socr = "г." });
                var street = new acc_LevelType(Ctx) { Name = "Улица", Socr = "ул." };
                House = new acc_LevelType(Ctx) { Name = "Дом", Socr = "д." };
                var lenina = Adr(Ctx, "Ленина", city, street);
                Adr(Ctx, "5", lenina, House); Adr(Ctx, "7", lenina, House);
                Adr(Ctx, "Мира", city, street);
                seed?.Invoke(Ctx);
                Ctx.SubmitChanges();
                // Everything is committed before the form is built, so the form's first load and
                // every Other() context see the same rows.
                Form = new FStreetsNew(Ctx);
                Form.Show();
                Application.DoEvents();
                Tree = Field<TreeList>(Form, "treeAddresses");
            }
            /// <summary>
            /// Matches the Name column over every node; Single throws when a name is shown by no
            /// node or by several.
            /// </summary>
            public TreeListNode Node(string name) => Tree.AllNodes().Single(n => (string)n.GetValue("Name") == name);
            public void Click(string button) { Field<SimpleButton>(Form, button).PerformClick(); Application.DoEvents(); }
            /// <summary>
            /// Builds the popup menu the tree would show for the node, lets the form's private
            /// handler fill it, then clicks the item with the given caption; Single throws if the
            /// handler offered no such item.
            /// </summary>
            public void Menu(string name, string caption)
            {
                var menu = new TreeListNodeMenu(Tree) { Node = Node(name) };
                Form.GetType().GetMethod("treeAddresses_PopupMenuShowing", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Form, new object[] { Tree, new PopupMenuShowingEventArgs(menu, default) });
                menu.Items.Single(i => i.Caption == caption).PerformClick();
                Application.DoEvents();
            }
            /// <summary>
            /// A separate context on the same database, so assertions through it tell a saved
            /// change from one held only in the editor's context.
            /// </summary>
            public dbPowerExtDataContext Other() => Open(Db);
            public void Dispose() => Form.Dispose();
        }

        [Fact]
        public void AddSiblingAndChildThenRenameAreCommitted()
        {
            using (var ed = new Editor())
            {
                // bAddAddress adds a sibling of the focused node, focused and named Новый; the
                // typed text and Enter must rename it.
                ed.Tree.FocusedNode = ed.Node("Мира");
                ed.Click("bAddAddress");
                Assert.Equal("Новый", ed.Tree.FocusedNode.GetValue("Name"));
                Key(TypeKeys(ed.Form, "Садовая"), Keys.Enter);

                ed.Tree.FocusedNode = ed.Node("Садовая");
                // bAddAddressInParent adds under the focused node, so Садовая gets one child, also
                // named Новый.
                ed.Click("bAddAddressInParent");
                // With no node focused, bAddAddress adds at the top level: the row with a null
                // parent checked last.
                ed.Tree.FocusedNode = null;
                ed.Click("bAddAddress");

                var other = ed.Other();
                Assert.Equal("Москва", Find(other, "Садовая").Parent_Id.Name);
                var child = Find(other, "Садовая").acc_PostAdressCollection.Single();
                Assert.Equal("Новый", child.Name);
                Assert.True(child.isPrint);
                Assert.Equal(2, other.qit_acc_PostAdress.Count(a => a.Name == "Новый"));
                Assert.Single(other.qit_acc_PostAdress.Where(a => a.Name == "Новый" && a.Parent_Id == null));
            }
        }

        [Fact]
        public void DeleteDetachesDevicesRemovesPointsAndAsksFirst()
        {
            // House 7 gets a device and a point, so deleting it must detach the one and remove the
            // other.
            using (var ed = new Editor(c => { var a = Find(c, "7"); new acc_RealDevice(c) { Name = "Счётчик", Post_Address = a }; new acc_Point(c) { Id_Adress = a }; }))
            {
                ed.Tree.FocusedNode = null;
                // With no focused node the button asks nothing.
                using (var d = new Dialogs(DialogResult.Yes)) { ed.Click("bDelAddress"); Assert.Empty(d.Shown); }

                ed.Tree.FocusedNode = ed.Node("7");
                using (new Dialogs(DialogResult.No)) ed.Click("bDelAddress");
                Assert.Single(ed.Other().qit_acc_PostAdress.Where(a => a.Name == "7"));

                // Yes is asked exactly once; focus then moves to the remaining house 5.
                using (var d = new Dialogs(DialogResult.Yes)) { ed.Click("bDelAddress"); Assert.Single(d.Shown); }
                Assert.Equal("5", ed.Tree.FocusedNode.GetValue("Name"));
                var other = ed.Other();
                Assert.Empty(other.qit_acc_PostAdress.Where(a => a.Name == "7"));
                // The device stays with no address; the point, the only one in the database, is
                // gone.
                Assert.Null(other.qit_acc_RealDevice.Single().Post_Address);
                Assert.Empty(new XPCollection<acc_Point>(other));
            }
        }

        [Fact]
        public void DragMovesTheDraggedAndTheOtherSelectedAddressesUnderTheTarget()
        {
            using (var ed = new Editor())
            {
                // The drop point comes from view-node bounds, so the tree is expanded and messages
                // processed before they are read.
                ed.Tree.ExpandAll();
                Application.DoEvents();
                var view = ed.Tree.Controls.OfType<TreeView>().Single();
                // Each view node holds its TreeListNode in Tag; the target is the one for Мира.
                var target = Flatten(view.Nodes).Single(t => t.Tag == ed.Node("Мира"));
                ed.Tree.FocusedNode = ed.Node("5");
                // 7 joins the selection but only 5 goes into the drag data, so the move of 7 shows
                // that other selected addresses follow the dragged one.
                CtrlClickNode(ed.Tree, ed.Node("7"));
                var data = new DataObject();
                data.SetData(typeof(TreeListNode), ed.Node("5"));
                // DragEventArgs takes screen coordinates, so a point 2 pixels inside the target's
                // left edge, at half its height, is converted from the view's coordinates.
                var at = view.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + target.Bounds.Height / 2));
                typeof(TreeList).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ed.Tree, new object[] { new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move) });

                var other = ed.Other();
                Assert.Equal(new[] { "5", "7" }, Find(other, "Мира").acc_PostAdressCollection.Select(a => a.Name).OrderBy(n => n));
                Assert.Empty(Find(other, "Ленина").acc_PostAdressCollection);
            }
        }

        static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));

        [Fact]
        public void AddRangeCreatesNumberedOrListedChildrenWithTheChosenLevel()
        {
            using (var ed = new Editor())
            {
                // Sets every field on each call, the prefix only for mode 0, and picks the level
                // Дом; the returned OK is the dialog's answer.
                Func<AddAddressRange, string, int, DialogResult> fill = (f, text, mode) =>
                {
                    Field<RadioGroup>(f, "modeRadioGroup").SelectedIndex = mode;
                    Field<TextEdit>(f, "prefixTextEdit").EditValue = mode == 0 ? "д." : "";
                    Field<SpinEdit>(f, "minSpinEdit").Value = 2;
                    Field<SpinEdit>(f, "maxSpinEdit").Value = 4;
                    Field<MemoEdit>(f, "listMemoEdit").EditValue = text;
                    Pick(Field<LookUpEdit>(f, "levelTypeLookUpEdit"), "Дом");
                    return DialogResult.OK;
                };
                // Mode 0 over Мира: the inclusive range 2 to 4 with the prefix gives д.2, д.3 and
                // д.4, with no space after the prefix.
                using (new Dialogs(f => fill((AddAddressRange)f, "", 0))) ed.Menu("Мира", "Добавить подмножество адресов");
                // Mode 1 over Ленина: CRLF, an empty line, padding spaces and a bare LF must give
                // just two trimmed names, added beside houses 5 and 7.
                using (new Dialogs(f => fill((AddAddressRange)f, "1а\r\n\r\n 2 корп.1 \n", 1))) ed.Menu("Ленина", "Добавить подмножество адресов");
                // Cancel must add nothing, so Мира still holds only the three rows from the first
                // call.
                using (new Dialogs(DialogResult.Cancel)) ed.Menu("Мира", "Добавить подмножество адресов");

                var other = ed.Other();
                var mira = Find(other, "Мира").acc_PostAdressCollection;
                Assert.Equal(new[] { "д.2", "д.3", "д.4" }, mira.Select(a => a.Name).OrderBy(n => n));
                Assert.All(mira, a => Assert.Equal("Дом", a.LevelType_Id.Name));
                Assert.Equal(new[] { "1а", "2 корп.1", "5", "7" }, Find(other, "Ленина").acc_PostAdressCollection.Select(a => a.Name).OrderBy(n => n));
                Assert.NotNull(ed.Tree.FindNodeByKeyID(Find(other, "д.3").Id_PostAdress));
            }
        }

        [Fact]
        public void PasteCoordinatesSavesValidClipboardTextAndRejectsOther()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // ru-RU uses a comma as its decimal separator, so the point-decimal text below checks
            // that parsing does not follow the current culture; finally restores the thread's
            // culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                using (var ed = new Editor())
                {
                    Clipboard.SetText("не координаты");
                    // Text that is not a pair of coordinates brings up one dialog and leaves
                    // Latitude null.
                    using (var d = new Dialogs(DialogResult.OK)) { ed.Menu("Мира", "Вставить координаты"); Assert.Single(d.Shown); }
                    Assert.Null(Find(ed.Other(), "Мира").Latitude);

                    Clipboard.SetText("55.7522, 37.6156");
                    ed.Menu("Мира", "Вставить координаты");
                    var mira = Find(ed.Other(), "Мира");
                    Assert.Equal(55.7522, mira.Latitude.Value, 6);
                    Assert.Equal(37.6156, mira.Longitude.Value, 6);
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void PurgeRemovesOnlyAddressesWithNothingBoundBelowThem()
        {
            // Seeds a device on house 5, a top-level chain of three empty addresses, a top-level
            // address used as a customer's street and one under Мира holding a point.
            using (var ed = new Editor(c =>
            {
                new acc_RealDevice(c) { Name = "Счётчик", Post_Address = Find(c, "5") };
                var empty = Adr(c, "Пустой"); Adr(c, "Пустой дом", Adr(c, "Пустая улица", empty));
                new customers(c) { Street = Adr(c, "С абонентом") };
                new acc_Point(c) { Id_Adress = Adr(c, "С точкой", Find(c, "Мира")) };
            }))
            {
                ed.Click("bClearAddresses");
                // 5 stays for its device, Ленина and Москва above it, С абонентом for its
                // customer, С точкой for its point and Мира above it; house 7 and the empty chain
                // go.
                var kept = new[] { "5", "Ленина", "Мира", "Москва", "С абонентом", "С точкой" };
                // Ordinal order puts digits before Cyrillic and Cyrillic by code point, so Мира
                // precedes Москва whatever the culture.
                Assert.Equal(kept, ed.Other().qit_acc_PostAdress.Select(a => a.Name).ToList().OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal(kept, ed.Tree.AllNodes().Select(n => (string)n.GetValue("Name")).OrderBy(n => n, StringComparer.Ordinal)); // the tree shows what is left
            }
        }

        [Fact]
        public void AddressFilterKeepsMatchesTheirAncestorsAndSubtreesAndMarksTheMatch()
        {
            using (var ed = new Editor())
            {
                var box = ed.Tree.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<TextBox>()).Single(t => t.Name == "autoFilter_colName");
                Func<string[]> visible = () => ed.Tree.AllNodes().Where(n => n.Visible).Select(n => (string)n.GetValue("Name")).OrderBy(n => n).ToArray();

                // Lower-case ленина still matches; house 5, whose address includes Ленина, shows
                // with its ancestors, while house 7, lacking the word 5, and Мира hide.
                box.Text = "5 ленина";
                Assert.Equal(new[] { "5", "Ленина", "Москва" }, visible());
                // Node 5's Tag holds the cell marks: one on the Name column, starting at index 0
                // where 5 begins.
                var mark = Assert.Single((System.Collections.Generic.List<DrawCellStore>)ed.Node("5").Tag, c => c.Column.FieldName == "Name");
                Assert.Equal(0, mark.Index);

                // ул. Ленина matches the street itself, so its whole subtree, 5 and 7, stays
                // visible with Москва above it.
                box.Text = "ул. Ленина";
                Assert.Equal(new[] { "5", "7", "Ленина", "Москва" }, visible());

                box.Text = "";
                Assert.Equal(5, visible().Length);
            }
        }

        [Fact]
        public void AddressWordsMatchInAnyOrderAndTheFirstFoundWordGivesTheMark()
        {
            // All words must occur, in any order; 5 written with a comma still matches.
            Assert.True(TreeListSearchExt.AddressExtendedSearch("5, Ленина", "г. Москва, ул. Ленина, д. 5"));
            Assert.False(TreeListSearchExt.AddressExtendedSearch("Ленина 9", "г. Москва, ул. Ленина, д. 5"));
            // st is not in House 5, so the first word found is 5, at index 6 (H at 0 through e at
            // 4, space at 5).
            Assert.Equal(6, TreeListSearchExt.GetIndexOfFilterPart("st 5", "House 5"));
            Assert.Equal(-1, TreeListSearchExt.GetIndexOfFilterPart("st", "House 5"));
        }

        [Fact]
        public void DeviceFilterKeepsGroupsAndMatchesNameOrCodeWithAncestorsAndSubtrees()
        {
            // A bare tree with Name and Code columns; only the group node carries an acc_groups
            // object as its tag.
            var ctx = Open(NewDb());
            var tree = new TreeList();
            tree.Columns.AddField("Name");
            tree.Columns.AddField("Code");
            var group = tree.AppendNode(new object[] { "Группа", null }, null, new acc_groups(ctx));
            var meter = tree.AppendNode(new object[] { "Меркурий", "M-17" }, group);
            var child = tree.AppendNode(new object[] { "Канал 1", null }, meter);
            var other = tree.AppendNode(new object[] { "Нева", "N-2" }, group);
            var lone = tree.AppendNode(new object[] { "СЭТ", "s-9" }, null);

            // m-1 matches code M-17 regardless of case, so Меркурий shows with its ancestor group
            // and its child, and the rest hides.
            tree.NodesIterator.DoOperation(new TreeRealDeviceFilterNodeOperation("m-1"));
            Assert.Equal(new[] { true, true, true, false, false }, new[] { group, meter, child, other, lone }.Select(n => n.Visible));
            // S-9 matches only СЭТ; the group stays visible with no match below it, while nodes
            // shown by the previous run hide again.
            tree.NodesIterator.DoOperation(new TreeRealDeviceFilterNodeOperation("S-9"));
            Assert.Equal(new[] { true, false, false, false, true }, new[] { group, meter, child, other, lone }.Select(n => n.Visible));
        }
    }
}
