/*
 * Builds an unsaved tree of devices from a template's configuration rows: a root device of the
 * template's parent type, child devices by level and index, and an adapter plus parameter entry
 * per row. New objects get IDs by counting up from each table's current maximum, kept in static
 * fields that GetMaxIDs refreshes at the start of each build. When the template includes
 * resources, ReadResourceDataFromRecord groups parameters into one resource device per device and
 * resource index. CreateNewOrUpdateADP then links each parameter to that resource device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using ObleDex;

namespace ObleDex
{
    /// <summary>
    /// Key for a child device built from a template row. It does not override Equals or
    /// GetHashCode, so dictionaries keyed by it are searched by scanning Keys for matching field
    /// values.
    /// </summary>
    public class RealDevicePosition
    {
        public RealDevicePosition(int lvl, int index, int parentIndex)
        {
            Level = lvl;
            Index = index;
            ParentIndex = parentIndex;
        }
        public int Level { get; set; }
        public int Index { get; set; }
        public int ParentIndex { get; set; }
    }
    /// <summary>
    /// Key pairing a device, compared by reference, with a resource index, so that rows sharing
    /// both reuse one resource device.
    /// </summary>
    public class AccDevicePosition
    {
        public AccDevicePosition(PowerExt.acc_RealDevice rd, int resIndex)
        {
            realDev = rd;
            resourceIndex = resIndex;
        }
        public PowerExt.acc_RealDevice realDev { get; set; }
        public int resourceIndex { get; set; }
    }

    public class TemplateVisualizationLogic
    {
        /// <summary>
        /// Last ID used per table, shared by every call. Each new object takes the pre-incremented
        /// value: if maxRefAdapterID is 41, the next adapter gets 42.
        /// </summary>
        static int maxRealDeviceID;
        static int maxRefAdapterID;
        static int maxRefParamID;
        static int maxAdapterParamID;
        static int maxAccDevID;
        static int maxAccResID;
        static int maxADPID;

        /// <summary>
        /// This is refreshed at the start of every build. A table with no rows counts as a
        /// maximum of zero.
        /// </summary>
        private static void GetMaxIDs(PowerExt.dbPowerExtDataContext context)
        {
            // The int? cast makes Max return null on an empty table instead of throwing, and ??
            // turns that null into 0, so the first new ID is 1.
            maxRealDeviceID = new XPCollection<PowerExt.acc_RealDevice>(context).Max(rd => (int?)rd.Id_RealDevice) ?? 0;
            maxRefAdapterID = new XPCollection<PowerExt.acc_ref_adapters>(context).Max(ra => (int?)ra.id_ref_adapters) ?? 0;
            maxRefParamID = new XPCollection<PowerExt.acc_ref_parameter>(context).Max(rp => (int?)rp.id) ?? 0;
            maxAdapterParamID = new XPCollection<PowerExt.adapter_parameters>(context).Max(ap => (int?)ap.ID_PARAMETER) ?? 0;
            maxAccDevID = new XPCollection<PowerExt.acc_Devices>(context).Max(accDev => (int?)accDev.Id_acc_devices) ?? 0;
            maxAccResID = new XPCollection<PowerExt.acc_AP_Resurs>(context).Max(res => (int?)res.Id_AP_Resurs) ?? 0;
            maxADPID = new XPCollection<PowerExt.acc_Devices_Parameters>(context).Max(adp => (int?)adp.Id) ?? 0;
        }
        
        /// <summary>
        /// Returns the root device. Children reach it through their Parent links, adapters through
        /// real_device. Rows are read in level order, and only the root is returned.
        /// </summary>
        public static PowerExt.acc_RealDevice CreateParentRealDeviceByTemplateDescription(PowerExt.dbPowerExtDataContext context, PowerExt.template templateID,
            bool showMessages = false, List<PowerExt.acc_RealDevice> newRealDevs = null)
        {
            // Must run before any ++ below, so new IDs continue after the rows already stored.
            GetMaxIDs(context);
            Dictionary<RealDevicePosition, PowerExt.acc_RealDevice> realDevicesDictionary = new Dictionary<RealDevicePosition, PowerExt.acc_RealDevice>();
            Dictionary<AccDevicePosition, PowerExt.acc_Devices> accDevicesDictionary = new Dictionary<AccDevicePosition, PowerExt.acc_Devices>();
            PowerExt.acc_RealDevice currentRealDevice = null;
            currentRealDevice = new PowerExt.acc_RealDevice(context)
            {
                DeviceType = templateID.parent_device_type,
                Name = string.Format("{0}", templateID.parent_device_type.TYPE_NAME),
                Id_RealDevice = ++maxRealDeviceID,
            };

            // Sorting by level first puts every level-1 device into the dictionary before any
            // deeper row looks up its parent.
            var descripLines = from tc in templateID.template_configurations
                               orderby tc.device_level, tc.device_index
                               select tc;
            foreach (var rec in descripLines)
            {
                // Level-0 rows add adapters and parameters to the root device itself rather than
                // creating a child.
                if (rec.device_level == 0)
                {
                    // At root level an adapter is matched by logical_id, so several rows with the
                    // same adapter_index share one adapter.
                    PowerExt.acc_ref_adapters ra = currentRealDevice.acc_ref_adapterss.FirstOrDefault(r => r.logical_id == rec.adapter_index);
                    if (ra == null)
                    {
                        ra = new PowerExt.acc_ref_adapters(context)
                        {
                            Name = rec.current_adapter_name,
                            logical_id = rec.adapter_index,
                            real_device = currentRealDevice,
                            id_ref_adapters = ++maxRefAdapterID,
                        };
                    }

                    // Every row gets its own new adapter parameter and reference parameter, even
                    // when the adapter is reused.
                    PowerExt.adapter_parameters ap = new PowerExt.adapter_parameters(context)
                    {
                        PARAMETER_NAME = rec.param_name,
                        ID_PARAMETER = ++maxAdapterParamID,
                    };
                    PowerExt.acc_ref_parameter rp = new PowerExt.acc_ref_parameter(context)
                    {
                        ref_adapters = ra,
                        logical_id = rec.param_index,
                        adapter_parameters = ap,
                        id = ++maxRefParamID
                    };

                    if (templateID.include_resources)
                    {
                        ReadResourceDataFromRecord(context, rec, rp, currentRealDevice, accDevicesDictionary);
                    }
                }
                else
                {
                    // Finds a device already made for the same level, index and parent index.
                    // Later rows for it add more parameters instead of a new device.
                    RealDevicePosition currentDevPos = realDevicesDictionary.Keys.FirstOrDefault(k => k.Level == rec.device_level && k.Index == rec.device_index && k.ParentIndex == rec.parent_device_index);
                    PowerExt.acc_RealDevice currentDevice;
                    if (currentDevPos == null)
                    {
                        currentDevice = new PowerExt.acc_RealDevice(context)
                        {
                            DeviceType = rec.id_device_type,
                            Id_RealDevice = ++maxRealDeviceID,
                        };
                        if (rec.device_level == 1)
                        {
                            currentDevice.Parent = currentRealDevice;
                            // Indexes are zero-based but names are one-based: a row with
                            // device_index 0 gives "TYPE_NAME №1".
                            currentDevice.Name = string.Format("{0} №{1}", rec.id_device_type.TYPE_NAME, rec.device_index + 1);
                        }
                        else
                        {
                            // The parent is looked up among level-1 devices only, by
                            // parent_device_index. If none exists, the row is skipped and its
                            // device is not registered. A name example: parent index 2 and device
                            // index 0 give "TYPE_NAME №3-1".
                            var parentDevPos = realDevicesDictionary.Keys.FirstOrDefault(k => k.Level == 1 && k.Index == rec.parent_device_index);
                            if (parentDevPos != null)
                            {
                                currentDevice.Parent = realDevicesDictionary[parentDevPos];
                                currentDevice.Name = string.Format("{0} №{1}-{2}", rec.id_device_type.TYPE_NAME, rec.parent_device_index + 1, rec.device_index + 1);
                            }
                            else continue;
                        }
                        realDevicesDictionary.Add(new RealDevicePosition(rec.device_level, rec.device_index, rec.parent_device_index), currentDevice);
                    }
                    else
                    {
                        currentDevice = realDevicesDictionary[currentDevPos];
                    }

                    // A row whose device type differs from the type of the device already
                    // registered at that position adds nothing.
                    if (currentDevice.DeviceType == rec.id_device_type)
                    {
                        // Below the root, adapters are matched by Name rather than logical_id, and
                        // a new one gets no logical_id.
                        PowerExt.acc_ref_adapters ra = currentDevice.acc_ref_adapterss.FirstOrDefault(ref_a => ref_a.Name == rec.current_adapter_name);
                        if (ra == null)
                        {
                            ra = new PowerExt.acc_ref_adapters(context)
                            {
                                real_device = currentDevice,
                                Name = rec.current_adapter_name,
                                id_ref_adapters = ++maxRefAdapterID,
                            };
                        }
                        PowerExt.adapter_parameters ap = new PowerExt.adapter_parameters(context)
                        {
                            PARAMETER_NAME = rec.param_name,
                            ID_PARAMETER = ++maxAdapterParamID,
                        };
                        PowerExt.acc_ref_parameter rp = new PowerExt.acc_ref_parameter(context)
                        {
                            ref_adapters = ra,
                            logical_id = rec.param_index,
                            adapter_parameters = ap,
                            id = ++maxRefParamID,
                        };

                        if (templateID.include_resources)
                        {
                            ReadResourceDataFromRecord(context, rec, rp, currentDevice, accDevicesDictionary);
                        }
                    }
                }
            }

            return currentRealDevice;
        }

        /// <summary>
        /// Does nothing when the row has no resource type. Otherwise it reuses or creates the
        /// resource device for this device and the row's resource_index. It links the parameter to
        /// that resource device and sets the parameter's resource type to the row's subresource
        /// type.
        /// </summary>
        public static void ReadResourceDataFromRecord(PowerExt.dbPowerExtDataContext context, PowerExt.template_configuration rec, PowerExt.acc_ref_parameter refPar, PowerExt.acc_RealDevice currentDevice,
            Dictionary<AccDevicePosition, PowerExt.acc_Devices> accDevicesDictionary)
        {
            if (rec.id_resource_type != null)
            {
                // The search runs over Keys because AccDevicePosition has no value equality. Two
                // keys with the same device and index would not collide in a dictionary lookup.
                var posAccDev = accDevicesDictionary.Keys.FirstOrDefault(k => k.realDev == currentDevice && k.resourceIndex == rec.resource_index);
                if (posAccDev != null)
                {
                    PowerExt.acc_Devices accDev = accDevicesDictionary[posAccDev];
                    CreateNewOrUpdateADP(context, accDev, refPar);
                    refPar.id_resource_type = rec.id_subresource_type;
                    return;
                }
                else
                {
                    PowerExt.acc_Devices accDev = new PowerExt.acc_Devices(context);
                    accDev.Id_acc_devices = ++maxAccDevID;
                    // A new resource device always gets a new resource record with the next
                    // resource ID and the row's resource type.
                    accDev.Id_AP_Resurs = new PowerExt.acc_AP_Resurs(context);
                    accDev.Id_AP_Resurs.Id_AP_Resurs = ++maxAccResID;
                    accDev.Id_AP_Resurs.Id_ResursType = rec.id_resource_type;
                    accDev.real_device = currentDevice;
                    CreateNewOrUpdateADP(context, accDev, refPar);
                    refPar.id_resource_type = rec.id_subresource_type;
                    // Registering the key makes later rows for the same device and resource_index
                    // take the reuse branch above.
                    accDevicesDictionary.Add(new AccDevicePosition(currentDevice, rec.resource_index), accDev);
                }
            }
        }

        /// <summary>
        /// If the parameter already has device-parameter links, only the first is moved to accDev.
        /// Otherwise a new link is created with the next ID.
        /// </summary>
        private static void CreateNewOrUpdateADP(PowerExt.dbPowerExtDataContext context, PowerExt.acc_Devices accDev, PowerExt.acc_ref_parameter refpar)
        {
            if (refpar.acc_Devices_Parameterss.Any())
            {
                var adp = refpar.acc_Devices_Parameterss.First();
                adp.acc_devices = accDev;
            }
            else
            {
                PowerExt.acc_Devices_Parameters adp = new PowerExt.acc_Devices_Parameters(context)
                {
                    acc_devices = accDev,
                    acc_ref_parameter = refpar,
                    Id = ++maxADPID,
                };
            }
        }
    }
}
