/*
 * Keeps the list of modifications in one grid bound to a collection on the given context. Every
 * action writes at once: adding creates and commits a named object, deleting removes the focused
 * one and commits, and each cell edit commits. After an add or delete the collection is reloaded,
 * and after an add the new row is focused.
 */
using System;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>Dictionary of modifications (names); a deleted modification takes its user field values with it.</summary>
    public partial class EditModificationsDictionary : Form
    {
        private dbPowerExtDataContext context;

        public EditModificationsDictionary(dbPowerExtDataContext dbContext)
        {
            InitializeComponent();
            context = dbContext;
            modificationsXpCollection.Session = context;
        }

        private void bNew_Click(object sender, EventArgs e)
        {
            // Creating the object in the context is enough for the commit to store it.
            var modification = new modifications(context) { name = "Новая модификация" };
            context.CommitChanges();
            modificationsXpCollection.Reload();
            // The index found in the reloaded collection is converted to a grid row handle, so the
            // new row gets focus.
            gridView1.FocusedRowHandle = gridView1.GetRowHandle(modificationsXpCollection.IndexOf(modification));
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (!(gridView1.GetFocusedRow() is modifications modification)) return;
            // Nothing is removed unless a row is focused.
            context.Remove(modification, true);
            context.CommitChanges();
            modificationsXpCollection.Reload();
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => context.CommitChanges();
    }
}
