/*
 * Tests the customers dictionary form by calling its private handlers by name, then opening the
 * database again to check what was committed. Customers are created and submitted before the form
 * is shown; Show runs its load so the tree is filled, and Node finds a customer's tree node by its
 * key. Drag replays the form's before-drag check, the tree's move and its after-drag handler in
 * that order. The tests cover adding, the customer dialog, deleting, dragging one or several
 * nodes, the responsibility zones form opened from the dialog, and double-click editing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;
using PowerExt.References.Forms;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The customers dictionary (FCustomers), its customer dialog and the responsibility zones form, driven through their handlers.</summary>
    public class CustomerFormsTests
    {
        /// <summary>
        /// Groups get IsPerson null and other customers true; the row is stored only on the
        /// context's SubmitChanges.
        /// </summary>
        internal static customers Customer(dbPowerExtDataContext ctx, string name, customers parent = null, bool group = false) =>
            new customers(ctx) { FullName = name, IsPerson = group ? (bool?)null : true, Is_Group = group, parent = parent };

        internal static FCustomers Show(dbPowerExtDataContext ctx)
        {
            var f = new FCustomers(ctx);
            f.Show();
            Application.DoEvents();
            return f;
        }

        internal static TreeListNode Node(FCustomers f, customers c) => Field<TreeList>(f, "treeCustomers").FindNodeByKeyID(c.CustomerID);

        [Fact]
        public void AddBesideAndInsideTheFocusedCustomer()
        {
            var db = NewDb(); var ctx = Open(db);
            var group = Customer(ctx, "Группа", group: true);
            var member = Customer(ctx, "Иванов", group);
            ctx.SubmitChanges();
            using (var f = Show(ctx))
            {
                var tree = Field<TreeList>(f, "treeCustomers");
                Assert.Equal("Группа", tree.Nodes[0].GetDisplayText(0));
                // Column 1 shows ФЛ for a person and nothing for a group, whose IsPerson is null.
                Assert.Equal("ФЛ", Node(f, member).GetDisplayText(1));
                Assert.Equal("", tree.Nodes[0].GetDisplayText(1));
                tree.FocusedNode = Node(f, member);
                // bAdd_Click adds beside the focused customer, inside its group;
                // bAddInParent_Click then adds inside that new row and focuses the result.
                Call(f, "bAdd_Click");
                var beside = (customers)tree.GetDataRecordByNode(tree.FocusedNode);
                Call(f, "bAddInParent_Click");
                var inside = (customers)tree.GetDataRecordByNode(tree.FocusedNode);
                Assert.Equal(beside, tree.GetDataRecordByNode(tree.FocusedNode.ParentNode));
                // Adding leaves no in-place editor open.
                Assert.Null(tree.ActiveEditor);

                var other = Open(db);
                Assert.Equal(group.CustomerID, other.GetObjectByKey<customers>(beside.CustomerID).parent.CustomerID);
                Assert.Equal(beside.CustomerID, other.GetObjectByKey<customers>(inside.CustomerID).parent.CustomerID);
                // Both new rows are named новый, in lower case.
                Assert.Equal(new[] { "новый", "новый" }, new[] { beside, inside }.Select(c => other.GetObjectByKey<customers>(c.CustomerID).FullName));
            }
        }

        [Fact]
        public void EditThroughTheCustomerDialogSavesOnOkOnly()
        {
            var db = NewDb(); var ctx = Open(db);
            var c = Customer(ctx, "Иванов");
            ctx.SubmitChanges();
            using (var f = Show(ctx))
            {
                Field<TreeList>(f, "treeCustomers").FocusedNode = Node(f, c);
                // Sets name, kind index 1 and the group flag; the answer decides whether they are
                // kept.
                Func<FCustomer, DialogResult, DialogResult> edit = (d, answer) =>
                {
                    Field<TextEdit>(d, "textName").EditValue = "ООО Ромашка";
                    Field<RadioGroup>(d, "radioKind").SelectedIndex = 1;
                    Field<CheckEdit>(d, "checkGroup").Checked = true;
                    return answer;
                };
                using (new Dialogs(d => edit((FCustomer)d, DialogResult.Cancel)))
                    Call(f, "bEdit_Click");
                // Cancel leaves the stored name unchanged.
                Assert.Equal("Иванов", Open(db).GetObjectByKey<customers>(c.CustomerID).FullName);

                using (new Dialogs(d => edit((FCustomer)d, DialogResult.OK)))
                    Call(f, "bEdit_Click");
                var saved = Open(db).GetObjectByKey<customers>(c.CustomerID);
                Assert.Equal("ООО Ромашка", saved.FullName);
                // Kind index 1 stores IsPerson false.
                Assert.False(saved.IsPerson);
                Assert.True(saved.Is_Group);
                // The tree cell shows the new name without reloading the form.
                Assert.Equal("ООО Ромашка", Node(f, c).GetDisplayText(0));
            }
        }

        [Fact]
        public void DeleteTheFocusedCustomerOrTheSelection()
        {
            var db = NewDb(); var ctx = Open(db);
            var a = Customer(ctx, "А"); var b = Customer(ctx, "Б"); var c = Customer(ctx, "В"); var d = Customer(ctx, "Г");
            ctx.SubmitChanges();
            using (var f = Show(ctx))
            {
                var tree = Field<TreeList>(f, "treeCustomers");
                tree.FocusedNode = Node(f, b);
                using (new Dialogs(DialogResult.No)) Call(f, "bDel_Click");
                // No keeps the customer.
                Assert.NotNull(Open(db).GetObjectByKey<customers>(b.CustomerID));

                using (new Dialogs(DialogResult.Yes)) Call(f, "bDel_Click");
                Assert.Null(Open(db).GetObjectByKey<customers>(b.CustomerID));
                // After Б is deleted the focus moves to А.
                Assert.Equal(a, tree.GetDataRecordByNode(tree.FocusedNode));

                tree.FocusedNode = Node(f, c);
                // В and Г, selected together, are deleted after one Yes, leaving only А in the
                // database and in the tree.
                CtrlClickNode(tree, Node(f, d));
                using (new Dialogs(DialogResult.Yes)) Call(f, "bDel_Click");
                Assert.Equal(new[] { "А" }, Open(db).customers.Select(x => x.FullName).ToArray());
                Assert.Equal(new[] { a }, tree.Nodes.Select(n => tree.GetDataRecordByNode(n)));
            }
        }

        /// <summary>
        /// Replays a drag in the tree's order: if the form's before-drag handler refuses, nothing
        /// moves; otherwise the node is moved under target, null meaning the top level, and the
        /// after-drag handler runs, whose changes tests read back from the database.
        /// </summary>
        internal static void Drag(FCustomers f, TreeListNode node, TreeListNode target)
        {
            var tree = Field<TreeList>(f, "treeCustomers");
            var before = new BeforeDragNodeEventArgs(node);
            Call(f, "treeCustomers_BeforeDragNode", before);
            if (!before.CanDrag) return;
            tree.MoveNode(node, target, true);
            Call(f, "treeCustomers_AfterDragNode", new NodeEventArgs(node));
        }

        [Fact]
        public void DragMovesTheSelectionUnderTheNewParent()
        {
            var db = NewDb(); var ctx = Open(db);
            var g1 = Customer(ctx, "Группа 1", group: true); var g2 = Customer(ctx, "Группа 2", group: true);
            var a = Customer(ctx, "А", g1); var b = Customer(ctx, "Б", g1);
            ctx.SubmitChanges();
            using (var f = Show(ctx))
            {
                var tree = Field<TreeList>(f, "treeCustomers");
                tree.FocusedNode = Node(f, a);
                CtrlClickNode(tree, Node(f, b));
                // Only А is dragged; Б follows because it is selected.
                Drag(f, Node(f, a), Node(f, g2));
                var other = Open(db);
                Assert.All(new[] { a, b }, c => Assert.Equal(g2.CustomerID, other.GetObjectByKey<customers>(c.CustomerID).parent.CustomerID));
            }
        }

        [Fact]
        public void ResponsibilityZonesArePickedByAddressFromTheCustomerDialog()
        {
            var db = NewDb(); var ctx = Open(db);
            var city = new acc_PostAdress(ctx) { Name = "Город" };
            var s1 = new acc_PostAdress(ctx) { Name = "Улица 1", Parent_Id = city };
            var s2 = new acc_PostAdress(ctx) { Name = "Улица 2", Parent_Id = city };
            var s3 = new acc_PostAdress(ctx) { Name = "Улица 3", Parent_Id = city };
            var c = Customer(ctx, "Иванов");
            var old = new acc_Point(ctx) { Id_Adress = s1, Id_cusromer = c };
            var free = new acc_Point(ctx) { Id_Adress = s2 };
            ctx.SubmitChanges();
            using (var f = Show(ctx))
            {
                Field<TreeList>(f, "treeCustomers").FocusedNode = Node(f, c);
                // Filled inside the zones form's callback and checked after the dialogs close.
                bool restored = false;
                string[] shown = null;
                using (new Dialogs(d =>
                {
                    // The zones form is opened from the dialog's own loop, after this answer returns.
                    if (d is FCustomer dlg) { dlg.BeginInvoke(new Action(() => { Field<SimpleButton>(dlg, "bPoints").PerformClick(); dlg.DialogResult = DialogResult.OK; })); return DialogResult.None; }
                    var tree = Field<TreeList>(d, "treeAddresses");
                    // The existing point on Улица 1 shows as a checked address when the zones form
                    // opens.
                    restored = tree.FindNodeByKeyID(s1.Id_PostAdress).Checked;
                    // Filter 3 leaves Улица 3 and its ancestor Город visible.
                    tree.Controls.Find("autoFilter_colName", true)[0].Text = "3";
                    shown = new[] { city, s1, s2, s3 }.Where(a => tree.FindNodeByKeyID(a.Id_PostAdress).Visible).Select(a => a.Name).ToArray();
                    // Улица 1 and Улица 2 are hidden by the filter here, yet their check changes
                    // must still be saved.
                    tree.FindNodeByKeyID(s1.Id_PostAdress).Checked = false;
                    tree.FindNodeByKeyID(s2.Id_PostAdress).Checked = true;
                    tree.FindNodeByKeyID(s3.Id_PostAdress).Checked = true;
                    Field<SimpleButton>(d, "saveButton").PerformClick();
                    return DialogResult.OK;
                }))
                    Call(f, "bEdit_Click");
                Assert.True(restored);
                Assert.Equal(new[] { "Город", "Улица 3" }, shown);
            }
            var other = Open(db);
            var points = other.GetObjectByKey<customers>(c.CustomerID).acc_Points;
            Assert.Equal(new[] { "Улица 2", "Улица 3" }, points.Select(p => p.Id_Adress.Name).OrderBy(n => n));
            // The unchecked point is deleted, not detached.
            Assert.Null(other.GetObjectByKey<acc_Point>(old.Id_acc_point));
            // The free point on Улица 2 is reused: the same row now belongs to the customer, so
            // only Улица 3 got a new point.
            Assert.Equal(c.CustomerID, other.GetObjectByKey<acc_Point>(free.Id_acc_point).Id_cusromer.CustomerID);
        }

        // Faults the forms once had: each drop and each edit gesture must be saved.
        [Fact]
        public void DropAtTheTopLevelClearsTheParent()
        {
            var db = NewDb(); var ctx = Open(db);
            var g = Customer(ctx, "Группа", group: true);
            var a = Customer(ctx, "А", g);
            ctx.SubmitChanges();
            using (var f = Show(ctx))
            {
                // A null target drops at the top level, which must clear the stored parent.
                Drag(f, Node(f, a), null);
                Assert.Null(Open(db).GetObjectByKey<customers>(a.CustomerID).parent);
            }
        }

        [Fact]
        public void SingleDragAfterAGroupDragMovesOnlyTheDraggedNode()
        {
            var db = NewDb(); var ctx = Open(db);
            var g1 = Customer(ctx, "Группа 1", group: true); var g2 = Customer(ctx, "Группа 2", group: true);
            var a = Customer(ctx, "А"); var b = Customer(ctx, "Б"); var c = Customer(ctx, "В");
            ctx.SubmitChanges();
            using (var f = Show(ctx))
            {
                var tree = Field<TreeList>(f, "treeCustomers");
                tree.FocusedNode = Node(f, a);
                CtrlClickNode(tree, Node(f, b));
                Drag(f, Node(f, a), Node(f, g1));
                // After Группа 2 is focused, dragging В must move it alone; А and Б stay where the
                // first drag put them.
                tree.FocusedNode = Node(f, g2);
                Drag(f, Node(f, c), Node(f, g2));
                var other = Open(db);
                Assert.Equal(new int?[] { g1.CustomerID, g1.CustomerID, g2.CustomerID }, new[] { a, b, c }.Select(x => other.GetObjectByKey<customers>(x.CustomerID).parent?.CustomerID));
            }
        }

        [Fact]
        public void DoubleClickEditIsSaved()
        {
            var db = NewDb(); var ctx = Open(db);
            var a = Customer(ctx, "А");
            ctx.SubmitChanges();
            using (var f = Show(ctx))
            {
                Field<TreeList>(f, "treeCustomers").FocusedNode = Node(f, a);
                using (new Dialogs(d => { Field<TextEdit>(d, "textName").EditValue = "Б"; return DialogResult.OK; }))
                    Call(f, "treeCustomers_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Assert.Equal("Б", Open(db).GetObjectByKey<customers>(a.CustomerID).FullName);
            }
        }
    }
}
