/*
 * Sets MUL_KOEFF on every parameter with a chosen name, across the driver devices behind the real
 * devices of a chosen type. It can also recompute stored values. Choosing a type fills the
 * parameter list from the same Parameters query that Apply uses, so each name offered is one Apply
 * can match. All changes are submitted together at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PowerExt;

namespace ObleDex
{
    /// <summary>Sets the multiplier of one parameter on every device of a type and, if asked, recomputes the stored measured values.</summary>
    public partial class FUtilMulKoef : XtraForm
    {
        readonly dbPowerExtDataContext ctx;

        public FUtilMulKoef(dbPowerExtDataContext ctx)
        {
            this.ctx = ctx;
            InitializeComponent();
            // EditValue is read back as a Devices_Type through the This value member set on the
            // lookup.
            lookType.Properties.DataSource = ctx.Devices_Type.OrderBy(t => t.TYPE_NAME).ToList();
        }

        // The parameters of the driver devices behind the real devices of the type.
        IEnumerable<adapter_parameters> Parameters(Devices_Type type) =>
            ctx.qit_acc_RealDevice.Where(r => r.DeviceType == type).ToList().Select(r => r.OriginalDev).Where(d => d != null).Distinct()
                .SelectMany(d => d.adapters).SelectMany(a => a.adapter_parameters);

        private void lookType_EditValueChanged(object sender, EventArgs e)
        {
            var type = lookType.EditValue as Devices_Type;
            comboParameter.Properties.Items.Clear();
            // Names are made distinct and sorted. The choice is then cleared so a name from the
            // previous type cannot stay selected.
            if (type != null)
                foreach (var name in Parameters(type).Select(p => p.PARAMETER_NAME).Distinct().OrderBy(n => n))
                    comboParameter.Properties.Items.Add(name);
            comboParameter.EditValue = null;
        }

        private void bApply_Click(object sender, EventArgs e)
        {
            var type = lookType.EditValue as Devices_Type;
            var name = comboParameter.EditValue as string;
            if (type == null || name == null)
            {
                MessageBox.Show("Выберите тип устройства и параметр.", "Коэффициент умножения", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The spin value is a decimal and is converted to double for storage.
            var k = (double)spinKoef.Value;
            int pars = 0, rows = 0;
            foreach (var par in Parameters(type).Where(p => p.PARAMETER_NAME == name).ToList())
            {
                par.MUL_KOEFF = k;
                par.Save();
                pars++;
                // Without recalculation only the multiplier changes, and the stored rows are left
                // as they are.
                if (!checkRecalc.Checked) continue;
                foreach (var d in par.data)
                {
                    // Values are computed from PARAM_VALUE, not the old MEASURE_VALUE, so applying
                    // twice does not compound: PARAM_VALUE 10 with k 1.5 gives 15 each time.
                    d.MEASURE_VALUE = d.PARAM_VALUE * k;
                    d.Save();
                    rows++;
                }
            }
            // Everything is submitted at once. The counts report objects changed, for example 3
            // parameters with 100 rows each shows 3 and 300.
            ctx.SubmitChanges();
            labelResult.Text = string.Format("Изменено параметров: {0}, пересчитано записей: {1}.", pars, rows);
        }
    }
}
