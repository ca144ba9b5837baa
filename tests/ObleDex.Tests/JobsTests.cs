/*
 * Drives the job scheduler window end to end on a storage opened through a connection list. Two
 * driver devices and one timed job with one action are stored first. Then FJobs is shown, and its
 * grid, its job editor (JobView) and the action dialog are worked through their private fields and
 * handlers. After the window closes, a second connection checks what reached the tables, and a
 * second window deletes the job. A separate test checks that the action dialog refuses an action
 * with no device.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PowerCommon;
using PowerExt;
using PowerStorage;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The task scheduler (FJobs, JobView, ActionSettings) over the storage's jobs.</summary>
    public class JobsTests
    {
        [Fact]
        public void JobsAreListedAndEditedWithTheirActions()
        {
            // The connection list is disposed at the end, after both windows and every extra
            // connection made from it.
            using (var list = new ConnectionList())
            {
                var db = list.Connect();
                var meter = new devices(db.Context) { DEVICE_NAME = "Меркурий", DEVICE_CLSID = DriverRegistry.Mercury, DEVICE_TYPE_NAME = "Меркурий 230" };
                var neva = new devices(db.Context) { DEVICE_NAME = "Нева", DEVICE_CLSID = DriverRegistry.Neva, DEVICE_TYPE_NAME = "Нева МТ" };
                db.Context.SubmitChanges();
                var job = db.Context.Storage.Jobs.CreateJob();
                job.Name = "Ночной опрос";
                job.IsEnabled = true;
                job.StartMode = TJobStartMode.smTime;
                // The grid shows only the time of day of StartTime, as "03:30:00" in its fourth
                // column.
                job.StartTime = new DateTime(1900, 1, 1, 3, 30, 0);
                job.Update();
                var step = job.Actions.CreateAction();
                step.DeviceID = meter.DEVICE_ID;
                step.ActionID = DeviceDriver.ReadSerial;
                step.Update();

                using (var f = new FJobs(db.Context))
                {
                    f.Show();
                    // Pumping the message queue once lets the shown form handle its pending
                    // messages before the grid is read.
                    Application.DoEvents();
                    var grid = Field<DataGridView>(f, "dgvJobs");
                    // Expected cells are the name, the enabled flag shown as "да", smTime shown as
                    // the daily mode, the start time and an empty last column.
                    Assert.Equal(new object[] { "Ночной опрос", "да", "ежедневно", "03:30:00", "" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                    // Making a cell of the first row current selects the job, and FJobs then
                    // places a JobView for it in the split container's second panel.
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    var view = (JobView)Field<DevExpress.XtraEditors.SplitContainerControl>(f, "splitContainer").Panel2.Controls[0];
                    var actions = Field<DataGridView>(view, "dgvActions");
                    // The action row holds its order 1, its enabled flag, the device name, the
                    // caption of DeviceDriver.ReadSerial and the device type name.
                    Assert.Equal(new object[] { 1, true, "Меркурий", "Чтение заводского номера", "Меркурий 230" }, actions.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                    // A new job opens below; deleting it opens the job that takes its row.
                    Call(f, "bAddTask_Click");
                    Assert.Equal("Новое задание", grid.Rows[1].Cells[0].Value);
                    // The editor is read from the panel again, because the selection change put a
                    // new JobView there.
                    Assert.Equal("Новое задание", ((JobView)Field<DevExpress.XtraEditors.SplitContainerControl>(f, "splitContainer").Panel2.Controls[0]).Job.Name);
                    Call(f, "bDelTask_Click");
                    Assert.Equal(1, grid.RowCount);
                    // After the deletion the panel holds another JobView, so view and actions are
                    // fetched again before use.
                    view = (JobView)Field<DevExpress.XtraEditors.SplitContainerControl>(f, "splitContainer").Panel2.Controls[0];
                    Assert.Equal("Ночной опрос", view.Job.Name);
                    actions = Field<DataGridView>(view, "dgvActions");

                    // The step takes data in its properties, its copy takes them along; with the step deleted, the next new one follows the copy.
                    using (new Dialogs(d => { Field<TextBox>(d, "tbData").Text = "fast"; Field<Button>(d, "bOK").PerformClick(); return d.DialogResult; }))
                        Field<ToolStripButton>(view, "bSetting").PerformClick();
                    // The copy's dialog is confirmed unchanged, so the copy keeps the data "fast"
                    // set on the original.
                    using (new Dialogs(d => { Field<Button>(d, "bOK").PerformClick(); return d.DialogResult; }))
                        Field<ToolStripButton>(view, "bCopy").PerformClick();
                    // The original step is in the first row; deleting it leaves only the copy,
                    // whose order is 2.
                    actions.CurrentCell = actions.Rows[0].Cells[0];
                    Field<ToolStripButton>(view, "bDelete").PerformClick();

                    // A second action through the action dialog: the other device, its clock sync, with data.
                    using (new Dialogs(d =>
                    {
                        // The dialog is cast to ActionSettings to reach its own controls.
                        var s = (ActionSettings)d;
                        // Index 1 in each combo picks the second device (Нева) and the second
                        // driver action (clock sync), as the row check below confirms.
                        Field<ComboBox>(s, "cbDevice").SelectedIndex = 1;
                        Field<ComboBox>(s, "cbAction").SelectedIndex = 1;
                        Field<CheckBox>(s, "cbEnabled").Checked = true;
                        Field<TextBox>(s, "tbData").Text = "tz=3";
                        Field<Button>(s, "bOK").PerformClick();
                        return s.DialogResult;
                    }))
                        Call(view, "bAdd_Click");
                    // Order 3 follows from the steps so far: the original had 1 and its copy 2,
                    // the original was deleted, and the new action takes the number after the
                    // copy's.
                    Assert.Equal(new object[] { 3, true, "Нева", "Синхронизация времени", "Нева МТ" }, actions.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                    // Up: the new action runs first.
                    actions.CurrentCell = actions.Rows[1].Cells[0];
                    // Moving the new row up swaps the orders, so the stored rows end up as Нева
                    // with order 1 and the meter's copy with order 2.
                    Call(view, "bUp_Click");
                    // Cancelling the dialog of a new action or of a copy leaves no action behind.
                    using (new Dialogs(DialogResult.Cancel))
                        Call(view, "bAdd_Click");
                    using (new Dialogs(DialogResult.Cancel))
                        Field<ToolStripButton>(view, "bCopy").PerformClick();

                    // The job's run settings: weekly on Monday and Wednesday, saved when the window closes.
                    Field<TextBox>(view, "tbName").Text = "Опрос по средам";
                    // Weekly mode with the first and third entries of the week list checked gives
                    // the job a Monday-and-Wednesday schedule.
                    Field<RadioButton>(view, "rbWeekly").Checked = true;
                    var week = Field<ListView>(view, "offsetWeek");
                    week.Items[0].Checked = week.Items[2].Checked = true;
                    // Log index 1 reaches the job's options as "LogLevel=1", which is checked
                    // below.
                    Field<ComboBox>(view, "cbLog").SelectedIndex = 1;
                    // Still two rows: both cancelled dialogs left nothing behind.
                    Assert.Equal(2, actions.RowCount);

                    // Closing the window is what stores the job's edits.
                    f.Close();
                }

                // A fresh connection from the same list reads the committed rows.
                var other = list.Connect().Context;
                var row = other.Query<jobs>().Single();
                // The start mode is compared as its int value, and JOB_OPTION is decoded from
                // UTF-8 bytes.
                Assert.Equal(("Опрос по средам", (int)TJobStartMode.smWeekly, new DateTime(1900, 1, 1, 2, 13, 0), "LogLevel=1"),
                    (row.JOB_NAME, row.START_MODE, row.OFFSET_TIME, System.Text.Encoding.UTF8.GetString(row.JOB_OPTION)));
                // The actions are sorted by ACTION_ORDER, so the moved-up Нева action has to come
                // first.
                Assert.Equal(new[] { (neva.DEVICE_ID, DeviceDriver.SyncClock, true, "tz=3", 1), (meter.DEVICE_ID, DeviceDriver.ReadSerial, true, "fast", 2) },
                    other.Query<job_actions>().OrderBy(a => a.ACTION_ORDER).ToList().Select(a => (a.DEVICE_ID, a.ACTION_ID, a.IS_ENABLED, a.ACTION_DATA, a.ACTION_ORDER)));

                // Deleting the only job takes its editor away, so the window closes and the job stays deleted.
                using (var f = new FJobs(list.Connect().Context))
                {
                    f.Show();
                    Application.DoEvents();
                    // As in the first window, a cell of the job's row is made current before the
                    // delete button is clicked.
                    Field<DataGridView>(f, "dgvJobs").CurrentCell = Field<DataGridView>(f, "dgvJobs").Rows[0].Cells[1];
                    Field<ToolStripButton>(f, "bDelTask").PerformClick();
                    // With the only job gone, no JobView is left in the panel.
                    Assert.Empty(Field<DevExpress.XtraEditors.SplitContainerControl>(f, "splitContainer").Panel2.Controls);
                    f.Close();
                }
                Assert.Empty(list.Connect().Context.Query<jobs>());
            }
        }

        [Fact]
        public void AnActionWithoutDeviceIsRefusedByItsDialog()
        {
            using (var list = new ConnectionList())
            {
                // The action belongs to a job on which Update is never called, and no device is
                // set on it, so its DeviceID is 0 unless the dialog assigns one.
                var step = list.Connect().Context.Storage.Jobs.CreateJob().Actions.CreateAction();
                using (var f = new ActionSettings(ref step))
                using (var d = new Dialogs(DialogResult.OK))
                {
                    f.Show();
                    Field<Button>(f, "bOK").PerformClick();
                    // Pressing OK without a device shows exactly one message.
                    Assert.Single(d.Shown);
                    // DialogResult stays None, so the dialog does not close.
                    Assert.Equal(DialogResult.None, f.DialogResult);
                }
                // The refused dialog leaves the action without a device.
                Assert.Equal(0, step.DeviceID);
            }
        }
    }
}
