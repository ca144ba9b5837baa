/*
 * Drives FTypesDictionary for two entity types through its tree list and button handlers, then
 * checks both what the form shows and what a separate Open(db) context reads back. For parameter
 * types, the add, in-place rename and delete steps run in that order, and each one acts on the
 * node the step before left focused. For archive types, the test checks the title, the listed row,
 * and that bNew_Click leaves exactly one record.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The archive and parameter types dictionary (FTypesDictionary) as the main menu opens it.</summary>
    public class TypesDictionaryTests
    {
        [Fact]
        public void AddRenameAndDeleteAParameterType()
        {
            var db = NewDb(); var ctx = Open(db);
            // One row is seeded and committed before the form opens, so the tree starts with a
            // single node whose column 1 shows "I".
            new type_parameters(ctx) { type_parameters_name = "Ток", type_parameters_code = "I" };
            ctx.SubmitChanges();
            using (Form f = new FTypesDictionary<type_parameters>(ctx))
            {
                f.Show();
                var tree = Field<TreeList>(f, "treeList");
                Assert.Equal("Типы параметров", f.Text);
                Assert.Equal("I", tree.Nodes[0].GetDisplayText(1));

                Call(f, "bNew_Click");
                // The record is taken from the focused node, so bNew_Click must focus what it
                // added; the rename and delete below act on that node.
                var added = (type_parameters)tree.GetDataRecordByNode(tree.FocusedNode);
                Assert.Equal("Новый тип", Open(db).GetObjectByKey<type_parameters>(added.type_parameters_id).type_parameters_name);

                DoubleClickNode(tree, tree.FocusedNode);
                TypeInto(tree.ActiveEditor, "Напряжение");
                // Enter goes to the editor's first child control, and the next assertion expects
                // the name to be saved by then, not at form close.
                Key(tree.ActiveEditor.Controls[0], Keys.Enter);
                Assert.Equal("Напряжение", Open(db).GetObjectByKey<type_parameters>(added.type_parameters_id).type_parameters_name);

                Call(f, "bDelete_Click");
                Assert.Null(Open(db).GetObjectByKey<type_parameters>(added.type_parameters_id));
                // Only the seeded row remains in column 0, so the delete removed both the node and
                // the record.
                Assert.Equal(new[] { "Ток" }, tree.Nodes.Select(n => n.GetDisplayText(0)));
            }
        }

        [Fact]
        public void ArchiveTypesAreListedAndTheNewButtonAddsNone()
        {
            var db = NewDb(); var ctx = Open(db);
            new type_adapters(ctx) { type_adapters_name = "Часовой", type_adapters_code = "H" };
            ctx.SubmitChanges();
            using (Form f = new FTypesDictionary<type_adapters>(ctx))
            {
                f.Show();
                var tree = Field<TreeList>(f, "treeList");
                Assert.Equal("Типы архивов", f.Text);
                Call(f, "bNew_Click");
                Assert.Equal(new[] { "Часовой  H" }, tree.Nodes.Select(n => n.GetDisplayText(0) + "  " + n.GetDisplayText(1)));
                // The database still holds one archive type, so bNew_Click added nothing for this
                // type.
                Assert.Single(Open(db).QueryInTransaction<type_adapters>());
            }
        }
    }
}
