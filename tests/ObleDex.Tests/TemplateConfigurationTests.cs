/*
 * Checks that TemplateConfigurationLogic saves a device's configuration as a template and applies
 * it to another device of the same type, directly and through ImportMainMethod. Meters builds two
 * meters of one type. The first has a child device fed by parameter 1.1 and resource bindings on
 * that child and on parameter 1.2; the second has no configuration. Results are read through a
 * fresh context. ApplyTemplate is also checked for refusing unsuitable targets and asking before
 * reusing existing children, under Dialogs scopes set to No or Yes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PowerExt;
using Xunit;
using static ObleDex.Tests.DriverRegistry;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>Saving a device's configuration as a template and applying it, as Main3.DevicesAndDictionaries.cs's template buttons call TemplateConfigurationLogic.</summary>
    public class TemplateConfigurationTests
    {
        /// <summary>Two meters of one type; the first gets a child on its parameter 1.1 and resources on the child and on its parameter 1.2.</summary>
        static (string db, dbPowerExtDataContext ctx, acc_RealDevice source, acc_RealDevice target, Devices_Type channel, acc_ResursType electro, acc_ResursType active) Meters()
        {
            var db = NewDb();
            var ctx = Open(db);
            var meter = Type(ctx, "Счётчик");
            var channel = Type(ctx, "Канал");
            var electro = new acc_ResursType(ctx) { Name = "Электроэнергия" };
            // active is a subtype of electro; the child's parameter is typed active while its
            // binding uses electro, so the two are told apart after applying.
            var active = new acc_ResursType(ctx) { Name = "Активная", Parent = electro };
            var devs = Import(ctx, Device(ctx, "Счётчик 1", meter, null, 2), Device(ctx, "Счётчик 2", meter, null, 2));
            var source = devs[0];

            var child = new acc_RealDevice(ctx) { Name = "Ввод", DeviceType = channel, Parent = source };
            var p11 = Param(source, 1, 1);
            // The copy on the target must keep this flag on its own parameter 1.1.
            p11.used_in_child = true;
            // Sharing p11's adapter_parameters ties the child's input to parameter 1.1 of the
            // source.
            var onChild = new acc_ref_parameter(ctx) { ref_adapters = new acc_ref_adapters(ctx) { Name = "Вход 1", real_device = child }, adapter_parameters = p11.adapter_parameters, id_resource_type = active };
            Bind(ctx, child, electro, onChild);
            Bind(ctx, source, electro, Param(source, 1, 2));
            // Stored here because results are read through other contexts.
            ctx.CommitChanges();
            return (db, ctx, source, devs[1], channel, electro, active);
        }

        /// <summary>
        /// Creates a device entry for rd with a resource of the given type on a new point, and
        /// links it to par.
        /// </summary>
        static void Bind(dbPowerExtDataContext ctx, acc_RealDevice rd, acc_ResursType type, acc_ref_parameter par) =>
            new acc_Devices_Parameters(ctx) { acc_ref_parameter = par, acc_devices = new acc_Devices(ctx) { real_device = rd, Id_AP_Resurs = new acc_AP_Resurs(ctx) { Id_ResursType = type, Id_acc_Point = new acc_Point(ctx) } } };

        [Fact]
        public void ATemplateSavedFromOneMeterBuildsItsChildAdaptersParametersAndResourcesOnAnother()
        {
            var (db, ctx, source, target, channel, electro, active) = Meters();

            // The source has bindings, so the template is saved with include_resources true, as
            // asserted below.
            var hasResources = Main3.ParentRealDeviceHasResources(source);
            TemplateConfigurationLogic.CreateTemplate(ctx, source, "Ввод на 1.1", hasResources);
            var tmpl = Open(db).Query<template>().Single();
            Assert.Equal(("Ввод на 1.1", true, 2), (tmpl.template_name, tmpl.include_resources, tmpl.template_configurations.Count));

            var children = new List<acc_RealDevice>();
            using (var dialogs = new Dialogs(DialogResult.Yes))
            {
                // children collects the devices created under target; no dialog is expected, since
                // target has no children or resources yet.
                Assert.True(TemplateConfigurationLogic.ApplyTemplate(ctx, target, ctx.GetObjectByKey<template>(tmpl.id), true, children));
                Assert.Empty(dialogs.Shown);
            }

            var rd = Open(db).GetObjectByKey<acc_RealDevice>(target.Id_RealDevice);
            var child = rd.acc_RealDeviceCollection.Single();
            Assert.Equal(new[] { child.Id_RealDevice }, children.Select(c => c.Id_RealDevice));
            // The copied child is named Канал №1, not Ввод as on the source, and has the channel
            // type.
            Assert.Equal(("Канал №1", channel.Id), (child.Name, child.DeviceType.Id));
            var p11 = Param(rd, 1, 1);
            var onChild = child.acc_ref_adapterss.Single(a => a.Name == "Вход 1").acc_ref_parameters.Single();
            Assert.True(p11.used_in_child);
            // The child's input links to the target's own parameter 1.1.
            Assert.Equal(p11.adapter_parameters.ID_PARAMETER, onChild.adapter_parameters.ID_PARAMETER);
            Assert.Equal(active.Id_Resurs, onChild.id_resource_type.Id_Resurs);
            // The binding keeps the electro type while the parameter itself stays typed active.
            Assert.Equal(electro.Id_Resurs, onChild.acc_Devices_Parameterss.Single().acc_devices.Id_AP_Resurs.Id_ResursType.Id_Resurs);
            Assert.Equal(child.Id_RealDevice, onChild.acc_Devices_Parameterss.Single().acc_devices.real_device.Id_RealDevice);
            var own = rd.acc_Devicess.Single();
            // The target's own binding sits on its parameter 1.2 and has a point.
            Assert.Equal(Param(rd, 1, 2).id, own.acc_Devices_Parameters.Single().acc_ref_parameter.id);
            Assert.NotNull(own.Id_AP_Resurs.Id_acc_Point);
        }

        [Fact]
        public void ApplyingRefusesAnotherTypeOrADeviceWithResourcesAndAsksBeforeUsingExistingChildren()
        {
            var (db, ctx, source, target, channel, _, _) = Meters();
            TemplateConfigurationLogic.CreateTemplate(ctx, source, "Т", true);
            var tmpl = ctx.Query<template>().Single();
            var other = new acc_RealDevice(ctx) { Name = "Другой", DeviceType = channel };
            ctx.CommitChanges();

            using (var dialogs = new Dialogs(DialogResult.No))
            {
                // other has the channel type, not the meter type of the template.
                Assert.False(TemplateConfigurationLogic.ApplyTemplate(ctx, other, tmpl, true));
                // source already has resources.
                Assert.False(TemplateConfigurationLogic.ApplyTemplate(ctx, source, tmpl, true));
                new acc_RealDevice(ctx) { Name = "Был", DeviceType = channel, Parent = target };
                ctx.CommitChanges();
                // target now has an existing child, and answering No refuses; three dialogs, one
                // per refusal, and nothing is written to target.
                Assert.False(TemplateConfigurationLogic.ApplyTemplate(ctx, target, tmpl, true));
                Assert.Equal(3, dialogs.Shown.Count);
            }
            Assert.Empty(Open(db).GetObjectByKey<acc_RealDevice>(target.Id_RealDevice).acc_Devicess);

            // With Yes the existing child is reused: it stays the only child, keeps the name Был
            // and gains the adapter Вход 1.
            using (new Dialogs(DialogResult.Yes))
                Assert.True(TemplateConfigurationLogic.ApplyTemplate(ctx, target, tmpl, true));
            var rd = Open(db).GetObjectByKey<acc_RealDevice>(target.Id_RealDevice);
            Assert.Equal("Был", rd.acc_RealDeviceCollection.Single().Name);
            Assert.Equal("Вход 1", rd.acc_RealDeviceCollection.Single().acc_ref_adapterss.Single().Name);
        }

        [Fact]
        public void ImportWithATemplateAppliesItToEveryNewDevice()
        {
            var (db, ctx, source, _, _, _, _) = Meters();
            // Saved without resources, so imported devices get the child and adapters but no
            // bindings.
            TemplateConfigurationLogic.CreateTemplate(ctx, source, "Т", false);
            var tmpl = ctx.Query<template>().Single();
            var dev = Device(ctx, "Счётчик 3", source.DeviceType, null, 2);
            ctx.CommitChanges();

            var added = new List<acc_RealDevice>();
            // The dictionary pairs the device with its template; added collects the real device
            // the import creates.
            ImportFromStandardDevicesLogic.ImportMainMethod(new List<devices> { dev }, dev.adapters.ToList(), ImportMode.ImportDevicesAsFullCopy,
                null, new Dictionary<devices, template> { { dev, tmpl } }, null, added, new List<acc_RealDevice>(), ctx);

            var rd = Open(db).GetObjectByKey<acc_RealDevice>(added.Single().Id_RealDevice);
            Assert.Equal("Вход 1", rd.acc_RealDeviceCollection.Single().acc_ref_adapterss.Single().Name);
            Assert.Empty(rd.acc_Devicess);
        }
    }
}
