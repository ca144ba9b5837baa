/*
 * Calls ImportFromStandardDevicesLogic.ImportMainMethod directly in each of its four modes, with
 * no form, then reopens the database in a fresh context to check the stored real devices, adapters
 * and parameters. The arguments are devices, adapters, mode, adapter types, device templates and
 * the target device, then the added and updated lists that the call fills, and the context. Modes
 * that add to an existing device pass null devices and templates, and only the child modes pass
 * types.
 */
using System.Collections.Generic;
using System.Linq;
using PowerExt;
using Xunit;
using static ObleDex.Tests.DriverRegistry;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The four import modes and the serial-number updates, as ImportDevicesForm and Main3.ImportsAndGroupMoves.cs call them.</summary>
    public class ImportFromStandardDevicesTests
    {
        [Fact]
        public void FullCopyCopiesSelectedAdaptersWithParametersAndAppliesTheTemplate()
        {
            var db = NewDb();
            var ctx = Open(db);
            var meter = Type(ctx, "Счётчик");
            // Adapters hold two, three and one parameters; the call leaves out logical id 2 and
            // applies an empty template of the meter type.
            var dev = Device(ctx, "Счётчик 5", meter, null, 2, 3, 1);
            ctx.CommitChanges();
            var tmpl = new template(ctx) { template_name = "Пустой", parent_device_type = meter };
            ctx.CommitChanges();

            var added = new List<acc_RealDevice>();
            ImportFromStandardDevicesLogic.ImportMainMethod(new List<devices> { dev }, dev.adapters.Where(a => a.ADAPTER_LOGICAL_ID != 2).ToList(),
                ImportMode.ImportDevicesAsFullCopy, null, new Dictionary<devices, template> { { dev, tmpl } }, null, added, new List<acc_RealDevice>(), ctx);

            var rd = Open(db).qit_acc_RealDevice.Single();
            Assert.Equal(new[] { rd.Id_RealDevice }, added.Select(r => r.Id_RealDevice));
            Assert.Equal(("Счётчик 5", meter.Id), (rd.Name, rd.DeviceType.Id));
            // A ? marks a parameter whose source adapter is named differently from the copy it
            // hangs on. The expected Канал 1:1,2 and Канал 3:1 show that copies keep their source
            // names and that no parameter moves.
            Assert.Equal(new[] { "Канал 1:1,2", "Канал 3:1" }, rd.acc_ref_adapterss.OrderBy(a => a.logical_id)
                .Select(a => a.Name + ":" + string.Join(",", a.acc_ref_parameters.Select(p => p.logical_id + (p.adapter_parameters.ADAPTER.ADAPTER_NAME == a.Name ? "" : "?")))));
        }

        [Fact]
        public void AddingAdaptersAsChildrenMakesAChildWithAnArchivePerAdapter()
        {
            var db = NewDb();
            var ctx = Open(db);
            var hub = Type(ctx, "Концентратор");
            var channel = Type(ctx, "Канал");
            var dev = Device(ctx, "УСПД", hub, null, 2, 1);
            ctx.CommitChanges();

            var added = new List<acc_RealDevice>();
            ImportFromStandardDevicesLogic.ImportMainMethod(new List<devices> { dev }, dev.adapters.ToList(), ImportMode.ImportDevicesWithAddingAdaptersAsChildren,
                dev.adapters.ToDictionary(a => a, a => channel), new Dictionary<devices, template> { { dev, null } }, null, added, new List<acc_RealDevice>(), ctx);

            // Every parent parameter is marked used_in_child. Each adapter becomes a child of type
            // Канал with one archive Архив, logical id 0, whose parameters point to the same
            // source parameters without that mark.
            var parent = Open(db).qit_acc_RealDevice.Single(r => r.Parent == null);
            Assert.Equal(parent.Id_RealDevice, added.Single().Id_RealDevice);
            Assert.True(parent.acc_ref_adapterss.SelectMany(a => a.acc_ref_parameters).All(p => p.used_in_child));
            Assert.Equal(new[] { "Канал 1", "Канал 2" }, parent.acc_RealDeviceCollection.Select(c => c.Name).OrderBy(n => n));
            foreach (var child in parent.acc_RealDeviceCollection)
            {
                var arch = child.acc_ref_adapterss.Single();
                Assert.Equal(("Архив", 0, "Канал"), (arch.Name, arch.logical_id, child.DeviceType.TYPE_NAME));
                var own = parent.acc_ref_adapterss.Single(a => a.Name == child.Name).acc_ref_parameters;
                Assert.Equal(own.Select(p => p.adapter_parameters.ID_PARAMETER).OrderBy(i => i), arch.acc_ref_parameters.Select(p => p.adapter_parameters.ID_PARAMETER).OrderBy(i => i));
                Assert.All(arch.acc_ref_parameters, p => Assert.False(p.used_in_child));
            }
        }

        [Fact]
        public void AddingAdaptersToADeviceGivesTakenLogicalIdsTheNextFreeOne()
        {
            var db = NewDb();
            var ctx = Open(db);
            var meter = Type(ctx, "Счётчик");
            var rd = Import(ctx, Device(ctx, "А", meter, null, 1, 1)).Single();
            var other = Device(ctx, "Б", meter, null, 2, 1, 1);
            ctx.CommitChanges();

            var updated = new List<acc_RealDevice>();
            // The first call adds Б's adapters 2 and 3, which take ids 3 and 4 because 1 and 2 are
            // used. In the second call adapter 1 is taken and ids 1 to 4 are used, so it gets 5,
            // as the two-parameter check confirms.
            ImportFromStandardDevicesLogic.ImportMainMethod(null, other.adapters.Where(a => a.ADAPTER_LOGICAL_ID != 1).ToList(), ImportMode.AddAdaptersToRealDevice,
                null, null, rd, new List<acc_RealDevice>(), updated, ctx);
            ImportFromStandardDevicesLogic.ImportMainMethod(null, other.adapters.Where(a => a.ADAPTER_LOGICAL_ID == 1).ToList(), ImportMode.AddAdaptersToRealDevice,
                null, null, rd, new List<acc_RealDevice>(), updated, ctx);

            var same = Open(db).GetObjectByKey<acc_RealDevice>(rd.Id_RealDevice);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, same.acc_ref_adapterss.Select(a => a.logical_id).OrderBy(i => i));
            Assert.Equal(2, same.acc_ref_adapterss.Single(a => a.logical_id == 5).acc_ref_parameters.Count);
            // Three entries in updated are expected across the two calls.
            Assert.Equal(3, updated.Count);
        }

        [Fact]
        public void AddingAdaptersAsChildrenToADeviceReusesWhatARepeatedImportFinds()
        {
            var db = NewDb();
            var ctx = Open(db);
            var hub = Type(ctx, "Концентратор");
            var channel = Type(ctx, "Канал");
            var rd = Import(ctx, Device(ctx, "А", hub, null, 1)).Single();
            var src = Device(ctx, "Б", hub, null, 2, 1);
            ctx.CommitChanges();
            var types = src.adapters.ToDictionary(a => a, a => channel);

            var added = new List<acc_RealDevice>();
            var updated = new List<acc_RealDevice>();
            ImportFromStandardDevicesLogic.ImportMainMethod(null, src.adapters.ToList(), ImportMode.AddAdaptersAsChildrenToRealDevice, types, null, rd, added, updated, ctx);
            Assert.Equal((2, rd.Id_RealDevice), (added.Count, updated.Single().Id_RealDevice));
            added.Clear();
            updated.Clear();
            // The repeat finds the existing children and creates none: А keeps its own adapter
            // plus the two imported ones, three parameters marked used_in_child, and archives of
            // two and one parameters.
            ImportFromStandardDevicesLogic.ImportMainMethod(null, src.adapters.ToList(), ImportMode.AddAdaptersAsChildrenToRealDevice, types, null, rd, added, updated, ctx);

            Assert.Empty(added);
            Assert.Equal(2, updated.Count);
            var same = Open(db).GetObjectByKey<acc_RealDevice>(rd.Id_RealDevice);
            Assert.Equal(3, same.acc_ref_adapterss.Count);
            Assert.Equal(3, same.acc_ref_adapterss.SelectMany(a => a.acc_ref_parameters).Count(p => p.used_in_child));
            Assert.Equal(new[] { "Канал 1:Архив:2", "Канал 2:Архив:1" }, same.acc_RealDeviceCollection.OrderBy(c => c.Name)
                .Select(c => c.Name + ":" + c.acc_ref_adapterss.Single().Name + ":" + c.acc_ref_adapterss.Single().acc_ref_parameters.Count));
        }
    }
}
