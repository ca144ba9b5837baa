using System;
using System.Collections.Generic;
using System.Linq;
using PowerExt;

namespace ObleDex.Tests
{
    /// <summary>A fresh database with driver-registry rows (devices, adapters, adapter parameters) and device types.</summary>
    static class DriverRegistry
    {
        public const string Neva = "{A5F9CF14-035A-457E-9C4D-2EC0D5D16C33}", Mercury = "{5CF3B7C8-93A6-40FE-B6B7-257EA35E603B}",
            Smarton = "{77B09D69-DF63-4BED-933B-06BCA43B6D43}";


        public static Devices_Type Type(dbPowerExtDataContext ctx, string name, string guid = null) =>
            new Devices_Type(ctx) { TYPE_NAME = name, Type_Guid = guid ?? Guid.NewGuid().ToString("B").ToUpperInvariant() };

        /// <summary>A driver device whose adapters (logical ids 1, 2, ...) hold the given numbers of parameters (logical ids 1, 2, ...).</summary>
        public static devices Device(dbPowerExtDataContext ctx, string name, Devices_Type type, string data, params int[] parameters)
        {
            var d = new devices(ctx) { DEVICE_NAME = name, DEVICE_CLSID = type.Type_Guid, DEVICE_TYPE_NAME = type.TYPE_NAME, DEVICE_DATA = data };
            for (int i = 0; i < parameters.Length; i++)
            {
                var a = new adapters(ctx) { ADAPTER_NAME = "Канал " + (i + 1), ADAPTER_LOGICAL_ID = (short)(i + 1), devices = d };
                for (int j = 0; j < parameters[i]; j++)
                    new adapter_parameters(ctx) { PARAMETER_NAME = "P" + (j + 1), LOGICAL_ID = j + 1, ADAPTER = a };
            }
            return d;
        }

        /// <summary>Imports the devices as full copies of all their adapters, as ImportDevicesForm does in its first mode.</summary>
        public static List<acc_RealDevice> Import(dbPowerExtDataContext ctx, params devices[] devs)
        {
            ctx.CommitChanges();
            var added = new List<acc_RealDevice>();
            ImportFromStandardDevicesLogic.ImportMainMethod(devs.ToList(), devs.SelectMany(d => d.adapters).ToList(), ImportMode.ImportDevicesAsFullCopy,
                null, devs.ToDictionary(d => d, d => (template)null), null, added, new List<acc_RealDevice>(), ctx);
            return added;
        }

        public static acc_ref_parameter Param(acc_RealDevice rd, int adapter, int param) =>
            rd.acc_ref_adapterss.Single(a => a.logical_id == adapter).acc_ref_parameters.Single(p => p.logical_id == param);
    }
}
