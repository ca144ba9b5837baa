/*
 * Edits a tree of resource types linked by Id_Resurs and ParentID, writing each change straight to
 * the database. Fill reloads the whole list after every add or delete and can refocus a given
 * type. Adding saves a new type with a default name before reloading. Edits made in the tree are
 * committed when a node is validated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>Tree of resource types (acc_ResursType): add at the root or under the focused type, rename, delete.</summary>
    public partial class FResursTypes : Form
    {
        readonly dbPowerExtDataContext _db;
        List<acc_ResursType> listTypes;

        public FResursTypes(dbPowerExtDataContext db)
        {
            InitializeComponent();
            _db = db;
            Fill();
        }

        void Fill(acc_ResursType focus = null)
        {
            // The loaded list is kept in listTypes so that the delete handler can look for
            // subtypes without another query.
            listTypes = _db.QueryInTransaction<acc_ResursType>().ToList();
            treeList.DataSource = listTypes;
            treeList.RefreshDataSource();
            treeList.ExpandAll();
            // FindNodeByKeyID works only after the new list is bound, which is why focusing comes
            // last.
            if (focus != null) treeList.FocusedNode = treeList.FindNodeByKeyID(focus.Id_Resurs);
        }

        void Add(acc_ResursType parent)
        {
            var t = new acc_ResursType(_db) { Name = "Новый ресурс", Parent = parent };
            t.Save();
            _db.CommitChanges();
            Fill(t);
        }

        acc_ResursType Focused => treeList.FocusedNode == null ? null : treeList.GetDataRecordByNode(treeList.FocusedNode) as acc_ResursType;

        /// <summary>
        /// This adds a sibling of the focused type. With no focus, or a root type in focus, the
        /// parent is null and the new type goes to the root, matching RootValue null.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e) => Add(Focused?.Parent);

        private void bAddChild_Click(object sender, EventArgs e) => Add(Focused);

        private void bDelete_Click(object sender, EventArgs e)
        {
            var t = Focused;
            if (t == null) return;
            // A type with subtypes or given to resources stays.
            if (listTypes.Any(c => c.Parent == t) || _db.QueryInTransaction<acc_AP_Resurs>().Any(r => r.Id_ResursType == t))
            {
                MessageBox.Show("Тип ресурса используется, удалить нельзя.", "Удаление");
                return;
            }
            if (MessageBox.Show("Удалить тип ресурса \"" + t.Name + "\"?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            t.Delete();
            _db.CommitChanges();
            // The parent is focused after the reload. For a root type the parent is null and no
            // node is focused.
            Fill(t.Parent);
        }

        private void treeList_ValidateNode(object sender, DevExpress.XtraTreeList.ValidateNodeEventArgs e)
        {
            // This commits whatever the tree editor has written into the record, such as a new
            // name.
            _db.CommitChanges();
        }
    }
}
