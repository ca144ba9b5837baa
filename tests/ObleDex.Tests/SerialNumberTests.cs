/*
 * Checks the serial-number updaters of ImportFromStandardDevicesLogic against imported meters
 * whose device data comes in different text formats. Each test builds a fresh database through
 * Meters and runs one or more updaters on its context. It then reads SERIAL_NUM back through
 * Serials, so the assertions see only stored values. The per-type updaters run one at a time to
 * show each touches only its own type. The combined updater is checked for isolating a device that
 * yields no serial and for skipping partial copies and untyped devices.
 */
using System.Linq;
using System.Windows.Forms;
using PowerExt;
using Xunit;
using static ObleDex.Tests.DriverRegistry;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The serial-number updates of Main3.ImportsAndGroupMoves.cs's menu, from the DEVICE_DATA of each device's driver copy.</summary>
    public class SerialNumberTests
    {
        /// <summary>
        /// Builds one device type per distinct guid, so repeated guids share a type, and imports
        /// one device per tuple named "М" plus its index; with fewer than ten meters, name order is
        /// tuple order.
        /// </summary>
        static (string db, dbPowerExtDataContext ctx) Meters(params (string guid, string data)[] meters)
        {
            var db = NewDb();
            var ctx = Open(db);
            var types = meters.Select(m => m.guid).Distinct().ToDictionary(g => g, g => Type(ctx, g, g));
            Import(ctx, meters.Select((m, i) => Device(ctx, "М" + i, types[m.guid], m.data, 1, 1)).ToArray());
            return (db, ctx);
        }

        /// <summary>
        /// Uses a separate context on the same database, so only committed values count; ordering
        /// by Name returns them in tuple order, with "Я" after every "М" name.
        /// </summary>
        static string[] Serials(string db) => Open(db).qit_acc_RealDevice.OrderBy(r => r.Name).Select(r => r.SERIAL_NUM).ToArray();

        [Fact]
        public void EachDeviceTypeReadsItsSerialFromItsOwnDataFormat()
        {
            // The fourth meter is a Neva with Mercury-style data and stays null through all three
            // calls, so neither the Neva nor the Mercury updater reads another type's device or
            // format.
            var (db, ctx) = Meters((Neva, "[Common]\r\nSerialNumber=N-11\r\n"), (Mercury, "[PROPERTIES]\r\nSERIAL_NUMBER=M-22"),
                (Smarton, "<Device><Settings SN=\"S-33\"/></Device>"), (Neva, "[PROPERTIES]\r\nSERIAL_NUMBER=M-44"));

            ImportFromStandardDevicesLogic.UpdateSerialNumbersForNeva(ctx);
            Assert.Equal(new[] { "N-11", null, null, null }, Serials(db));
            ImportFromStandardDevicesLogic.UpdateSerialNumbersForSmartOn(ctx);
            Assert.Equal(new[] { "N-11", null, "S-33", null }, Serials(db));
            ImportFromStandardDevicesLogic.UpdateSerialNumbersForMercury23x(ctx);
            Assert.Equal(new[] { "N-11", "M-22", "S-33", null }, Serials(db));
        }

        [Fact]
        public void AllTypesUpdateTogetherAndAnUnreadableDeviceOnlyReportsItself()
        {
            // The second meter is a Smarton whose Settings element has no SN attribute; these
            // lines end in \n alone, unlike the \r\n of the first test.
            var (db, ctx) = Meters((Neva, "[Common]\nSerialNumber=N-1"), (Smarton, "<Device><Settings/></Device>"), (Mercury, "[PROPERTIES]\nSERIAL_NUMBER=M-3"),
                (Smarton, "<Device><Settings SN=\"S-4\"/></Device>"));
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                // Exactly one message containing Ошибка is expected, yet the Neva, Mercury and
                // other Smarton serials are still written, as the assertion after the block shows.
                ImportFromStandardDevicesLogic.UpdateSerialNumbersForAllAvailableDeviceTypes(ctx);
                Assert.Single(dialogs.Shown, s => s.Contains("Ошибка"));
            }
            Assert.Equal(new[] { "N-1", null, "M-3", "S-4" }, Serials(db));
        }

        [Fact]
        public void OnlyFullCopiesOfTheDriverDeviceAreUpdatedAndUntypedDevicesAreSkipped()
        {
            // The third meter's data lacks a SerialNumber key, so its prior value "old", set
            // below, must survive the update.
            var (db, ctx) = Meters((Neva, "[Common]\nSerialNumber=N-1"), (Neva, "[Common]\nSerialNumber=N-2"), (Neva, "[Common]\nOther=1"));
            var partial = ctx.qit_acc_RealDevice.Single(r => r.Name == "М1");
            // Removing one adapter stops М1 from being a full copy of its driver device, so its
            // serial stays null although its data holds N-2.
            partial.acc_ref_adapterss.First().Delete();
            // "Я" has no DeviceType; keeping "keep" shows such devices are passed over without
            // breaking the run.
            var untyped = new acc_RealDevice(ctx) { Name = "Я", SERIAL_NUM = "keep" };
            ctx.qit_acc_RealDevice.Single(r => r.Name == "М2").SERIAL_NUM = "old";
            ctx.CommitChanges();

            ImportFromStandardDevicesLogic.UpdateSerialNumbersForAllAvailableDeviceTypes(ctx);

            Assert.Equal(new[] { "N-1", null, "old", "keep" }, Serials(db));
        }
    }
}
