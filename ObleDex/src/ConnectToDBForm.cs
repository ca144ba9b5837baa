/*
 * Shows the databases it is given in a read-only tree with the first one focused, and on
 * "Подключить" connects the focused one. SelectedDB is set and the dialog closes with OK only when
 * Connect succeeds; on failure the database's Error is shown and the dialog stays open. "Список
 * подключений..." opens FDBEdit modally, then rebuilds the list from enumAvalDBs, keeping only
 * entries whose Found is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MSSQLDrvDotNet;

namespace ObleDex
{
    /// <summary>Chooses one database of the connection list and connects it; SelectedDB is set only after a successful connection.</summary>
    public partial class ConnectToDBForm : XtraForm
    {
        public TDatabase SelectedDB { get; private set; }

        public ConnectToDBForm(TDatabase[] dbs)
        {
            InitializeComponent();
            FillList(dbs);
        }

        void FillList(IEnumerable<TDatabase> dbs)
        {
            treeDbs.DataSource = dbs.ToList();
            // On an empty list there is no first node to focus.
            treeDbs.FocusedNode = treeDbs.Nodes.FirstNode;
        }

        private void bConnect_Click(object sender, EventArgs e)
        {
            var db = treeDbs.GetDataRecordByNode(treeDbs.FocusedNode) as TDatabase;
            if (db == null) return;
            Cursor = Cursors.WaitCursor;
            try
            {
                // The finally restores the cursor both on the failure return and when Connect
                // throws.
                if (!db.Connect(false))
                {
                    MessageBox.Show("Не удалось подключиться к базе данных \"" + db.Name + "\".\n" + db.Error, "Подключение к БД", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            finally { Cursor = Cursors.Default; }
            SelectedDB = db;
            DialogResult = DialogResult.OK;
        }

        // The connection list is edited in FDBEdit and read again afterwards.
        private void bEdit_Click(object sender, EventArgs e)
        {
            using (var f = new FDBEdit())
                f.ShowDialog(this);
            FillList(DBInfo.enumAvalDBs().Select(info => new TDatabase(info)).Where(db => db.Found));
        }
    }
}
