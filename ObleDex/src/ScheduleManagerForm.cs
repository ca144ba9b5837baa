/*
 * Shows every schedules record as a grid row, with the entity kept in the row's Tag, and commits
 * each change through XPO immediately. Editing the first column renames and saves the record on
 * CellValueChanged. The buttons add a record, delete the current one, or open the scenario editor
 * for it. The init flag is raised around every programmatic row fill so that writing cells does
 * not trigger a save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using PowerExt;

namespace ObleDex
{
    // Менеджер расписаний управляемых групп
    public partial class ScheduleManagerForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly dbPowerExtDataContext _db;
        /// <summary>
        /// While true, CellValueChanged ignores changes because ShowRow is writing the cells.
        /// </summary>
        private bool init;

        public ScheduleManagerForm(dbPowerExtDataContext db)
        {
            InitializeComponent();
            _db = db;
            init = true;
            foreach (var sch in new XPCollection<schedules>(db).OrderBy(s => s.name))
                ShowRow(gridSchedules.Rows[gridSchedules.Rows.Add()], sch);
            init = false;
        }

        private void ShowRow(DataGridViewRow row, schedules sch)
        {
            row.Tag = sch;
            row.Cells[0].Value = sch.name;
            // Uppercase hex padded to eight digits, e.g. 255 becomes "000000FF".
            row.Cells[1].Value = sch.crc.ToString("X8");
            row.Cells[2].Value = sch.group?.Name;
        }

        private schedules Current => gridSchedules.CurrentRow?.Tag as schedules;

        private void gridSchedules_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only user edits of the name cell in a real row are saved.
            if (init || e.RowIndex < 0 || e.ColumnIndex != 0)
                return;
            var sch = (schedules)gridSchedules.Rows[e.RowIndex].Tag;
            sch.name = gridSchedules.Rows[e.RowIndex].Cells[0].Value as string;
            sch.Save();
            _db.CommitChanges();
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            // The record is committed before its row appears, so the Tag always holds a saved
            // object; focusing the name cell lets the user rename it at once.
            var sch = new schedules(_db) { name = "Новое расписание" };
            sch.Save();
            _db.CommitChanges();
            init = true;
            var row = gridSchedules.Rows[gridSchedules.Rows.Add()];
            ShowRow(row, sch);
            init = false;
            gridSchedules.CurrentCell = row.Cells[0];
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            var sch = Current;
            // The default button is No; a missing current row or any answer but Yes changes
            // nothing, and the prompt mentions the group when one is assigned.
            if (sch == null || MessageBox.Show("Удалить расписание \"" + sch.name + "\"?" + (sch.group != null ? "\nОно назначено группе " + sch.group.Name + "." : ""),
                    "Расписания", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            sch.Delete();
            _db.CommitChanges();
            gridSchedules.Rows.Remove(gridSchedules.CurrentRow);
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            var sch = Current;
            if (sch == null)
                return;
            using (var f = new ApplyScenariosToCalendarDaysForm(_db, sch))
                f.ShowDialog(this);
            // After the modal dialog closes, the row is redrawn from the entity so its name, CRC
            // and group match the record.
            init = true;
            ShowRow(gridSchedules.CurrentRow, sch);
            init = false;
        }
    }
}
