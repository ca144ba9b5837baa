/*
 * Edits acc_LevelType records in a grid bound to an XPCollection on the caller's session. Adding,
 * deleting and leaving an edited row each commit the session at once, so every change is written
 * as soon as it is made. Before deleting, the form checks that no address still refers to the
 * type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>Dictionary of address level types (acc_LevelType): add, rename, delete.</summary>
    public partial class FAddressTypes : Form
    {
        readonly dbPowerExtDataContext _db;

        public FAddressTypes(dbPowerExtDataContext db)
        {
            InitializeComponent();
            _db = db;
            // The grid's collection works on the same session as _db, so CommitChanges on _db also
            // saves edits made in the grid.
            xpLevelTypes.Session = db;
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            var t = new acc_LevelType(_db) { Name = "Новый тип" };
            t.Save();
            _db.CommitChanges();
            xpLevelTypes.Reload();
            // Reload re-reads the rows, so the new object's index is looked up afterwards and its
            // row gets focus, ready to rename.
            gridView.FocusedRowHandle = gridView.GetRowHandle(xpLevelTypes.IndexOf(t));
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (!(gridView.GetFocusedRow() is acc_LevelType t)) return;
            // A type still given to addresses stays.
            if (_db.qit_acc_PostAdress.Any(a => a.LevelType_Id == t))
            {
                MessageBox.Show("Тип используется в адресах, удалить нельзя.", "Удаление");
                return;
            }
            if (MessageBox.Show("Удалить тип \"" + t.Name + "\"?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            t.Delete();
            _db.CommitChanges();
            xpLevelTypes.Reload();
        }

        private void gridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Commits as each edited row is left, so a rename is saved right away.
            _db.CommitChanges();
        }
    }
}
