/*
 * Edits one job: the constructor copies the job's name, enabled flag, start mode, times, log level
 * and actions into the controls, and Update writes any differences back. The init flag is raised
 * while the code itself fills grid rows, so dgvActions_CellValueChanged does not save those writes
 * as user edits. The toolbar handlers create, copy, edit, delete and reorder actions; each one
 * saves through the action's own Update or Drop and rewrites its grid row. Update also runs
 * whenever focus leaves the control. Schedule details are packed into the time of day of
 * OffsetTime, and GetOffset and InitJob encode and decode them.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

using PowerCommon;

#endregion

namespace ObleDex
{
    public partial class JobView : UserControl
    {
        public JobView(ref IJob job)
        {
            InitializeComponent();
            _job = job;
            // Index 0 is the default for a job whose Options carry no log level; InitJob may
            // overwrite it.
            cbLog.SelectedIndex = 0;
            InitJob();
        }

        public IJob Job => _job;

        /// <summary>
        /// The row for this job in some other grid; Update refreshes that row's DataGridView after
        /// saving, so Row must be set before Update finds a change.
        /// </summary>
        public DataGridViewRow Row { get; set; }

        private void InitJob()
        {
            cbActive.Checked = _job.IsEnabled;
            // Only the time of day of StartTime matters; it is placed on today's date because the
            // picker holds a full DateTime.
            dtTime.Value = DateTime.Today + _job.StartTime.TimeOfDay;
            // A zero time of day in MaxExecuteTime means no limit is set.
            cbMaxTime.Checked = _job.MaxExecuteTime.TimeOfDay > TimeSpan.Zero;
            MaxTime.Value = DateTime.Today + _job.MaxExecuteTime.TimeOfDay;
            // Options is read as "key=value": "LogLevel=1" splits into ["LogLevel", "1"], and the
            // second part is parsed as the cbLog index.
            var options = ((IJobEx)_job).Options == null ? new string[0] : ((IJobEx)_job).Options.Split('=');
            if (options.Length >= 2 && !string.IsNullOrEmpty(options[1]))
                cbLog.SelectedIndex = int.Parse(options[1]);
            tbName.Text = _job.Name;
            switch (_job.StartMode)
            {
                case TJobStartMode.smImmediate:
                    rbImmediate.Checked = true;
                    break;
                case TJobStartMode.smMonthly:
                    rbMonthly.Checked = true;
                    // For monthly jobs the day of the month is kept in the minute field, so day 15
                    // is stored as 00:15.
                    offsetMonth.Value = _job.OffsetTime.Minute;
                    break;
                case TJobStartMode.smPeriod:
                    rbPeriod.Checked = true;
                    offsetDay.Value = DateTime.Today + _job.OffsetTime.TimeOfDay;
                    break;
                case TJobStartMode.smTime:
                    rbDay.Checked = true;
                    break;
                case TJobStartMode.smWeekly:
                    rbWeekly.Checked = true;
                    // The weekday mask is rebuilt from hours and minutes. Example: bits 0 and 2
                    // give 5, GetOffset adds 128 to get 133, stored as 02:13; 2*60+13 = 133, so
                    // items 0 and 2 are checked. Bit 7 (the added 128) is outside the loop.
                    var f = _job.OffsetTime.Hour * 60 + _job.OffsetTime.Minute;
                    for (var i = 0; i < 7; i++)
                        if ((f & (1 << i)) != 0)
                            offsetWeek.Items[i].Checked = true;
                        else
                            offsetWeek.Items[i].Checked = false;
                    break;
            }
            // Stops dgvActions_CellValueChanged from saving the check cell values written below.
            init = true;
            var actions = _job.Actions;
            for (var i = 0; i < actions.Count; i++)
            {
                var a = actions.ByIndex(i);
                // When no device matches DeviceID, the device and type cells stay empty.
                var d = a.DataStorage.Devices.ByID(a.DeviceID);
                var row = dgvActions.Rows[dgvActions.Rows.Add()];
                // Column 0 shows the 1-based Order, and the Sort below puts rows in that order.
                row.Cells[0].Value = a.Order + 1;
                row.Cells[1].Value = a.IsEnabled;
                row.Cells[3].Value = a.Name;
                if (d != null)
                {
                    row.Cells[2].Value = d.Name;
                    row.Cells[2].Tag = d;
                    row.Cells[4].Value = d.DeviceType;
                }
                row.Tag = a;
            }
            dgvActions.Sort(dgvActions.Columns[0], ListSortDirection.Ascending);
            init = false;
        }

        #region private

        private readonly IJob _job;
        /// <summary>
        /// True while code fills grid cells, so those writes do not go back to the actions.
        /// </summary>
        private bool init;

        /// <summary>
        /// All five mode radio buttons share this handler. It reads the current check state, so a
        /// call from the button being unchecked gives the same layout as the call from the one
        /// being checked.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (rbImmediate.Checked)
            {
                // Unchecking cbMaxTime also hides MaxTime through its handler, and makes Update
                // reset MaxExecuteTime to the base date.
                lDayMonth.Visible = lTime.Visible = lWeek.Visible = dtTime.Visible = offsetDay.Visible = offsetMonth.Visible = offsetWeek.Visible = cbMaxTime.Checked = cbMaxTime.Visible = false;
            }
            else
            if (rbMonthly.Checked)
            {
                lDayMonth.Visible = lTime.Visible = dtTime.Visible = offsetMonth.Visible = cbMaxTime.Visible = true;
                // offsetDay and offsetMonth sit at nearly the same spot, so each mode shows at
                // most one of them.
                lWeek.Visible = offsetDay.Visible = offsetWeek.Visible = false;
                lDayMonth.Text = "число";
                lTime.Text = "Время запуска";
            }
            else
            if (rbDay.Checked)
            {
                lTime.Visible = dtTime.Visible = cbMaxTime.Visible = true;
                offsetMonth.Visible = lDayMonth.Visible = lWeek.Visible = offsetDay.Visible = offsetWeek.Visible = false;
                lTime.Text = "Время запуска";
            }
            else
            if (rbPeriod.Checked)
            {
                lDayMonth.Visible = lTime.Visible = dtTime.Visible = offsetDay.Visible = cbMaxTime.Visible = true;
                lWeek.Visible = offsetWeek.Visible = offsetMonth.Visible = false;
                lDayMonth.Text = "Смещение относительно\nначала суток";
                // In periodic mode dtTime holds the period instead of a start time.
                lTime.Text = "Период запуска";
            }
            else
            if (rbWeekly.Checked)
            {
                lTime.Visible = dtTime.Visible = offsetWeek.Visible = lWeek.Visible = cbMaxTime.Visible = true;
                offsetMonth.Visible = lDayMonth.Visible = offsetDay.Visible = false;
                lTime.Text = "Время запуска";
            }
        }

        private void cbMaxTime_CheckedChanged(object sender, EventArgs e)
        {
            MaxTime.Visible = cbMaxTime.Checked;
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            // The action is created before the dialog opens. A cancel drops it and refreshes the
            // job so it does not stay in the collection.
            var a = _job.Actions.CreateAction();
            var f = new ActionSettings(ref a);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The new row is appended and not re-sorted.
                init = true;
                var row = dgvActions.Rows[dgvActions.Rows.Add()];
                var d = a.DataStorage.Devices.ByID(a.DeviceID);
                row.Cells[0].Value = a.Order + 1;
                row.Cells[1].Value = a.IsEnabled;
                row.Cells[2].Value = d.Name;
                row.Cells[2].Tag = d;
                row.Cells[3].Value = a.Name;
                row.Cells[4].Value = d.DeviceType;
                row.Tag = a;
                init = false;
            }
            else
            {
               a.Drop();
               _job.Refresh();
            }
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (dgvActions.CurrentRow == null)
                return;
            // Drops the stored action first, then refreshes the job, then removes the row from the
            // grid.
            var a = dgvActions.CurrentRow.Tag as IJobAction;
            a.Drop();
            _job.Refresh();
            dgvActions.Rows.Remove(dgvActions.CurrentRow);
        }

        private void bSetting_Click(object sender, EventArgs e)
        {
            if (dgvActions.CurrentRow == null)
                return;
            var a = dgvActions.CurrentRow.Tag as IJobAction;
            var f = new ActionSettings(ref a);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // After OK every cell is rewritten from the action, because the dialog may have
                // changed its device, name or enabled flag.
                var row = dgvActions.CurrentRow;
                var d = a.DataStorage.Devices.ByID(a.DeviceID);
                init = true;
                row.Cells[0].Value = a.Order + 1;
                row.Cells[1].Value = a.IsEnabled;
                row.Cells[2].Value = d.Name;
                row.Cells[2].Tag = d;
                row.Cells[3].Value = a.Name;
                row.Cells[4].Value = d.DeviceType;
                row.Tag = a;
                init = false;
            }
        }

        private void bUp_Click(object sender, EventArgs e)
        {
            if (dgvActions.CurrentRow == null)
                return;
            if (dgvActions.CurrentRow.Index == 0)
                return;
            var rw1 = dgvActions.CurrentRow;
            var a1 = rw1.Tag as IJobAction;
            if (a1 == null)
                return;
            var rw2 = dgvActions.Rows[dgvActions.CurrentRow.Index - 1];
            var a2 = rw2.Tag as IJobAction;
            if (a2 == null)
                return;
            // Swaps Order with the row above. Example: a2.Order = 3 and a1.Order = 4; a2 is saved
            // as 999, then a1 as 3, then a2 as 4. This way no two saved actions hold the same
            // Order at any step. a2 gets o + 1, not a1's old value, so the result is a true swap
            // only when the two orders were consecutive.
            var o = a2.Order;
            a2.Order = 999;
            a2.Update();
            a1.Order = o;
            a1.Update();
            a2.Order = o + 1;
            a2.Update();
            rw1.Cells[0].Value = a1.Order + 1;
            rw2.Cells[0].Value = a2.Order + 1;
            dgvActions.Sort(dgvActions.Columns[0], ListSortDirection.Ascending);
        }

        private void bDown_Click(object sender, EventArgs e)
        {
            if (dgvActions.CurrentRow == null)
                return;
            if (dgvActions.CurrentRow.Index == dgvActions.Rows.Count - 1)
                return;
            var rw1 = dgvActions.CurrentRow;
            var a1 = rw1.Tag as IJobAction;
            if (a1 == null)
                return;
            var rw2 = dgvActions.Rows[dgvActions.CurrentRow.Index + 1];
            var a2 = rw2.Tag as IJobAction;
            if (a2 == null)
                return;
            // Mirror of bUp_Click: a1 takes the next row's Order o and that action gets o - 1,
            // again saved through the 999 placeholder.
            var o = a2.Order;
            a2.Order = 999;
            a2.Update();
            a1.Order = o;
            a1.Update();
            a2.Order = o - 1;
            a2.Update();
            rw1.Cells[0].Value = a1.Order + 1;
            rw2.Cells[0].Value = a2.Order + 1;
            dgvActions.Sort(dgvActions.Columns[0], ListSortDirection.Ascending);
        }

        private void dgvActions_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 1 (Active) is saved from user edits. RowIndex -1 is the header, and init
            // screens out writes made by code.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0 && !init)
            {
                var a = dgvActions.Rows[e.RowIndex].Tag as IJobAction;
                if (a == null)
                    return;
                // The action is saved only when the cell really differs from the action's flag.
                if ((bool)dgvActions.Rows[e.RowIndex].Cells[1].Value != a.IsEnabled)
                {
                    a.IsEnabled = (bool)dgvActions.Rows[e.RowIndex].Cells[1].Value;
                    a.Update();
                }
            }
        }

        #endregion private

        protected override void OnLeave(EventArgs e)
        {
            // This Update hides the inherited Control.Update, so this call runs the save and not a
            // repaint.
            Update();
            base.OnLeave(e);
        }

        public void Update()
        {
            bool f;
            // f records whether any field changed, so the job is saved at most once per call.
            f = false;
            // Times are stored on 1900-01-01, and only their time of day carries meaning.
            var base1 = new DateTime(1900, 1, 1);
            if (_job.Name != tbName.Text)
            {
                _job.Name = tbName.Text;
                f = true;
            }
            if (_job.IsEnabled != cbActive.Checked)
            {
                _job.IsEnabled = cbActive.Checked;
                f = true;
            }
            if (_job.StartTime.TimeOfDay != dtTime.Value.TimeOfDay)
            {
                _job.StartTime = base1 + new TimeSpan(dtTime.Value.TimeOfDay.Ticks);
                f = true;
            }
            // With the limit checked, a different time is written; with it unchecked, a nonzero
            // stored limit is reset to the base date.
            if (cbMaxTime.Checked && _job.MaxExecuteTime.TimeOfDay != MaxTime.Value.TimeOfDay)
            {
                _job.MaxExecuteTime = cbMaxTime.Checked ? base1 + MaxTime.Value.TimeOfDay : base1;
                f = true;
            }
            else
            if (!cbMaxTime.Checked && _job.MaxExecuteTime.TimeOfDay > TimeSpan.Zero)
            {
                _job.MaxExecuteTime = base1;
            }
            // StartMode must be written before GetOffset runs, because GetOffset switches on
            // _job.StartMode, so the offset is encoded for the newly chosen mode.
            if (_job.StartMode != GetStartMode())
            {
                _job.StartMode = GetStartMode();
                f = true;
            }
            if (_job.OffsetTime.TimeOfDay != GetOffset().TimeOfDay)
            {
                _job.OffsetTime = GetOffset();
                f = true;
            }
            var options = ((IJobEx)_job).Options == null ? new string[0] : ((IJobEx)_job).Options.Split('=');
            // Whenever a log level is selected the condition holds, so Options is rewritten as
            // "LogLevel=<index>" and the job is marked as changed.
            if ((options.Length > 1 && int.Parse(options[1]) != cbLog.SelectedIndex)
                || cbLog.SelectedIndex >= 0)
            {
                ((IJobEx)_job).Options = "LogLevel=" + cbLog.SelectedIndex;
                f = true;
            }
            if (f)
            {
                // One save covers all changed fields; then the grid holding Row is redrawn to show
                // the new values.
                _job.Update();
                Row.DataGridView.Refresh();
            }
        }

        /// <summary>
        /// Вычисление смещения
        /// </summary>
        private DateTime GetOffset()
        {
            // Immediate and daily modes leave the offset at 00:00 on the base date.
            var d = new DateTime(1900, 1, 1);
            switch (_job.StartMode)
            {
                case TJobStartMode.smWeekly:
                    var b = 0;
                    for (var i = 0; i < 7; i++)
                        if (offsetWeek.Items[i].Checked)
                            b += (1 << i);
                    // Bits 0 to 6 hold the checked days, and 128 is added on top. Example with all
                    // seven days: 127 + 128 = 255, giving 4 hours and 255 - 240 = 15 minutes, so
                    // 04:15.
                    b += 128;
                    d = d.AddHours(b / 60);
                    b -= (b / 60 * 60);
                    d = d.AddMinutes(b);
                    break;

                case TJobStartMode.smMonthly:
                    // Day 1 to 31 becomes 00:01 to 00:31, the form InitJob reads back.
                    d = d.AddMinutes(decimal.ToInt32(offsetMonth.Value));
                    break;

                case TJobStartMode.smPeriod:
                    d += offsetDay.Value.TimeOfDay;
                    break;
            }
            return d;
        }

        /// <summary>
        /// Определение выбранной точки запуска
        /// </summary>
        private TJobStartMode GetStartMode()
        {
            if (rbDay.Checked)
                return TJobStartMode.smTime;
            if (rbImmediate.Checked)
                return TJobStartMode.smImmediate;
            if (rbMonthly.Checked)
                return TJobStartMode.smMonthly;
            if (rbPeriod.Checked)
                return TJobStartMode.smPeriod;
            if (rbWeekly.Checked)
                return TJobStartMode.smWeekly;

            // With no button checked the mode falls back to immediate.
            return TJobStartMode.smImmediate;
        }

        private void bCopy_Click(object sender, EventArgs e)
        {
            if (dgvActions.CurrentRow == null)
                return;
            var a = dgvActions.CurrentRow.Tag as IJobAction;
            // Device, action kind, data and enabled flag are copied into a fresh action, and the
            // dialog opens on the copy. A cancel drops it, as in bAdd_Click.
            var b = _job.Actions.CreateAction();
            b.ActionData = a.ActionData;
            b.ActionID = a.ActionID;
            b.DeviceID = a.DeviceID;
            b.IsEnabled = a.IsEnabled;
            ActionSettings f = new ActionSettings(ref b);
            if (f.ShowDialog() == DialogResult.OK)
            {
                init = true;
                var row = dgvActions.Rows[dgvActions.Rows.Add()];
                var d = b.DataStorage.Devices.ByID(b.DeviceID);
                row.Cells[0].Value = b.Order + 1;
                row.Cells[1].Value = b.IsEnabled;
                row.Cells[2].Value = d.Name;
                row.Cells[2].Tag = d;
                row.Cells[3].Value = b.Name;
                row.Cells[4].Value = d.DeviceType;
                row.Tag = b;
                // Moves the current cell to the new row, keeping the column that was selected.
                dgvActions.CurrentCell = row.Cells[dgvActions.CurrentCell.ColumnIndex];
                init = false;
            }
            else
            {
               b.Drop();
               _job.Refresh();
            }
        }
    }
}
