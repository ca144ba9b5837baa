/*
 * Lists database registrations, edits their driver settings and adds or removes registrations.
 * Each entry from DBInfo.enumAvalDBs is wrapped in a TDatabase, and only entries with a server
 * type are bound to the tree. Focusing a row builds a ConfigX editor in panelSettings and keeps it
 * in panelSettings.Tag. Before focus leaves a row, any changed settings are written back and
 * saved. The Enabled state of cbServerType acts as a flag: only changes made while it is enabled
 * create a new registration.
 */
using MSSQLDrvDotNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObleDex {
    public partial class FDBEdit : Form {
        public FDBEdit() {
            InitializeComponent();
            // Keeps the selection changes raised when FDBEdit_Load fills the combo from being
            // taken as a request for a new registration.
            cbServerType.Enabled = false;
        }
        private void FDBEdit_Load(object sender, EventArgs e) {
            cbServerType.Items.Clear();
            cbServerType.DataSource = Enum.GetValues(typeof(ServerTypes));
            RefreshDbs();
        }
        private void RefreshDbs() {
            var dbs = DBInfo.enumAvalDBs();
            // GetType here is TDatabase's own member returning a nullable server type, not
            // Object.GetType. Entries without a type are dropped.
            var its = dbs.Select(d => new TDatabase(d)).Where(d => d.GetType().HasValue).ToList();
            // The list itself becomes the data source, and cbServerType_SelectedIndexChanged later
            // casts it back to List<TDatabase> and appends to it.
            treeDbs.DataSource = its;
        }

        private void treeDbs_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
            var db = treeDbs.GetDataRecordByNode(e.Node) as TDatabase;
            panelSettings.Controls.Clear();
            // The combo is disabled before its selection is reset or set, so these programmatic
            // changes are ignored by cbServerType_SelectedIndexChanged.
            cbServerType.Enabled = false;
            cbServerType.SelectedItem = null;
            if (db == null)
                return;

            var ctrls = new MSSQLDrvDotNet.ConfigX(db.GetType().Value);
            ctrls.Settings = db.settings;
            panelSettings.Controls.Add(ctrls);
            panelSettings.Tag = ctrls;
            cbServerType.SelectedItem = db.GetType();
        }

        private void treeDbs_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e) {
            if (e.Column == colName)
            {
            }
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            RefreshDbs();
        }

        private void treeDbs_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e) {
            var db = treeDbs.GetDataRecordByNode(e.Node) as TDatabase;
            // Every committed cell edit is saved at once, with no separate save step.
            db.Save_in_ini();
        }

        private void treeDbs_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            // Tag is null after bAdd_Click or before any row has been focused, so there is nothing
            // to write back.
            if (e.OldNode == null || panelSettings.Tag == null) return;
            var ctrls = panelSettings.Tag as MSSQLDrvDotNet.ConfigX;
            if (ctrls == null) return;

            // Settings go back to the row that is losing focus, then Save_Settings runs before
            // Save_in_ini.
            if (ctrls.IsChanged) {
                var db = treeDbs.GetDataRecordByNode(e.OldNode) as TDatabase;
                db.settings = ctrls.Settings;
                db.Save_Settings();
                db.Save_in_ini();
            }
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            // Clearing the selection while disabled avoids creating a record; re-enabling lets the
            // user's next pick create one.
            cbServerType.Enabled = false;
            cbServerType.SelectedItem = null;
            cbServerType.Enabled = true;
            panelSettings.Controls.Clear();
            panelSettings.Tag = null;
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            var db = treeDbs.GetDataRecordByNode(treeDbs.FocusedNode) as TDatabase;
            if (db == null) return;
            if (MessageBox.Show("Вы уверены, что хотите удалить регистрацию БД?", "Удаление БД",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (db.Remove_in_ini())
                {
                    // The node is removed only after the ini removal succeeded, so a failed
                    // removal leaves the tree unchanged.
                    treeDbs.Nodes.Remove(treeDbs.FocusedNode);
                    treeDbs.Refresh();
                    MessageBox.Show("Успешно удалено.");
                }
                else
                    MessageBox.Show("Что-то пошло не так.");
            }
        }

        private void cbServerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cbServerType.Enabled) return;

            var srv = (MSSQLDrvDotNet.ServerTypes)cbServerType.SelectedItem;
            var ctrls = new MSSQLDrvDotNet.ConfigX(srv);
            ctrls.Settings = ctrls.Settings;
            panelSettings.Controls.Add(ctrls);
            // The id is a new GUID in braced, upper-case form, for example "{…-…}", so it is
            // unique among the rows.
            TDatabase db = new TDatabase(new DBInfo()) { Name = "Новое подключение к БД", id = Guid.NewGuid().ToString("B").ToUpper() };
            switch (srv) {
                case ServerTypes.Firebird:
                    db.clsid = "88CD3EC2-0042-425D-BFD7-0070D9874BD7";
                    break;
                case ServerTypes.MSSQL:
                    db.clsid = "332883DE-EFB1-4E04-BBD9-CAE0C3C3484E";
                    break;
                case ServerTypes.MySQL:
                    db.clsid = "CEE4DE54-7427-4354-BE5C-224B5CEC1AFD";
                    break;
                case ServerTypes.Oracle:
                    db.clsid = "3AA7C1CA-370D-4CE6-8E17-3737A2924494";
                    break;
            }
            // The class id is wrapped in braces to match the braced form used for the id.
            db.clsid = "{" + db.clsid + "}";
            var dblist = treeDbs.DataSource as List<TDatabase>;
            dblist.Add(db);
            treeDbs.RefreshDataSource();
            // The new row is found by its id and focused so that it becomes the current row.
            treeDbs.FocusedNode = treeDbs.FindNode(n => ((TDatabase)treeDbs.GetDataRecordByNode(n)).id == db.id);
        }
    }
}
