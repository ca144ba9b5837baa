using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ObleDex.Properties;
using PowerCommon;

namespace ObleDex
{
    // Форма опроса устройств
    public class FJobs : Form
    {
        private DataGridView dgvJobs;
        private DataGridViewTextBoxColumn cJob;
        private DataGridViewTextBoxColumn cActivity;
        private DataGridViewTextBoxColumn cType;
        private DataGridViewTextBoxColumn cTime;
        private DataGridViewTextBoxColumn cStep;

        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton bAddTask;
        private ToolStripButton bDelTask;

        private PowerExt.dbPowerExtDataContext _db = null;
        private IJobs _jobs = null;
        /// <summary>
        /// A value of -1 means no job is open in the lower panel yet.
        /// </summary>
        private int jobIndex = -1;

        public FJobs(PowerExt.dbPowerExtDataContext db)
        {
            InitializeComponent();
            this._db = db;
        }

        private void InitializeComponent() {
            this.dgvJobs = new System.Windows.Forms.DataGridView();
            this.cJob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cActivity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bAddTask = new System.Windows.Forms.ToolStripButton();
            this.bDelTask = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvJobs
            // 
            this.dgvJobs.AllowUserToAddRows = false;
            this.dgvJobs.AllowUserToDeleteRows = false;
            this.dgvJobs.AllowUserToResizeRows = false;
            this.dgvJobs.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvJobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cJob,
            this.cActivity,
            this.cType,
            this.cTime,
            this.cStep});
            this.dgvJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJobs.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgvJobs.Location = new System.Drawing.Point(0, 0);
            this.dgvJobs.Name = "dgvJobs";
            this.dgvJobs.RowHeadersVisible = false;
            this.dgvJobs.Size = new System.Drawing.Size(824, 135);
            this.dgvJobs.TabIndex = 1;
            this.dgvJobs.VirtualMode = true;
            this.dgvJobs.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvJobs_CellPainting);
            this.dgvJobs.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvJobs_CellValueNeeded);
            this.dgvJobs.CurrentCellChanged += new System.EventHandler(this.dgvJobs_CurrentCellChanged);
            // 
            // cJob
            // 
            this.cJob.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cJob.HeaderText = "Задание";
            this.cJob.MinimumWidth = 200;
            this.cJob.Name = "cJob";
            this.cJob.ReadOnly = true;
            this.cJob.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cActivity
            // 
            this.cActivity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cActivity.HeaderText = "Активно";
            this.cActivity.Name = "cActivity";
            this.cActivity.ReadOnly = true;
            this.cActivity.Width = 74;
            // 
            // cType
            // 
            this.cType.HeaderText = "Режим запуска";
            this.cType.Name = "cType";
            this.cType.ReadOnly = true;
            this.cType.Width = 115;
            // 
            // cTime
            // 
            this.cTime.HeaderText = "Время/Период";
            this.cTime.Name = "cTime";
            this.cTime.ReadOnly = true;
            this.cTime.Width = 80;
            // 
            // cStep
            // 
            this.cStep.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cStep.HeaderText = "Смещение";
            this.cStep.Name = "cStep";
            this.cStep.ReadOnly = true;
            this.cStep.Width = 84;
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.dgvJobs);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(828, 459);
            this.splitContainer.SplitterPosition = 135;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.Text = "splitContainer";
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(828, 459);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(828, 484);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1 
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddTask,
            this.bDelTask});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(828, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            // 
            // bAddTask
            // 
            this.bAddTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bAddTask.Image = global::ObleDex.Properties.Resources.NewCard;
            this.bAddTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAddTask.Name = "bAddTask";
            this.bAddTask.Size = new System.Drawing.Size(23, 22);
            this.bAddTask.Text = "toolStripButton1";
            this.bAddTask.ToolTipText = "Добавить задание";
            this.bAddTask.Click += new System.EventHandler(this.bAddTask_Click);
            // 
            // bDelTask
            // 
            this.bDelTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bDelTask.Image = global::ObleDex.Properties.Resources.Delete;
            this.bDelTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDelTask.Name = "bDelTask";
            this.bDelTask.Size = new System.Drawing.Size(23, 22);
            this.bDelTask.Text = "toolStripButton2";
            this.bDelTask.ToolTipText = "Удалить задание";
            this.bDelTask.Click += new System.EventHandler(this.bDelTask_Click);
            // 
            // FJobs
            // 
            this.ClientSize = new System.Drawing.Size(828, 484);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FJobs";
            this.Text = "Задачи";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FJobs_FormClosing);
            this.Load += new System.EventHandler(this.FJobs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private void FJobs_Load(object sender, EventArgs e)
        {
            // The form closes without loading rows if there is no context or its connection is not
            // open.
            if (this._db == null || this._db.Connection.State != ConnectionState.Open)
                this.Close();
            else
            {
                // добавляем строки
                this._jobs = this._db.Storage.Jobs;
                for (int i = 0; i < this._jobs.Count; i++)
                {
                    var job = this._jobs.ByIndex(i);
                    // The row Tag holds the job. The grid is in VirtualMode and reads every cell's
                    // text from this Tag in CellValueNeeded.
                    var row = new DataGridViewRow() { Tag = job };
                    this.dgvJobs.Rows.Add(row);
                }
            }
        }

        private string GetOffset(TJobStartMode mode, DateTime time) {
            var result = "";
            switch (mode) {
                case TJobStartMode.smWeekly:
                    // In weekly mode the weekdays are bits of hour*60+minute of OffsetTime, with
                    // bit 0 as Monday. For example, 00:05 gives t=5, bits 0 and 2, and so "пн ср
                    // ".
                    int t = (time.Hour * 60) + time.Minute;
                    for (int i = 0; i < 7; i++) {
                        if ((t & (1 << i)) != 0)
                            result += i==0?"пн ":(i == 1? "вт ": (i == 2? "ср ": (i == 3? "чт ": (i == 4? "пт ": (i == 5? "сб ": (i == 6? "вс ": ""))))));
                    }
                    break;
                case TJobStartMode.smPeriod:
                    result = "начиная с " + time.ToString("HH:mm:ss");
                    break;
                case TJobStartMode.smMonthly:
                    // In monthly mode the day of the month is stored in the Minute field. For
                    // example, 00:15 gives "каждый 15д.".
                    result = "каждый " + time.Minute.ToString() + "д.";
                    break;
            }
            
            return result;
        }

        /// <summary>
        /// Modes not listed here give an empty string.
        /// </summary>
        private string JobStartMode(TJobStartMode mode) {
            var s = "";
            switch (mode) {
                case TJobStartMode.smImmediate:
                    s = "по требованию";
                    break;
                case TJobStartMode.smMonthly:
                    s = "ежемесячно";
                    break;
                case TJobStartMode.smPeriod:
                    s = "периодически";
                    break;
                case TJobStartMode.smTime:
                    s = "ежедневно";
                    break;
                case TJobStartMode.smWeekly:
                    s = "по дням недели";
                    break;
            }
            return s;  
        }
        

        private void dgvJobs_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dgvJobs.CurrentRow != null && this.jobIndex != this.dgvJobs.CurrentRow.Index && this.dgvJobs.CurrentRow.Index >= 0)
            {
                while (this.splitContainer.Panel2.Controls.Count > 0)
                    this.splitContainer.Panel2.Controls.RemoveAt(0);
                var pj = this.dgvJobs.Rows[this.dgvJobs.CurrentRow.Index].Tag as IJob;
                if (pj == null) return;
                // jobIndex changes only after the row is known to carry a job.
                this.jobIndex = this.dgvJobs.CurrentRow.Index;
                var ctrl = new JobView(ref pj) { Dock = DockStyle.Fill, Row = this.dgvJobs.CurrentRow };
                this.splitContainer.Panel2.Controls.Add(ctrl);
            }

        }

        private void dgvJobs_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void dgvJobs_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Column indexes follow the AddRange order: name, enabled, mode, time, offset.
            var job = this.dgvJobs.Rows[e.RowIndex].Tag as IJob;
            switch (e.ColumnIndex) {
                case 0:
                    e.Value = job.Name;
                    break;
                case 1:
                    e.Value = job.IsEnabled?"да":"нет";
                    break;
                case 2:
                    e.Value = JobStartMode(job.StartMode);
                    break;
                case 3:
                    e.Value = job.StartTime.ToString("HH:mm:ss");
                    break;
                case 4:
                    e.Value = GetOffset(job.StartMode, job.OffsetTime);
                    break;
            }
        }

        private void FJobs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Panel2 holds at most one control, the JobView added in CurrentCellChanged.
            if (this.splitContainer.Panel2.Controls.Count > 0)
            {
                var pe = this.splitContainer.Panel2.Controls[0] as JobView;
                pe.Update();
            }
        }

        private void bAddTask_Click(object sender, EventArgs e) {
            var t = this._jobs.CreateJob();
            var row = new DataGridViewRow() { Tag = t };
            var index = this.dgvJobs.Rows.Add(row);
            // Setting CurrentCell raises CurrentCellChanged, which opens the new job in the lower
            // panel.
            this.dgvJobs.CurrentCell = this.dgvJobs.Rows[index].Cells[0];
        }

        private void bDelTask_Click(object sender, EventArgs e) {
            if(this.dgvJobs.CurrentRow != null) {
                var job = this.dgvJobs.CurrentRow.Tag as IJob;
                // Its editor goes first; the row that becomes current opens its own job.
                this.splitContainer.Panel2.Controls.Clear();
                // The job is dropped from storage first, and only then is its grid row removed.
                job.Drop();
                this.jobIndex = -1;
                this.dgvJobs.Rows.Remove(this.dgvJobs.CurrentRow);
            }
        }
    }
}
