/*
 * Edits one schedule: grid rows are scenarios with their switching points, and the days array maps
 * each day slot to a scenario's row index, where 0 is the first scenario. After every edit
 * FillScenarios rebuilds the combo and the list of assigned days from both. Removing rows shifts
 * the stored indexes. OK checks each scenario's points, then writes the text and crc back to the
 * schedule and commits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    // Сценарии расписания и их назначение дням календаря
    public partial class ApplyScenariosToCalendarDaysForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly dbPowerExtDataContext _db;
        private readonly schedules _schedule;
        private readonly int[] days;

        public ApplyScenariosToCalendarDaysForm(dbPowerExtDataContext db, schedules schedule)
        {
            InitializeComponent();
            _db = db;
            _schedule = schedule;
            var content = ScheduleContent.Parse(schedule.data);
            days = content.Days;
            foreach (var s in content.Scenarios)
                gridScenarios.Rows.Add(s.Name, s.Points);
            Text = "Расписание: " + schedule.name;
            FillScenarios();
        }

        /// <summary>Сценарии из таблицы (без пустых строк); первый действует во все дни без назначения.</summary>
        private ScheduleContent.Scenario[] Scenarios() =>
            gridScenarios.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => new ScheduleContent.Scenario { Name = r.Cells[0].Value as string ?? "", Points = r.Cells[1].Value as string ?? "" }).ToArray();

        private void FillScenarios()
        {
            var names = Scenarios().Select((s, i) => (i + 1) + ". " + s.Name).ToArray();
            var sel = cbScenario.SelectedIndex;
            cbScenario.Items.Clear();
            cbScenario.Items.AddRange(names);
            // The old selection is clamped to the new list. For example, -1 becomes 0, and 4
            // becomes 2 when three names remain. An empty list gives -1.
            cbScenario.SelectedIndex = Math.Min(Math.Max(sel, 0), names.Length - 1);
            listDays.Items.Clear();
            // Year 2000 is a leap year, so the walk reaches every slot including 29 February. Only
            // days that are not 0 are listed, and "?" marks an index past the last scenario.
            for (var d = new DateTime(2000, 1, 1); d.Year == 2000; d = d.AddDays(1))
                if (days[ScheduleContent.DayIndex(d)] > 0)
                    listDays.Items.Add(d.ToString("dd.MM") + " - " + (days[ScheduleContent.DayIndex(d)] < names.Length ? names[days[ScheduleContent.DayIndex(d)]] : "?"));
        }

        private void gridScenarios_CellEndEdit(object sender, DataGridViewCellEventArgs e) => FillScenarios();

        /// <summary>Дни удалённого сценария переходят к первому, дни следующих сдвигаются с ними (Mono на Delete даёт только RowsRemoved
        /// и так же убирает и возвращает строку новой записи, что ничего не меняет).</summary>
        private void gridScenarios_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // While the new-record row exists, Rows.Count is one more than Scenarios(). Equal
            // counts mean that row itself was removed, so the indexes stay as they are.
            if (gridScenarios.Rows.Count == Scenarios().Length)
                return;
            // For example, removing one row at index 2 sets days holding 2 to 0 and turns 3 into
            // 2, while 0 and 1 stay unchanged.
            for (var i = 0; i < days.Length; i++)
                if (days[i] >= e.RowIndex)
                    days[i] = days[i] < e.RowIndex + e.RowCount ? 0 : days[i] - e.RowCount;
            FillScenarios();
        }

        private void bApply_Click(object sender, EventArgs e)
        {
            if (cbScenario.SelectedIndex < 0)
                return;
            for (var d = calendar.SelectionStart.Date; d <= calendar.SelectionEnd.Date; d = d.AddDays(1))
                days[ScheduleContent.DayIndex(d)] = cbScenario.SelectedIndex;
            FillScenarios();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Indexes past the last scenario are saved as 0.
            var content = new ScheduleContent { Scenarios = Scenarios().ToList(), Days = days.Select(d => d < Scenarios().Length ? d : 0).ToArray() };
            try
            {
                // ParsePoints runs only for its ArgumentException. The first bad scenario stops
                // the save and keeps the dialog open.
                content.Scenarios.ForEach(s => ScheduleContent.ParsePoints(s.Points));
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Расписание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _schedule.data = content.ToString();
            _schedule.crc = content.Crc;
            _schedule.Save();
            _db.CommitChanges();
            // bOK has no DialogResult of its own, so the dialog closes only here, after the
            // commit.
            DialogResult = DialogResult.OK;
        }
    }
}
