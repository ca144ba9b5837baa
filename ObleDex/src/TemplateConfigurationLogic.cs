/*
 * Captures the adapter parameters and resource bindings of a device tree as reusable template
 * rows, and later rebuilds child devices, adapters, parameters and resources from those rows. Each
 * public entry point first checks the device level: level 0 roots use the main paths, and any
 * other level goes to the first-level variants. Creation saves and commits the template header
 * before writing rows, then commits again at the end. Applying a template checks type, resource
 * and child preconditions first, then walks the rows ordered by level and index. Two dictionaries,
 * local to one apply call, let later rows reuse devices and resources created or found by earlier
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Stateless static helpers: every method takes the data context explicitly, and nothing is
    /// cached between calls.
    /// </summary>
    public class TemplateConfigurationLogic
    {
        /// <summary>
        /// A template row stores positions, not identities: level, sibling index, parent index,
        /// adapter and parameter logical ids, and resource index. This lets ApplyTemplate map the
        /// rows onto a different device tree of the same shape.
        /// </summary>
        public static void CreateTemplate(dbPowerExtDataContext context,
                                          acc_RealDevice parentDevice,
                                          String templateName,
                                          Boolean includeResources)
        {
            // Any level other than 0 is handled by the first-level variant, which uses
            // template_level 1 and reads only one generation of children.
            if (parentDevice.Level != 0)
            {
                CreateFirstLevelTemplate(context, parentDevice, templateName, includeResources);
                return;
            }

            var newTemplate = new template(context) { template_name = templateName, 
                                                      parent_device_type = parentDevice.DeviceType,
                                                      include_resources = includeResources,
                                                      template_level = 0
            };
            // The header is committed before any row is created, so that rows can reference a
            // template that already exists.
            newTemplate.Save();
            context.CommitChanges();

            //список возможных трансформируемых в "used in child" параметров - те, которые привязаны к параметрам типов, отличных от типа родительского прибора.
            var allParamsInChilds = parentDevice.acc_RealDeviceCollection.SelectMany(ch => ch.acc_ref_adapterss.SelectMany(ra => ra.acc_ref_parameters));
            // Grandchildren are included as well, because a root parameter can be delegated two
            // levels down.
            var allParamsInChilds2 = parentDevice.acc_RealDeviceCollection.SelectMany(ch2 => ch2.acc_RealDeviceCollection.SelectMany(ch3 => ch3.acc_ref_adapterss.SelectMany(ra => ra.acc_ref_parameters)));
            // This sequence is lazy, so it is re-enumerated for each used_in_child parameter
            // below.
            var allPotentialParams = allParamsInChilds.Concat(allParamsInChilds2);

            // Exactly one row is produced for each ref parameter of the root. This is why
            // ApplyTemplate compares the template's row count with the root's parameter count.
            foreach (var a in parentDevice.acc_ref_adapterss)
            {
                foreach (var par in a.acc_ref_parameters)
                {
                    template_configuration newRecord = new template_configuration(context);
                    newRecord.id_template = newTemplate;
                    newRecord.adapter_index = a.logical_id;
                    newRecord.param_index = par.logical_id;
                    newRecord.adapter_name = par.adapter_parameters.PARAMETER_NAME;

                    // A parameter that is not used_in_child belongs to the root itself, so its
                    // position is fixed at level 0, index 0.
                    if (!par.used_in_child)
                    {
                        newRecord.device_index = 0;
                        newRecord.device_level = 0;
                        newRecord.id_device_type = parentDevice.DeviceType;

                        newRecord.current_adapter_name = a.Name;

                        var realDev = parentDevice;
                        if (includeResources)
                        {
                            var resUsedInParam = GetAccDevByRealDevAndRefParam(realDev, par);
                            if (resUsedInParam != null)
                            {
                                newRecord.id_resource_type = resUsedInParam.Id_AP_Resurs.Id_ResursType;
                                // The resource is stored by its position in the device's
                                // acc_Devicess, for example 0 for the first resource. On apply,
                                // rows with equal indexes on the same device then share one
                                // created resource.
                                newRecord.resource_index = realDev.acc_Devicess.IndexOf(resUsedInParam);
                                newRecord.id_subresource_type = par.id_resource_type;
                            }
                        }
                    }
                    else
                    {
                        // The child parameter bound to the same adapter parameter is taken as the
                        // real holder of this delegated parameter. The first match among children
                        // and grandchildren wins.
                        var originalParam = allPotentialParams.FirstOrDefault(p => p.adapter_parameters == par.adapter_parameters);
                        if (originalParam != null)
                        {
                            var realDev = originalParam.ref_adapters.real_device;
                            // Example: a child that is third among its siblings gets device_index
                            // 2, and apply names a recreated level-1 device "№3".
                            newRecord.device_index = realDev.Parent.acc_RealDeviceCollection.IndexOf(realDev);
                            newRecord.device_level = realDev.Level;
                            newRecord.id_device_type = realDev.DeviceType;

                            newRecord.current_adapter_name = originalParam.ref_adapters.Name;

                            // Level-1 devices hang directly under the root, so their parent index
                            // is 0. For level 2, it is the parent's index among the root's
                            // children, matching the keys built by FillRealDeviceDictionary.
                            newRecord.parent_device_index = (realDev.Level == 1) ? 0 :
                                realDev.Parent.Parent.acc_RealDeviceCollection.IndexOf(realDev.Parent);
                            if (includeResources)
                            {
                                var resUsedInParam = GetAccDevByRealDevAndRefParam(realDev, originalParam);
                                if (resUsedInParam != null)
                                {
                                    newRecord.id_resource_type = resUsedInParam.Id_AP_Resurs.Id_ResursType;
                                    newRecord.resource_index = realDev.acc_Devicess.IndexOf(resUsedInParam);
                                    newRecord.id_subresource_type = originalParam.id_resource_type;
                                }
                            }
                        }
                    }

                    // Rows are only saved here; they are persisted together by the single commit
                    // after the loop.
                    newRecord.Save();
                }
            }

            context.CommitChanges();
        }

        /// <summary>
        /// Returns false when a precondition fails or the user declines a warning, and true after
        /// committing. When showMessages is false, the hard errors still return false, but the
        /// Yes/No warnings are skipped and the operation continues. When newRealDevs is given, it
        /// receives every device created.
        /// </summary>
        public static Boolean ApplyTemplate(dbPowerExtDataContext context,
                                            acc_RealDevice parentDevice,
                                            template templateID,
                                            Boolean showMessages,
                                            List<acc_RealDevice> newRealDevs = null)
        {
            // negative statements begin!
            Dictionary<RealDevicePosition, acc_RealDevice> realDevicesDictionary = new Dictionary<RealDevicePosition, acc_RealDevice>(); // позиция-прибор
            Dictionary<AccDevicePosition, acc_Devices> accDevicesDictionary = new Dictionary<AccDevicePosition, acc_Devices>(); // позиция-ресурс

            // The dictionaries above are discarded on this path; the first-level method builds its
            // own.
            if (parentDevice.Level != 0)
            {
                return ApplyFirstLevelTemplate(context, parentDevice, templateID, showMessages, newRealDevs);
            }

            //список возможных трансформируемых в "used in child" параметров - те, которые привязаны к параметрам типов, отличных от типа родительского прибора.
            var allPotentialParams = parentDevice.acc_ref_adapterss
                .SelectMany(ra => ra.acc_ref_parameters).ToList();

            // These flags are computed before the type check, but they are only acted on after it
            // passes.
            bool hasChildren = parentDevice.acc_RealDeviceCollection.Any();
            // Any existing resource binding on the tree blocks the apply completely, even when no
            // messages are shown.
            bool hasResources = Main3.ParentRealDeviceHasResources(parentDevice);

            // Templates are matched by the root's device type. Level and device count are not
            // compared here.
            if (templateID.parent_device_type != parentDevice.DeviceType)
            {
                if (showMessages)
                    MessageBox.Show("Невозможно применить выбранный шаблон к данному устройству. Не совпадают типы.", "Ошибка!");
                return false;
            }

            if (hasResources)
            {
                if (showMessages)
                    MessageBox.Show("Невозможно применить выбранный шаблон к данному устройству. Устройство или его дочерние элементы уже имеют привязки к ресурсам.",
                        "Ошибка!");
                return false;
            }

            // With existing children, apply reuses them by position instead of creating new ones.
            // That is why the dictionary is filled only in this branch; otherwise it starts empty.
            if (hasChildren)
            {
                if (showMessages &&
                    (MessageBox.Show("Указанное устройство уже имеет подчиненные устройства. " +
                                "Шаблон может быть применен некорректно. Продолжить выполнение операции?",
                        "Предупреждение!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes))
                {
                    return false;
                }

                // Keys are (level, index, parentIndex), the same scheme CreateTemplate uses for
                // its rows.
                FillRealDeviceDictionary(parentDevice, realDevicesDictionary);
            }

            
            // A mismatch usually means the root has a different adapter or parameter set. Rows
            // whose parameter cannot be found are skipped silently in the loop below.
            if (allPotentialParams.Count != templateID.template_configurations.Count)
            {
                if (showMessages &&
                    (MessageBox.Show("Количество записей в шаблоне не соответствует числу параметров устройства. " +
                                     "Шаблон может быть применен некорректно. Продолжить выполнение операции?",
                        "Предупреждение!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes))
                {
                    return false;
                }
            }

            // negative statements end!

            foreach (var rec in templateID.template_configurations.OrderBy(tc => tc.device_level).ThenBy(tc => tc.device_index))
            {
                // Ordering by level puts all level-0 and level-1 rows before level-2 rows, so a
                // level-2 row can find its level-1 parent in the dictionary.
                if (rec.device_level == 0)
                {
                    // Parameters are matched by the pair of adapter logical id and parameter
                    // logical id, both recorded at creation.
                    var par = allPotentialParams.FirstOrDefault(p => p.logical_id == rec.param_index && p.ref_adapters.logical_id == rec.adapter_index);
                    if (par != null &&
                        !par.used_in_child)
                    {
                        if (templateID.include_resources)
                        {
                            ReadResourceDataFromRecord(context, rec, par, parentDevice, accDevicesDictionary);
                        }
                    }
                }
                else
                {
                    // The key is found by comparing its fields, because the row's values have to
                    // match all three position parts.
                    var positionInDict = realDevicesDictionary.Keys.FirstOrDefault(k => k.Level == rec.device_level
                                                && k.Index == rec.device_index && k.ParentIndex == rec.parent_device_index);
                    if (positionInDict != null)
                    {
                        var currentDevice = realDevicesDictionary[positionInDict];
                        var par = allPotentialParams.FirstOrDefault(p => p.logical_id == rec.param_index && p.ref_adapters.logical_id == rec.adapter_index);

                        // A type mismatch means the existing child at this position differs from
                        // the template, and the row is skipped.
                        if (par != null &&
                            currentDevice.DeviceType == rec.id_device_type)
                        {
                                // The root parameter is not yet delegated, so ReadRecord creates
                                // the child's adapter and parameter and marks the root parameter
                                // used_in_child.
                                if (!par.used_in_child) // это та же записб, что и для прибора 1 уровня.
                                {
                                    ReadRecord(context, rec, par, currentDevice, accDevicesDictionary);
                                }
                                else // процедура, аналогичная тому, как вручную указывается привязка родительского параметра для дочернего устройства.
                                     // если уже транслированный запись, то ищется дочерний parameter. Если его еще нет, то создается ref_adapter/ref_parameter
                                     // для найденного дочернего ref_parameter
                                {
                                    // The root parameter is already delegated and the child
                                    // parameter already sits on this device, so only the resource
                                    // binding is added.
                                    var childParam = GetChildRefParamByParent(par, currentDevice);
                                    if (childParam != null)
                                    {
                                        if (rec.id_template.include_resources)
                                        {
                                            ReadResourceDataFromRecord(context, rec, childParam, currentDevice, accDevicesDictionary);
                                        }
                                    }
                                    else
                                    {
                                        // The delegated child parameter exists elsewhere, so it is
                                        // moved onto this device's adapter.
                                        childParam = GetChildRefParamByParent(par);
                                        if (childParam != null)
                                        {
                                            ReadRecordForAlreadyUsedInChildParam(context, rec, childParam, currentDevice, accDevicesDictionary);
                                        }
                                    }
                                }
                        }
                    }
                    else
                    {
                        // No device exists at this position yet. Creating it and adding it to the
                        // dictionary below means later rows with the same position reuse it.
                        var newDevice = new acc_RealDevice(context)
                        {
                            DeviceType = rec.id_device_type
                        };

                        // Names are numbered from 1. For example, a level-1 row with device_index
                        // 0 gives "TYPE_NAME №1", and a level-2 row with parent index 1 and device
                        // index 2 gives "TYPE_NAME №2-3".
                        if (rec.device_level == 1)
                        {
                            newDevice.Parent = parentDevice;
                            newDevice.Name = $"{rec.id_device_type.TYPE_NAME} №{rec.device_index + 1}";
                        }
                        else
                        {
                            // The level-1 parent is looked up by index alone. Because of the
                            // ordering above, it was already found or created by an earlier row.
                            var positionInDict1 = realDevicesDictionary.Keys.FirstOrDefault(k => k.Level == 1
                                                    && k.Index == rec.parent_device_index);
                            if (positionInDict1 != null)
                            {
                                newDevice.Parent = realDevicesDictionary[positionInDict1];
                                newDevice.Name = $"{rec.id_device_type.TYPE_NAME} №{rec.parent_device_index + 1}-{rec.device_index + 1}";
                            }
                            else continue; //ошибка уже содержится в коде выше
                        }

                        // The device is saved before the parameters and resources that reference
                        // it are created.
                        newDevice.Save();
                        if (newRealDevs != null) newRealDevs.Add(newDevice);
                        // If this entry were not registered, the next row at the same position
                        // would create a second device.
                        realDevicesDictionary.Add(new RealDevicePosition(rec.device_level, rec.device_index, rec.parent_device_index), newDevice);

                        // No device-type check is needed on this branch, because the device was
                        // just created with the row's type.
                        var par = allPotentialParams.FirstOrDefault(p => p.logical_id == rec.param_index && p.ref_adapters.logical_id == rec.adapter_index);
                        if (par != null)
                        {
                            if (!par.used_in_child)
                            { // это та же записб, что и для прибора 1 уровня.
                                ReadRecord(context, rec, par, newDevice, accDevicesDictionary);
                            }
                            else // процедура, аналогичная тому, как вручную указывается привязка родительского параметра для дочернего устройства. 
                                 // если уже транслированный запись, то ищется дочерний parameter. Если его еще нет, то создается ref_adapter/ref_parameter 
                                 // для найденного дочернего ref_parameter
                            {
                                var childParam = GetChildRefParamByParent(par);
                                if (childParam != null)
                                {
                                    ReadRecordForAlreadyUsedInChildParam(context, rec, childParam, newDevice, accDevicesDictionary);
                                }
                            }
                        }
                    }                    
                }
            }

            // All saves made during the loop are persisted in one commit. An early return above
            // leaves nothing committed by this call.
            context.CommitChanges();
            return true;
        }

        /// <summary>
        /// This does nothing when the row carries no resource type, for example rows created
        /// without includeResources.
        /// </summary>
        public static void ReadResourceDataFromRecord(dbPowerExtDataContext context, template_configuration rec, acc_ref_parameter par,
                                                      acc_RealDevice currentDevice, Dictionary<AccDevicePosition, acc_Devices> accDevicesDictionary)
        {
            if (rec.id_resource_type != null)
            {
                //read resource type and subtype - create acc_AP_Resurs (acc_Devices) and link it with the found/modified ref_parameter (acc_Devices_Parameter)
                var devPosition = accDevicesDictionary.Keys.FirstOrDefault(k => k.realDev == currentDevice
                                                && k.resourceIndex == rec.resource_index);
                // The key is the device plus the resource index. Rows that had the same resource
                // index on the same device, when the template was created, are bound to one shared
                // resource.
                if (devPosition != null)
                {
                    //сначала ищем acc_Devices, использованный в других резульсах

                    //линкуем его с ref_parameter
                    var foundResource = accDevicesDictionary[devPosition];
                    CreateNewOrUpdateADP(context, foundResource, par);
                    //обновляем id_resource_type у ресурса
                    par.id_resource_type = rec.id_subresource_type;
                    par.Save();
                }
                else
                {
                    //иначе создаем новый acc_AP_Resurs (acc_Devices) и связываем его с обновленным ref_parameter (acc_Devices_Parameter)
                    var newResource = new acc_Devices(context);
                    // A new resource comes with its own new resource record and point, typed from
                    // the row.
                    newResource.Id_AP_Resurs = new acc_AP_Resurs(context);
                    newResource.Id_AP_Resurs.Id_ResursType = rec.id_resource_type;
                    newResource.Id_AP_Resurs.Id_acc_Point = new acc_Point(context);

                    newResource.real_device = currentDevice;

                    // The point takes the device's postal address only when one is set; otherwise
                    // its address is left unset.
                    if (newResource.real_device.Post_Address != null)
                    {
                        newResource.Id_AP_Resurs.Id_acc_Point.Id_Adress = newResource.real_device.Post_Address;
                    }

                    CreateNewOrUpdateADP(context, newResource, par);
                    //обновляем id_resource_type у созданного ресурса
                    par.id_resource_type = rec.id_subresource_type;
                    par.Save();
                    // The resource is saved after the parameter link is made; both are committed
                    // by the caller's commit.
                    newResource.Save();

                    // The resource is registered so later rows with the same device and index
                    // reuse it instead of creating a duplicate.
                    accDevicesDictionary.Add(new AccDevicePosition(currentDevice, rec.resource_index), newResource);
                }
            }
        }

        /// <summary>
        /// Rebinds the parameter's link row or creates one. When several link rows exist, only the
        /// first is repointed and the others are left unchanged.
        /// </summary>
        private static void CreateNewOrUpdateADP(dbPowerExtDataContext context, acc_Devices accDev, acc_ref_parameter refpar)
        {
            //если создаем новый ресурс, то Id_AP_Resurs выше не создавался, даже если был связан con, acc_AP_Resurs и ref_parameter
            if (refpar.acc_Devices_Parameterss.Any())
            {
                // Reusing the existing link keeps a single link per parameter instead of adding
                // one on each apply.
                var adp = refpar.acc_Devices_Parameterss.First();
                adp.acc_devices = accDev;
                adp.Save();
            }
            else
            {
                var accRefParDev = new acc_Devices_Parameters(context) { acc_devices = accDev, acc_ref_parameter = refpar };
                accRefParDev.Save();
            }
        }

        /// <summary>
        /// Afterwards two ref parameters share the same adapter parameter: the parent's and the new
        /// child's. The Count == 2 checks in the GetChildRefParamByParent and
        /// GetParentRefParamByChild helpers rely on this.
        /// </summary>
        public static void ReadRecord(dbPowerExtDataContext context, template_configuration rec, acc_ref_parameter parentParam, acc_RealDevice currentDevice,
                                     Dictionary<AccDevicePosition, acc_Devices> accDevicesDictionary)
        {
            //запись когда найден параметр, который нужно привязать. Т.е. этот ref_parameter не использован в дочерних устройствах
            //для родительского параметра создается ref_adapter и ref_parameter, которые связываются с родительским ref_parameter

            //a. create ref_adapter
            var newAdapter = currentDevice.acc_ref_adapterss.FirstOrDefault(ra => ra.Name == rec.current_adapter_name);
            // Adapters are matched by name, so that several rows with the same
            // current_adapter_name end up under one adapter on the device.
            if (newAdapter == null)
            {
                newAdapter = new acc_ref_adapters(context) { real_device = currentDevice, Name = rec.current_adapter_name };
            }

            //b. create ref_parameter  
            var newPar = new acc_ref_parameter(context)
            { ref_adapters = newAdapter, adapter_parameters = parentParam.adapter_parameters };
            // Setting the flag makes later lookups treat this parent parameter as delegated.
            parentParam.used_in_child = true;
            parentParam.Save();
            newAdapter.Save();

            //3. read resource info and create acc_AP_Resurs (acc_Devices) and link it with the created ref_parameter (acc_Devices_Parameter)
            if (rec.id_template.include_resources)
            {
                ReadResourceDataFromRecord(context, rec, newPar, currentDevice, accDevicesDictionary);
            }
        }

        /// <summary>
        /// Unlike ReadRecord, no parameter is created here. The existing child parameter is re-hung
        /// under an adapter of currentDevice.
        /// </summary>
        public static void ReadRecordForAlreadyUsedInChildParam(dbPowerExtDataContext context, template_configuration rec, acc_ref_parameter childParam,
                                             acc_RealDevice currentDevice, Dictionary<AccDevicePosition, acc_Devices> accDevicesDictionary)
        {
            //запись когда найден дочерний параметр для привязки этого дочернего параметра к родительскому параметру
            //для дочернего параметра создается ref_adapter в текущем приборе

            //a. create ref_adapter
            var newAdapter = currentDevice.acc_ref_adapterss.FirstOrDefault(ra => ra.Name == rec.current_adapter_name);
            if (newAdapter == null)
            {
                newAdapter = new acc_ref_adapters(context) { real_device = currentDevice, Name = rec.current_adapter_name };
            }

            //b. create ref_parameter  
            childParam.ref_adapters = newAdapter;
            // The adapter is saved first, so the parameter's reference points to a saved adapter.
            newAdapter.Save();
            childParam.Save();

            //3. read resource info and create acc_AP_Resurs (acc_Devices) and link it with the created ref_parameter (acc_Devices_Parameter)
            if (rec.id_template.include_resources)
            {
                ReadResourceDataFromRecord(context, rec, childParam, currentDevice, accDevicesDictionary);
            }
        }

        /// <summary>
        /// This returns the type only when the parameter has exactly one link with a resource, and
        /// that resource belongs to rd. Zero links, several links, or a resource on another device
        /// all give null.
        /// </summary>
        public static acc_ResursType GetResourceType(acc_RealDevice rd, acc_ref_parameter par)
        {
            var par1 = par.acc_Devices_Parameterss.Where(adp => adp.acc_devices != null);
            // Count enumerates the filter; First then enumerates it again to take the single
            // match.
            if (par1.Count() == 1)
            {
                var acc_Devices = par1.First().acc_devices;
                var res = acc_Devices.Id_AP_Resurs;
                if (res != null &&
                    rd.acc_Devicess.Contains(acc_Devices))
                {
                    return res.Id_ResursType;
                }
            }
            return null;
        }

        /// <summary>
        /// This follows the same rule as GetResourceType, but returns the resource record itself,
        /// without checking it for null.
        /// </summary>
        public static acc_AP_Resurs GetResource(acc_RealDevice rd, acc_ref_parameter par)
        {
            var par1 = par.acc_Devices_Parameterss.Where(adp => adp.acc_devices != null);
            if (par1.Count() == 1)
            {
                var acc_Devices = par1.First().acc_devices;
                var res = acc_Devices.Id_AP_Resurs;
                if (rd.acc_Devicess.Contains(acc_Devices))
                {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// CreateTemplate and CreateFirstLevelTemplate use this to find the resource whose type and
        /// index are written into a row.
        /// </summary>
        public static acc_Devices GetAccDevByRealDevAndRefParam(acc_RealDevice rd, acc_ref_parameter par)
        {
            var par1 = par.acc_Devices_Parameterss.Where(adp => adp.acc_devices != null);
            if (par1.Count() == 1)
            {
                var acc_Devices = par1.First().acc_devices;
                if (rd.acc_Devicess.Contains(acc_Devices))
                {
                    return acc_Devices;
                }
            }
            return null;
        }

        /// <summary>
        /// Example: with two children that each have one grandchild, the keys are (1,0,0), (1,1,0),
        /// (2,0,0) and (2,0,1).
        /// </summary>
        public static void FillRealDeviceDictionary(acc_RealDevice parentDevice,
                                                    Dictionary<RealDevicePosition, acc_RealDevice> realDevicesDictionary)
        {
            foreach (var ch in parentDevice.acc_RealDeviceCollection)
            {
                // IndexOf gives the position in the collection, so the order of
                // acc_RealDeviceCollection determines which template row lines up with which
                // device.
                realDevicesDictionary.Add(new RealDevicePosition(1,
                        parentDevice.acc_RealDeviceCollection.IndexOf(ch), 0), ch);

                foreach (var ch1 in ch.acc_RealDeviceCollection)
                {
                    // Grandchildren are keyed by their index within their own parent, plus the
                    // parent's index among the root's children.
                    realDevicesDictionary.Add(new RealDevicePosition(2, ch.acc_RealDeviceCollection.IndexOf(ch1),
                        parentDevice.acc_RealDeviceCollection.IndexOf(ch)), ch1);
                }
            }
        }

        /// <summary>
        /// Used when the parent itself is at level 1: its children get level 2 and a fixed parent
        /// index of 1.
        /// </summary>
        public static void FillRealDeviceDictionaryForFirstLevelParentDevice(acc_RealDevice parentDevice,
                                                             Dictionary<RealDevicePosition, acc_RealDevice> realDevicesDictionary)
        {
            foreach (var ch in parentDevice.acc_RealDeviceCollection)
            {
                realDevicesDictionary.Add(new RealDevicePosition(2, parentDevice.acc_RealDeviceCollection.IndexOf(ch), 1), ch);
            }
        }

        /// <summary>
        /// This returns null unless exactly two ref parameters share the adapter parameter, as
        /// ReadRecord leaves them.
        /// </summary>
        public static acc_ref_parameter GetChildRefParamByParent(acc_ref_parameter parentParam, acc_RealDevice currentDevice)
        {
            if (parentParam.adapter_parameters.acc_ref_parameters.Count == 2)
            {
                //если 2 привязки к adapter параметру (должна быть как минимум 1 к родительскому параметру в текущем устр-ве
                var allPotentialParams = currentDevice.acc_ref_adapterss
                .SelectMany(ra => ra.acc_ref_parameters).ToList();

                // The first parameter on currentDevice that shares the adapter parameter is
                // returned. It may be null when the delegated parameter sits on another device.
                var resPar = allPotentialParams.FirstOrDefault(par => par.adapter_parameters == parentParam.adapter_parameters);
                //если в устройстве найден еще параметр с таким же id -> значит как минимум этот параметр использован in_child
                return resPar;
            }
            return null;
        }

        /// <summary>
        /// Of the two parameters sharing the adapter parameter, this returns the one that is not
        /// parentParam and is not itself delegated.
        /// </summary>
        public static acc_ref_parameter GetChildRefParamByParent(acc_ref_parameter parentParam)
        {
            //если 2 привязки к adapter параметру (должна быть как минимум 1 к родительскому параметру в текущем устр-ве
            if (parentParam.adapter_parameters.acc_ref_parameters.Count == 2)
            {
                // If both parameters are flagged used_in_child, the result is null.
                var resPar = parentParam.adapter_parameters.acc_ref_parameters.FirstOrDefault
                                    (par => par != parentParam && !par.used_in_child);
                return resPar;
            }
            return null;
        }

        /// <summary>
        /// This returns the other of exactly two parameters that share the adapter parameter,
        /// whatever its used_in_child flag is.
        /// </summary>
        public static acc_ref_parameter GetParentRefParamByChild(acc_ref_parameter childParam)
        {
            //если 2 привязки к adapter параметру (должна быть как минимум 1 к родительскому параметру в текущем устр-ве
            if (childParam.adapter_parameters.acc_ref_parameters.Count == 2)
            {
                var resPar = childParam.adapter_parameters.acc_ref_parameters.FirstOrDefault
                                    (par => par != childParam);
                return resPar;
            }
            return null;
        }

        /// <summary>
        /// This gathers the parameters of the device and of its direct children, and writes one row
        /// per parameter. Grandchildren are not read, and adapter_name is not set on these rows.
        /// </summary>
        public static void CreateFirstLevelTemplate(dbPowerExtDataContext context,
                                                    acc_RealDevice parentDevice,
                                                    String templateName,
                                                    Boolean includeResources)
        {
            var newTemplate = new template(context)
            {
                template_name = templateName,
                parent_device_type = parentDevice.DeviceType,
                include_resources = includeResources,
                template_level = 1
            };
            newTemplate.Save();
            context.CommitChanges();

            // Because this is concatenated with the children's parameters, the row count exceeds
            // the parent's own parameter count whenever the children have parameters.
            var allParamsInChilds = parentDevice.acc_ref_adapterss.SelectMany(ra => ra.acc_ref_parameters); // параметра родительского устройства
            var allParamsInChilds2 = parentDevice.acc_RealDeviceCollection.SelectMany(ch => ch.acc_ref_adapterss.SelectMany(ra => ra.acc_ref_parameters)); // параметра дочерних устройств
            var allPotentialParams = allParamsInChilds.Concat(allParamsInChilds2);

            // A parameter's level, type and position come from the device that owns its adapter,
            // so parent and child rows are told apart by device_level.
            foreach (var par in allPotentialParams)
            {
                var realDev = par.ref_adapters.real_device;
                template_configuration newRecord = new template_configuration(context);
                newRecord.id_template = newTemplate;
                newRecord.id_device_type = realDev.DeviceType;
                newRecord.device_level = realDev.Level;
                // Parent rows get index 0. Child rows get their position among siblings under the
                // same parent.
                newRecord.device_index = realDev.Level == 1 ? 0 : realDev.Parent.acc_RealDeviceCollection.IndexOf(realDev);
                newRecord.adapter_index = par.ref_adapters.logical_id;
                newRecord.param_index = par.logical_id;
                newRecord.current_adapter_name = par.ref_adapters.Name;

                if (includeResources)
                {
                    var resUsedInParam = GetAccDevByRealDevAndRefParam(realDev, par);
                    if (resUsedInParam != null)
                    {
                        newRecord.id_resource_type = resUsedInParam.Id_AP_Resurs.Id_ResursType;
                        newRecord.resource_index = realDev.acc_Devicess.IndexOf(resUsedInParam);
                        newRecord.id_subresource_type = par.id_resource_type;
                    }
                }

                // Rows are saved one by one and committed together after the loop.
                newRecord.Save();
            }

            context.CommitChanges();
        }

        /// <summary>
        /// Same preconditions as ApplyTemplate, except that any existing child is a hard error.
        /// Every child is therefore created anew, and the position dictionary only holds devices
        /// created in this call.
        /// </summary>
        public static Boolean ApplyFirstLevelTemplate(dbPowerExtDataContext context,
                                            acc_RealDevice parentDevice,
                                            template templateID,
                                            Boolean showMessages,
                                            List<acc_RealDevice> newRealDevs = null)
        {
            // negative statements begin!
            Dictionary<RealDevicePosition, acc_RealDevice> realDevicesDictionary = new Dictionary<RealDevicePosition, acc_RealDevice>(); // позиция-прибор
            Dictionary<AccDevicePosition, acc_Devices> accDevicesDictionary = new Dictionary<AccDevicePosition, acc_Devices>(); // позиция-ресурс

            //список возможных трансформируемых в "used in child" параметров - те, которые привязаны к параметрам типов, отличных от типа родительского прибора.
            var allPotentialParams = parentDevice.acc_ref_adapterss.SelectMany(ra => ra.acc_ref_parameters).ToList();

            // Resources are checked on the same tree that the root path checks.
            bool hasChildren = parentDevice.acc_RealDeviceCollection.Any();
            bool hasResources = Main3.ParentRealDeviceHasResources(parentDevice);

            if (templateID.parent_device_type != parentDevice.DeviceType)
            {
                if (showMessages)
                    MessageBox.Show("Невозможно применить выбранный шаблон к данному устройству. Не совпадают типы.", "Ошибка!");
                return false;
            }

            if (hasResources)
            {
                if (showMessages)
                    MessageBox.Show("Невозможно применить выбранный шаблон к данному устройству. Устройство или его дочерние элементы уже имеют привязки к ресурсам.",
                        "Ошибка!");
                return false;
            }

            // This message box is shown even when showMessages is false, and the method then
            // returns false.
            if (hasChildren)
            {
                MessageBox.Show("Невозможно применить выбранный шаблон к данному устройству. Устройство не должно иметь подчиненных приборов перед применением шаблона.",
                        "Ошибка!");
                return false;
            }

            
            // Only the parent's own parameters are counted here, while the template also holds
            // rows for child parameters.
            if (allPotentialParams.Count != templateID.template_configurations.Count)
            {
                if (showMessages &&
                    (MessageBox.Show("Количество записей в шаблоне не соответствует числу параметров устройства. " +
                                     "Шаблон может быть применен некорректно. Продолжить выполнение операции?",
                        "Предупреждение!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes))
                {
                    return false;
                }
            }

            // negative statements end!

            foreach (var rec in templateID.template_configurations.OrderBy(tc => tc.device_level).ThenBy(tc => tc.device_index))
            {
                // Level-1 rows describe the parent's own parameters, so only their resource
                // binding is restored.
                if (rec.device_level == 1)
                {
                    var par = allPotentialParams.FirstOrDefault(p => p.logical_id == rec.param_index && p.ref_adapters.logical_id == rec.adapter_index);
                    if (par != null)
                    {
                        if (templateID.include_resources)
                        {
                            ReadResourceDataFromRecord(context, rec, par, parentDevice, accDevicesDictionary);
                        }
                    }
                }
                else
                {
                    // The dictionary starts empty here, so a match can only be a device created by
                    // an earlier row in this loop.
                    var positionInDict = realDevicesDictionary.Keys.FirstOrDefault(k => k.Level == rec.device_level
                                                && k.Index == rec.device_index && k.ParentIndex == rec.parent_device_index);
                    if (positionInDict != null)
                    {
                        var currentDevice = realDevicesDictionary[positionInDict];
                        // This lookup uses the parameter logical id only. The adapter logical id
                        // stored in the row is not compared.
                        var par = allPotentialParams.FirstOrDefault(p => p.logical_id == rec.param_index);

                        if (par != null &&
                            currentDevice.DeviceType == rec.id_device_type)
                        {
                            // The partner parameter sharing the adapter parameter is used as the
                            // parent side. Without exactly two sharers, the row is skipped.
                            var parentParam = GetParentRefParamByChild(par);
                            if (parentParam != null)
                            {
                                ReadRecord(context, rec, parentParam, currentDevice, accDevicesDictionary);
                                // и удаляем дочерний параметр, поскольку он не нужен (параметр и устройство, у-ва которого не различаются, объединены указанной процедурой)
                                par.Delete();
                            }
                        }
                    }
                    else
                    {
                        // The new device is always attached directly to parentDevice and named
                        // "№p-c" from the row's parent and device indexes, both increased by one.
                        var newDevice = new acc_RealDevice(context)
                        {
                            DeviceType = rec.id_device_type,
                            Parent = parentDevice,
                            Name = $"{rec.id_device_type.TYPE_NAME} №{rec.parent_device_index + 1}-{rec.device_index + 1}",
                        };

                        newDevice.Save();
                        if (newRealDevs != null) newRealDevs.Add(newDevice);
                        // Registering the position lets later rows with the same level and indexes
                        // attach their parameters to this device.
                        realDevicesDictionary.Add(new RealDevicePosition(rec.device_level, rec.device_index, rec.parent_device_index), newDevice);

                        // The type check repeats the existing-device branch, although the device
                        // was just created with the row's type.
                        var par = allPotentialParams.FirstOrDefault(p => p.logical_id == rec.param_index);
                        if (par != null &&
                            newDevice.DeviceType == rec.id_device_type)
                        {
                            var parentParam = GetParentRefParamByChild(par);
                            if (parentParam != null)
                            {
                                ReadRecord(context, rec, parentParam, newDevice, accDevicesDictionary);
                                // и удаляем дочерний параметр, поскольку он не нужен (параметр и устройство, у-ва которого не различаются, объединены указанной процедурой)
                                par.Delete();
                            }
                        }
                    }
                }
            }

            // As in ApplyTemplate, every save and delete from the loop is persisted by this one
            // commit.
            context.CommitChanges();
            return true;
        }
    }
}
