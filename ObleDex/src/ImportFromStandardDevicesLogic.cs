/*
 * Copies devices and their adapters from the source device tables into the accounting model of
 * real devices, reference adapters and reference parameters, and fills real-device serial numbers
 * from the source device data. ImportMainMethod is the entry point for user-driven imports and
 * dispatches on ImportMode to one of four private routines, all of which share one pattern: create
 * or find an acc_RealDevice, then mirror each source adapter as an acc_ref_adapters and each of
 * its parameters as an acc_ref_parameter. Every object is Saved into the shared dbContext and made
 * permanent only by the CommitChanges calls, which come per device, per adapter or once per method
 * depending on the routine. The TTR and NEVA helpers build the same structure for special device
 * kinds, and the serial-number methods only read DEVICE_DATA and update SERIAL_NUM.
 */
using DevExpress.Xpo;
using MSSQLDrvDotNet;
using PowerExt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ObleDex
{
    /// <summary>
    /// Static helper class holding no state; every method works only through the
    /// dbPowerExtDataContext it is given and the device lists passed in.
    /// </summary>
    public static class ImportFromStandardDevicesLogic
    {
        /// <summary>
        /// Walks every source device and, for devices not yet linked to the accounting model,
        /// builds an accounting device with a resource of the type chosen from the device type
        /// name.
        /// </summary>
        public static void CreateRealDevicesByStandardDevices(dbPowerExtDataContext dbContext)
        {
            // Resource types are looked up by substring of their name; if none matches,
            // electroType or statType stays null and the new resource is created with no type.
            var resTypes = new XPCollection<acc_ResursType>(dbContext);
            var electroType = resTypes.FirstOrDefault(rt => rt.Name.Contains("Электро"));
            var statType = resTypes.FirstOrDefault(rt => rt.Name.Contains("Стат"));
            foreach (var dev in dbContext.devices)
            {
                // A device is skipped as soon as any one of its adapters already has at least one
                // reference adapter, so a partly imported device is never imported a second time.
                if (dev.adapters.Any(ad => ad.acc_ref_adapterss.Any()))  //если нет дочерних адаптеров в БД
                    continue;
                // Second guard: the device is also skipped when any parameter of any of its
                // adapters already has a reference parameter.
                var parametersInDBExist = dev.adapters.SelectMany(ad => ad.adapter_parameters).Any(p => p.acc_ref_parameters.Any());
                if (parametersInDBExist) //если нет параметров в БД
                    continue;
                //если еще не было в РЕЕСТРЕ
                if (dev.DEVICE_TYPE_NAME.Contains("Электросчетчик")) //создаем новый Электросчетчик
                {
                    CreateNEVAsControllersAndResources(dbContext, dev, electroType);
                }
                else if (dev.DEVICE_TYPE_NAME.Contains("АСУНО")) //создаем новый Статус
                {
                    CreateNEVAsControllersAndResources(dbContext, dev, statType);
                }
            }
        }
        /// <summary>
        /// Mirrors one source device as a plain real device with its adapters and parameters, with
        /// no resource or point, and commits once at the end.
        /// </summary>
        private static void CreateSimpleRealDev(dbPowerExtDataContext dbContext, devices dev)
        {
            // Devices of registrar type are not mirrored; the Guid constructor throws a
            // FormatException if DEVICE_CLSID is not a valid GUID string.
            if (StorageNetExt.isRegistrar(new Guid(dev.DEVICE_CLSID)))
                return;
            // code stays null when the device has no DEVICE_DATA or its INI data lacks the
            // PROPERTIES/ID key.
            string id = null;
            if (!string.IsNullOrEmpty(dev.DEVICE_DATA))
            {
                IniFile ini = new IniFile();
                ini.Load(dev.DEVICE_DATA);
                id = ini.GetKeyValue("PROPERTIES", "ID");
            }
            // DeviceType is matched by exact string equality of the type GUID, so a difference in
            // letter case leaves DeviceType null.
            var rd = new acc_RealDevice(dbContext)
            {
                Name = dev.DEVICE_NAME,
                DeviceType = dbContext.Devices_Type.FirstOrDefault(t => t.Type_Guid == dev.DEVICE_CLSID),
                code = id
            };
            rd.Save();
            foreach (var ad in dev.adapters)
            {
                // Each source adapter gets one reference adapter under the new real device,
                // keeping its name and logical id.
                var refAd = new acc_ref_adapters(dbContext)
                {
                    Name = ad.ADAPTER_NAME,
                    real_device = rd,
                    adapter = ad,
                    logical_id = ad.ADAPTER_LOGICAL_ID
                };
                refAd.Save();
                foreach (var par in ad.adapter_parameters)
                {
                    var refPar = new acc_ref_parameter(dbContext)
                    {
                        adapter_parameters = par,
                        ref_adapters = refAd,
                        logical_id = par.LOGICAL_ID
                    };
                    refPar.Save();
                }
            }
            dbContext.CommitChanges();
        }
        /// <summary>
        /// Builds the full accounting chain for one device: a real device, an acc_Devices record
        /// tied to a new resource of type rType that is tied to a new point, and for every adapter
        /// parameter both a reference parameter and an acc_Devices_Parameters row linking it to the
        /// acc_Devices record.
        /// </summary>
        private static void CreateNEVAsControllersAndResources(dbPowerExtDataContext dbContext, devices dev, acc_ResursType rType)
        {
            var rd = new acc_RealDevice(dbContext)
            {
                Name = dev.DEVICE_NAME,
                DeviceType = dbContext.Devices_Type.FirstOrDefault(t => t.Type_Guid == dev.DEVICE_CLSID)
            };
            rd.Save();
            var newDev = new acc_Devices(dbContext);
            var newResourceAP = new acc_AP_Resurs(dbContext) { Id_ResursType = rType };
            var newPoint = new acc_Point(dbContext);
            newDev.Id_AP_Resurs = newResourceAP;
            // The point is attached through the resource, so the chain reads acc_Devices to
            // acc_AP_Resurs to acc_Point.
            newDev.Id_AP_Resurs.Id_acc_Point = newPoint;
            newDev.real_device = rd;
            newDev.Save(); //нужно для получения Id элемента
            newResourceAP.Save(); //нужно для получения Id элемента
            newPoint.Save(); //нужно для получения Id элемента
            foreach (var ad in dev.adapters)
            {
                var refAd = new acc_ref_adapters(dbContext)
                {
                    Name = ad.ADAPTER_NAME,
                    real_device = rd,
                    adapter = ad,
                    logical_id = ad.ADAPTER_LOGICAL_ID
                };
                refAd.Save();
                foreach (var par in ad.adapter_parameters)
                {
                    var refPar = new acc_ref_parameter(dbContext)
                    {
                        adapter_parameters = par,
                        ref_adapters = refAd,
                        logical_id = par.LOGICAL_ID
                    };
                    refPar.Save();
                    // This link row is what ties each mirrored parameter to the accounting device;
                    // it needs both refPar and newDev to exist in the same session.
                    var newDevPar = new acc_Devices_Parameters(dbContext)
                    {
                        acc_devices = newDev,
                        acc_ref_parameter = refPar
                    };
                    newDevPar.Save();
                }
            }
            // A single commit per device, so everything created above for this device is written
            // together.
            dbContext.CommitChanges();
        }
        /// <summary>
        /// Groups TTR source devices by the order number in their INI ID, of the form
        /// order-counter, creating one real device per order number and adding later devices with
        /// that order number to it.
        /// </summary>
        private static void CreateRealTTRs(dbPowerExtDataContext dbContext, List<devices> ttrs)
        {
            // usedIDs maps an order number to the real device already created for it in this call;
            // it starts empty, so duplicates are detected only within one call.
            var realTTRsDict = new Dictionary<devices, string>();
            var usedIDs = new Dictionary<string, acc_RealDevice>();
            // Sorting by name decides which device of an order group is met first and so creates
            // the shared real device.
            ttrs = ttrs.OrderBy(ttr => ttr.DEVICE_NAME).ToList();
            foreach (var ttr in ttrs)
            {
                if (!string.IsNullOrEmpty(ttr.DEVICE_DATA))
                {
                    var ini = new IniFile();
                    ini.Load(ttr.DEVICE_DATA);
                    // Example: ID "12-3" splits into order "12" and counter "3". A null ID makes
                    // Split throw, and an ID with no dash makes idArray[1] throw; both fall to the
                    // catch below.
                    string id = ini.GetKeyValue("PROPERTIES", "ID");
                    try
                    {
                        var idArray = id.Split('-');
                        string orderNum = idArray[0];
                        string counterNum = idArray[1];
                        // Devices whose counter is exactly "0" or "4" create nothing.
                        if (counterNum == "0" || counterNum == "4")
                            continue; //пропускаем необходимый ТТР
                        // When the order number was seen before, this device's adapters are added
                        // to that order's real device instead of a new one.
                        if (usedIDs.Keys.Contains(orderNum))//уже существует создаваемый номер заказа из справочника
                        {
                            var existingRealTTR = usedIDs[orderNum];
                            AddToExistingTTR(dbContext, existingRealTTR, ttr, orderNum, counterNum);
                        }
                        else
                        {
                            var newRealTTR = CreateNewTTR(dbContext, ttr, orderNum, counterNum);
                            usedIDs.Add(orderNum, newRealTTR);
                        }
                    }
                    catch
                    {
                        continue; //id ТТР не получен или структура в изначальном справочнике отличается от задуманного
                    }
                }

            }
        }

        /// <summary>
        /// Creates the real device for one order number, named after it and coded with it, then
        /// mirrors the first device's adapters into it.
        /// </summary>
        private static acc_RealDevice CreateNewTTR(dbPowerExtDataContext dbContext, devices ttr, string id, string num)
        {
            var newRealTTR = new acc_RealDevice(dbContext)
            {
                Name = $"ТТР №{id}",
                DeviceType = dbContext.Devices_Type.FirstOrDefault(t => t.Type_Guid == ttr.DEVICE_CLSID),
                code = id
            };
            // The device is saved before AddToExistingTTR so that the reference adapters created
            // there can point to it.
            newRealTTR.Save(); //сохранение необходимо для получения id

            AddToExistingTTR(dbContext, newRealTTR, ttr, id, num);
            return newRealTTR;
        }
        /// <summary>
        /// Mirrors every adapter and parameter of one TTR source device under the given real device
        /// and commits; id is not used in the body.
        /// </summary>
        private static void AddToExistingTTR(dbPowerExtDataContext dbContext, acc_RealDevice realttr, devices ttr, string id, string num)
        {
            foreach (var ad in ttr.adapters)
            {
                // The counter is appended to the adapter name, so adapters from several devices of
                // one order stay distinguishable, e.g. counter "3" gives "<adapter name> - 3".
                var refnewAdapter = new acc_ref_adapters(dbContext)
                {
                    Name = $"{ad.ADAPTER_NAME} - {num}",
                    real_device = realttr,
                    adapter = ad,
                    logical_id = ad.ADAPTER_LOGICAL_ID
                };
                refnewAdapter.Save();
                foreach (var padr in ad.adapter_parameters)
                {
                    var refParAdapter = new acc_ref_parameter(dbContext)
                    {
                        adapter_parameters = padr,
                        ref_adapters = refnewAdapter,
                        logical_id = padr.LOGICAL_ID
                    };
                    refParAdapter.Save();
                }
            }
            dbContext.CommitChanges();
        }
        /// <summary>
        /// Routes an import to the routine for importMode; each routine uses only some of the
        /// arguments, and an ImportMode value not listed here does nothing.
        /// </summary>
        public static void ImportMainMethod(List<devices> selectedDevices,
                                                List<adapters> selectedAdapters,
                                                    ImportMode importMode,
                                                    Dictionary<adapters, Devices_Type> dtAdaptersDict,
                                                    Dictionary<devices, template> templatesDevicesDict,
                                                    acc_RealDevice parentRealDev,
                                                    List<acc_RealDevice> AddedRealDevs,
                                                    List<acc_RealDevice> UpdatedRealDevs, dbPowerExtDataContext dbContext)
        {
            switch (importMode)
            {
                // Needs selectedDevices, selectedAdapters and templatesDevicesDict; results go to
                // AddedRealDevs.
                case ImportMode.ImportDevicesAsFullCopy: //если выбран мод типа повного копирования
                    ImportDevicesAsFullCopy(selectedDevices, selectedAdapters, templatesDevicesDict, AddedRealDevs, dbContext);
                    break;
                // Also needs dtAdaptersDict for the device type of each child device it creates.
                case ImportMode.ImportDevicesWithAddingAdaptersAsChildren:
                    ImportDevicesWithAddingAdaptersAsChildren(selectedDevices, selectedAdapters, dtAdaptersDict, templatesDevicesDict, AddedRealDevs, dbContext);
                    break;
                // Uses only selectedAdapters and parentRealDev; the device is reported in
                // UpdatedRealDevs.
                case ImportMode.AddAdaptersToRealDevice: //если выбран мод добавления
                    AddAdaptersToRealDevice(selectedAdapters, parentRealDev, UpdatedRealDevs, dbContext);
                    break;
                // Can both create child devices (AddedRealDevs) and change existing ones
                // (UpdatedRealDevs).
                case ImportMode.AddAdaptersAsChildrenToRealDevice: //если выбран мод добавления адаптеров устройства в дочерние адаптеры существующего устройства
                    AddAdaptersAsChildrenToRealDevice(selectedAdapters, parentRealDev, dtAdaptersDict, AddedRealDevs, UpdatedRealDevs, dbContext);
                    break;
            }
        }
        /// <summary>
        /// Creates one real device per selected source device holding a copy of that device's
        /// selected adapters and their parameters, then applies the device's template if it has
        /// one.
        /// </summary>
        private static void ImportDevicesAsFullCopy(List<devices> selectedDevices, List<adapters> selectedAdapters, Dictionary<devices, template> templatesDevicesDict, List<acc_RealDevice> AddedRealDevs, dbPowerExtDataContext dbContext)
        {
            foreach (var dev in selectedDevices)
            {
                var newDevice = new acc_RealDevice(dbContext)
                {
                    Name = dev.DEVICE_NAME,
                    DeviceType = dbContext.Devices_Type.FirstOrDefault(t => t.Type_Guid.ToUpper() == dev.DEVICE_CLSID.ToUpper())
                };
                newDevice.Save(); //сохранение необходимо для получения id
                // Only selected adapters belonging to this device are copied; a device with no
                // selected adapters still gets an empty real device.
                var adapts = selectedAdapters.Where(ad => ad.devices == dev);
                foreach (var ad in adapts)
                {
                    var refnewAdapter = new acc_ref_adapters(dbContext)
                    {
                        Name = ad.ADAPTER_NAME,
                        real_device = newDevice,
                        adapter = ad,
                        logical_id = ad.ADAPTER_LOGICAL_ID
                    };
                    refnewAdapter.Save();
                    foreach (var padr in ad.adapter_parameters)
                    {
                        var refParAdapter = new acc_ref_parameter(dbContext)
                        {
                            adapter_parameters = padr,
                            ref_adapters = refnewAdapter,
                            logical_id = padr.LOGICAL_ID
                        };
                        refParAdapter.Save();
                    }
                }
                // Committing before the template is applied means the device and its adapters
                // already exist in the database when ApplyTemplate runs.
                dbContext.CommitChanges();
                AddedRealDevs.Add(newDevice);

                // The indexer throws KeyNotFoundException if dev is not a key, so every selected
                // device must be in the dictionary, with a null value when it has no template.
                if (templatesDevicesDict[dev] != null) //если существует шаблон использующийся для данного устройства, то загружаем его
                {
                    var templ = templatesDevicesDict[dev];
                    TemplateConfigurationLogic.ApplyTemplate(dbContext, newDevice, templ, false); //не включать повторно адаптеры в созданное устройство не надо т.к адаптеры уже существуют
                }
            }
        }

        /// <summary>
        /// Creates a parent real device per selected device and, for each selected adapter, a child
        /// real device that receives that adapter's parameters through an "Архив" reference
        /// adapter.
        /// </summary>
        private static void ImportDevicesWithAddingAdaptersAsChildren(List<devices> selectedDevices, List<adapters> selectedAdapters, Dictionary<adapters, Devices_Type> dtAdaptersDict, Dictionary<devices, template> templatesDevicesDict, List<acc_RealDevice> AddedRealDevs, dbPowerExtDataContext dbContext)
        {
            
            foreach (var dev in selectedDevices)
            {
                var newParentDevice = new acc_RealDevice(dbContext)
                {
                    Name = dev.DEVICE_NAME,
                    DeviceType = dbContext.Devices_Type.FirstOrDefault(t => t.Type_Guid == dev.DEVICE_CLSID)
                };
                newParentDevice.Save(); //сохранение необходимо для получения id

                // Adapters are handled in ascending logical id order, which fixes the order in
                // which child devices are created.
                var adapts = selectedAdapters.Where(ad => ad.devices == dev).OrderBy(ad => ad.ADAPTER_LOGICAL_ID);

                foreach (var adapter in adapts) //добавила в каждое устройство архив, потому что в проекте нельзя реализовать добавление помимо архива, нужно его повторять
                {
                    var refnewAdapter = new acc_ref_adapters(dbContext)
                    {
                        Name = adapter.ADAPTER_NAME,
                        real_device = newParentDevice,
                        adapter = adapter,
                        logical_id = adapter.ADAPTER_LOGICAL_ID
                    };
                    refnewAdapter.Save();
                    // The child device is named after the adapter, and its type comes from
                    // dtAdaptersDict; the indexer throws if the adapter has no entry there.
                    var newChildRealDevice = new acc_RealDevice(dbContext)
                    {
                        Name = adapter.ADAPTER_NAME,
                        Parent = newParentDevice,
                        DeviceType = dbContext.Devices_Type.FirstOrDefault(t => t == dtAdaptersDict[adapter])

                    };
                    newChildRealDevice.Save();

                    // The archive reference adapter points at the same source adapter as the
                    // parent's reference adapter, always with logical id 0.
                    var refnewArch = new acc_ref_adapters(dbContext)
                    {
                        Name = "Архив",
                        real_device = newChildRealDevice,
                        adapter = adapter,
                        logical_id = 0
                    };
                    refnewArch.Save();
                    // Each parameter is mirrored twice: on the parent with used_in_child set, and
                    // on the child's archive without it.
                    foreach (var padr in adapter.adapter_parameters)
                    {
                        var refParAdapter = new acc_ref_parameter(dbContext)
                        {
                            adapter_parameters = padr,
                            ref_adapters = refnewAdapter,
                            logical_id = padr.LOGICAL_ID,
                            used_in_child = true
                        };
                        var refParArch = new acc_ref_parameter(dbContext)
                        {
                            adapter_parameters = padr,
                            ref_adapters = refnewArch,
                            logical_id = padr.LOGICAL_ID
                        };
                        refParAdapter.Save();
                        refParArch.Save();
                    }

                }
                dbContext.CommitChanges();
                AddedRealDevs.Add(newParentDevice);
                if (templatesDevicesDict[dev] != null) //если существует шаблон использующийся для данного устройства, то загружаем его
                {
                    var templ = templatesDevicesDict[dev];
                    TemplateConfigurationLogic.ApplyTemplate(dbContext, newParentDevice, templ, false); //не включать повторно адаптеры в созданное устройство не надо т.к адаптеры уже существуют
                }
            }
        }

        /// <summary>
        /// Adds the selected adapters with their parameters to an existing real device, moving an
        /// adapter to a free logical id when its own id is taken on that device.
        /// </summary>
        private static void AddAdaptersToRealDevice(List<adapters> selectedAdapters, acc_RealDevice parentRealDev, List<acc_RealDevice> UpdatedRealDevs, dbPowerExtDataContext dbContext)
        {

            foreach (var adapter in selectedAdapters)
            {
                var newrefadapter = new acc_ref_adapters(dbContext)
                {
                    Name = adapter.ADAPTER_NAME,
                    real_device = parentRealDev,
                    adapter = adapter,
                    logical_id = GetAppropriateLogicalIdForNewRefAdapter(parentRealDev, adapter.ADAPTER_LOGICAL_ID)
                };
                newrefadapter.Save();
                foreach (var padr in adapter.adapter_parameters)
                {
                    var refParAdapter = new acc_ref_parameter(dbContext)
                    {
                        adapter_parameters = padr,
                        ref_adapters = newrefadapter,
                        logical_id = padr.LOGICAL_ID
                    };
                    refParAdapter.Save();
                }
                // Changes are committed after every adapter, and parentRealDev is added to
                // UpdatedRealDevs each time, so it appears once per adapter.
                dbContext.CommitChanges();
                UpdatedRealDevs.Add(parentRealDev);
            }
        }
        /// <summary>
        /// Merges selected adapters into an existing real device as parent adapter plus child
        /// device plus archive, reusing whatever part already exists and creating only the missing
        /// ones, so repeated imports do not duplicate reference rows.
        /// </summary>
        private static void AddAdaptersAsChildrenToRealDevice(List<adapters> selectedAdapters, acc_RealDevice parentRealDev, Dictionary<adapters, Devices_Type> dtAdaptersDict, List<acc_RealDevice> AddedRealDevs, List<acc_RealDevice> UpdatedRealDevs, dbPowerExtDataContext dbContext)
        {

            foreach (var adapter in selectedAdapters)
            {
                // An existing reference adapter counts as the parent adapter only if it belongs to
                // parentRealDev; otherwise a new one is built with the source logical id.
                var parentAdapter = adapter.acc_ref_adapterss.FirstOrDefault(a => a.real_device == parentRealDev); //нахождение родительского адаптера в который будем добавлять дочернний
                if (parentAdapter is null) //если если отсутствует в выбраном устройстве или создавали здесь же ранее
                {
                    parentAdapter = new acc_ref_adapters(dbContext)
                    {
                        Name = adapter.ADAPTER_NAME,
                        real_device = parentRealDev,
                        adapter = adapter,
                        logical_id = adapter.ADAPTER_LOGICAL_ID
                    };
                }
                // Save runs in both cases, so for an existing adapter it just marks it for saving
                // again at the next commit.
                parentAdapter.Save(); //сохраняем уже созданный родительский адаптер или тот который уже был в бд
                // The child device is found by name only: the first child of parentRealDev whose
                // Name equals the adapter name.
                var parentDevice = parentRealDev.acc_RealDeviceCollection.FirstOrDefault(r => r.Name == adapter.ADAPTER_NAME); //нахождение родительского устройства в адаптер которого будем добавлять дочернний
                if (parentDevice is null) //если если отсутствует в выбраном устройстве или создавали здесь же ранее
                {
                    parentDevice = new acc_RealDevice(dbContext)
                    {
                        Name = adapter.ADAPTER_NAME,
                        Parent = parentRealDev,
                        DeviceType = dbContext.Devices_Type.FirstOrDefault(t => t == dtAdaptersDict[adapter])

                    };
                }
                parentDevice.Save(); //сохраняем уже созданное родительское устройство или уже было существующее в бд
                // Uses the session's IsNewObject to decide whether this child counts as added or
                // as updated.
                if (dbContext.IsNewObject(parentDevice)) AddedRealDevs.Add(parentDevice); else UpdatedRealDevs.Add(parentDevice);

                //устройство под которое будем добавлять
                var refAdapterArch = parentDevice.acc_ref_adapterss.FirstOrDefault(); //уже существующие адаптеры в устройстве, еслт их несколько то можно поступить как и родителя
                if (refAdapterArch == null)  //если нет то создаем вновь
                {
                    // Unlike ImportDevicesWithAddingAdaptersAsChildren, a new archive here takes
                    // the adapter's logical id instead of 0.
                    refAdapterArch = new acc_ref_adapters(dbContext)
                    {
                        Name = "Архив",
                        real_device = parentDevice,
                        adapter = adapter,
                        logical_id = adapter.ADAPTER_LOGICAL_ID
                    };
                }
                refAdapterArch.Save(); //сохранение либо уже существующего архива, либо ранее созданного в устройстве

                foreach (var pAdapter in adapter.adapter_parameters)
                {
                    // Parameters are matched by logical id, on the parent adapter and on the
                    // archive separately, so one can be created while the other already exists.
                    var parAdapter = parentAdapter.acc_ref_parameters.FirstOrDefault(p => p.logical_id == pAdapter.LOGICAL_ID);
                    if (parAdapter is null)
                    {
                        parAdapter = new acc_ref_parameter(dbContext)
                        {
                            adapter_parameters = pAdapter,
                            ref_adapters = parentAdapter,
                            logical_id = pAdapter.LOGICAL_ID,
                            used_in_child = true
                        };
                    }
                    var parArch = refAdapterArch.acc_ref_parameters.FirstOrDefault(p => p.logical_id == pAdapter.LOGICAL_ID);
                    if (parArch is null)
                    {
                        parArch = new acc_ref_parameter(dbContext)
                        {
                            adapter_parameters = pAdapter,
                            ref_adapters = refAdapterArch,
                            logical_id = pAdapter.LOGICAL_ID
                        };
                    }
                    parAdapter.Save();
                    parArch.Save();
                }
                dbContext.CommitChanges();
                // Runs after every adapter's commit, but inserts parentRealDev only while the list
                // is still empty, so it is added at most once and always at the front.
                if (UpdatedRealDevs.Count == 0) UpdatedRealDevs.Insert(0, parentRealDev); //если за все время не добавилась ни одна измененная реал девайс(допустим есть только добавленные), то вставляем первой родительскую
            }

        }

        /// <summary>
        /// Returns oldLogicalId when no reference adapter of realDev uses it, otherwise one more
        /// than the highest logical id there. Example: existing ids 1, 2, 5 with oldLogicalId 2
        /// gives 6; with oldLogicalId 3 gives 3.
        /// </summary>
        private static int GetAppropriateLogicalIdForNewRefAdapter(acc_RealDevice realDev, int oldLogicalId)
        {
            //если в реал устройстве имеется адаптер с нужным ЛОГИЧЕСКИМ АЙДИ, то берем максимальное лог. айди в данном рилдевайсе, а если нет, то берем как есть
            if (realDev.acc_ref_adapterss.Any(refAd => refAd.logical_id == oldLogicalId))
            {
                return realDev.acc_ref_adapterss.Max(refAd => refAd.logical_id) + 1;
            }
            return oldLogicalId;
        }

        /// <summary>
        /// Runs the three serial-number updates in turn, each committing its own changes.
        /// </summary>
        public static void UpdateSerialNumbersForAllAvailableDeviceTypes(dbPowerExtDataContext dbContext)
        {
            UpdateSerialNumbersForNeva(dbContext);
            UpdateSerialNumbersForMercury23x(dbContext);
            UpdateSerialNumbersForSmartOn(dbContext);
        }
        /// <summary>
        /// For every real device of this type that has a full copy in the devices table, reads the
        /// serial number from the Common/SerialNumber key of the source INI data into SERIAL_NUM.
        /// </summary>
        public static void UpdateSerialNumbersForNeva(dbPowerExtDataContext dbContext)
        {
            var nevas = dbContext.qit_acc_RealDevice.Where(rd => rd.DeviceType.Type_Guid == "{A5F9CF14-035A-457E-9C4D-2EC0D5D16C33}");
            foreach (var neva in nevas)
            {
                // Only devices passing HasFullCopyInDevicesTable are read through OriginalDev; the
                // others keep their current SERIAL_NUM.
                if (neva.HasFullCopyInDevicesTable())
                {
                    var dev = neva.OriginalDev;
                    if (!string.IsNullOrEmpty(dev.DEVICE_DATA))
                    {
                        try
                        {
                            var ini = new IniFile();
                            ini.Load(dev.DEVICE_DATA);
                            var serialNum = ini.GetKeyValue("Common", "SerialNumber");
                            // When the key is absent the serial number stays unchanged, and the
                            // device is not saved.
                            if (serialNum != null)
                            {
                                neva.SERIAL_NUM = serialNum;
                                neva.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"При получении серийного номера устройства {neva.Name} произошла ошибка\r\n{ex.Message}", "Ошибка");
                            continue;
                        }
                    }
                }
            }
            // One commit after the loop writes all serial numbers set above.
            dbContext.CommitChanges();
        }
        /// <summary>
        /// Same flow as the NEVA update, but for this type the serial number is read from the
        /// PROPERTIES section under SERIAL_NUMBER.
        /// </summary>
        public static void UpdateSerialNumbersForMercury23x(dbPowerExtDataContext dbContext)
        {
            // The type GUID is compared as an exact string, so a DeviceType stored with different
            // letter case is not selected.
            var mercuries23x = dbContext.qit_acc_RealDevice.Where(rd => rd.DeviceType.Type_Guid == "{5CF3B7C8-93A6-40FE-B6B7-257EA35E603B}");
            foreach (var mercury in mercuries23x)
            {
                if (mercury.HasFullCopyInDevicesTable())
                {
                    var dev = mercury.OriginalDev;
                    if (!string.IsNullOrEmpty(dev.DEVICE_DATA))
                    {
                        try
                        {
                            var ini = new IniFile();
                            ini.Load(dev.DEVICE_DATA);
                            var serialNum = ini.GetKeyValue("PROPERTIES", "SERIAL_NUMBER");
                            if (serialNum != null)
                            {
                                mercury.SERIAL_NUM = serialNum;
                                mercury.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"При получении серийного номера устройства {mercury.Name} произошла ошибка\r\n{ex.Message}", "Ошибка");
                            continue;
                        }
                    }
                }
            }
            dbContext.CommitChanges();
        }
        /// <summary>
        /// Same flow again, but DEVICE_DATA is parsed as XML and the serial number is taken from
        /// the SN attribute of the Settings element.
        /// </summary>
        public static void UpdateSerialNumbersForSmartOn(dbPowerExtDataContext dbContext)
        {
            var smartons = dbContext.qit_acc_RealDevice.Where(rd => rd.DeviceType.Type_Guid == "{77B09D69-DF63-4BED-933B-06BCA43B6D43}");
            foreach (var smarton in smartons)
            {
                if (smarton.HasFullCopyInDevicesTable())
                {
                    var dev = smarton.OriginalDev;
                    if (!string.IsNullOrEmpty(dev.DEVICE_DATA))
                    {
                        // Parsing runs outside the try, so DEVICE_DATA that is not well-formed XML
                        // throws out of the method with no message box and no commit.
                        var doc = XElement.Parse(dev.DEVICE_DATA);
                        try
                        {
                            // A missing Settings element or SN attribute causes a
                            // NullReferenceException here, which the catch below reports for this
                            // device.
                            var serialNum = doc.Element("Settings").Attribute("SN").Value;
                            if (serialNum != null)
                            {
                                smarton.SERIAL_NUM = serialNum;
                                smarton.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"При получении серийного номера устройства {smarton.Name} произошла ошибка\r\n{ex.Message}", "Ошибка");
                            continue;
                        }
                    }
                }
            }
            dbContext.CommitChanges();
        }


    }
}
