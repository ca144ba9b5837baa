/*
 * Shows the stored data of one device in a read-only grid. SelectAdapter has the signature of an
 * event handler taking AdapterSelectArg, and each call replaces the grid's contents with a fresh
 * snapshot.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using PowerExt;

namespace ObleDex
{
    /// <summary>The device whose data the data view shows.</summary>
    public class AdapterSelectArg : EventArgs
    {
        public AdapterSelectArg(acc_RealDevice rd) { RealDevice = rd; }
        public acc_RealDevice RealDevice { get; }
    }

    /// <summary>Modeless window with the stored data of the device selected in the main window (its adapters' records).</summary>
    public partial class FDataView : XtraForm
    {
        /// <summary>
        /// One flat grid line per stored value; its property names match the grid columns' field
        /// names.
        /// </summary>
        public class Row
        {
            public string Adapter { get; set; }
            public int Record { get; set; }
            public string Parameter { get; set; }
            public double Value { get; set; }
            public double Measure { get; set; }
        }

        public FDataView()
        {
            InitializeComponent();
        }

        public void SelectAdapter(object sender, AdapterSelectArg e)
        {
            var rd = e.RealDevice;
            Text = "Данные: " + (rd?.Name ?? "устройство не выбрано");
            // A null device gives an empty grid. Distinct lists an adapter linked several times
            // only once. Each adapter yields one row per data item of each record, e.g. 2 records
            // of 3 values give 6 rows. ToArray runs the query here, once. A value with no
            // adapter_parameters shows an empty parameter name.
            gridData.DataSource = rd == null ? new Row[0] : rd.acc_ref_adapterss.Select(r => r.adapter).Where(a => a != null).Distinct()
                .SelectMany(a => a.records.SelectMany(rec => rec.data.Select(d => new Row
                {
                    Adapter = a.ADAPTER_NAME, Record = rec.ID_RECORD, Parameter = d.KeyIDs.adapter_parameters?.PARAMETER_NAME,
                    Value = d.PARAM_VALUE, Measure = d.MEASURE_VALUE
                }))).ToArray();
        }
    }
}
