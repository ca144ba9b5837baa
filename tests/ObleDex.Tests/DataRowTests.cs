/*
 * Checks that a data row finds its record and adapter parameter through KeyIDs from the numeric
 * ids it is given, and that an id matching no committed parameter gives null.
 */
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    public class DataRowTests
    {
        [Fact]
        public void RecordAndParameterAreFoundByTheirKeys()
        {
            var ctx = Open(NewDb());
            var rec = new records(ctx);
            var par = new adapter_parameters(ctx) { PARAMETER_NAME = "P" };
            ctx.CommitChanges();

            var row = new data(ctx) { ID_RECORD = (uint)rec.ID_RECORD, ID_PARAMETER = (uint)par.ID_PARAMETER, PARAM_VALUE = 1500, MEASURE_VALUE = 1.5 };
            Assert.Same(rec, row.KeyIDs.records);
            Assert.Same(par, row.KeyIDs.adapter_parameters);
            Assert.Equal((uint)rec.ID_RECORD, row.ID_RECORD);

            // Adding 1000 moves the id past the only parameter committed, so KeyIDs must stop
            // returning par.
            row.ID_PARAMETER = (uint)par.ID_PARAMETER + 1000;
            Assert.Null(row.KeyIDs.adapter_parameters);
        }
    }
}
