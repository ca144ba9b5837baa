/*
 * Turns database entities into tree-list rows, each with an ID, a ParentID, a name and, where it
 * applies, an archive or parameter type. The constructor picks a branch by the entity's runtime
 * type and offsets adapter and parameter IDs so that parameters link under adapters and adapters
 * under devices. TypeItem classifies a row as archive-side (1), parameter-side (2) or neither (0),
 * and Current_Type and Type_Name read the matching type through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Wraps a Devices_Type so that anything showing it through ToString displays its TYPE_NAME.
    /// </summary>
    public class Dev_type
    {
        private Devices_Type _type;

        public Dev_type(Devices_Type dt)
        {
            _type = dt;
        }

        public Devices_Type device_type
        {
            get { return _type; }
        }

        public override string ToString()
        {
            return _type.TYPE_NAME;
        }
    }

    public class TreeListObject
    {
        /// <summary>
        /// The wrapped entity, set only by the item constructor and null for rows made with the
        /// parameterless one.
        /// </summary>
        private object _item;

        public int ID { get; set; }
        public int ParentID{ get; set; }
        public string Name { get; set; }
        public string RealName { get; set; }

        public object Item { get { return _item; } }
        public int TypeItem
        {
            get
            {
                // Entity checks come first. For a type_template or no entity the logical ids
                // decide, and a parameter id wins over an adapter id, so having both set gives 2.
                if (_item is type_adapters)
                    return 1;
                else if (_item is type_parameters)
                    return 2;
                else if (_item != null && !(_item is type_template))
                    return _item is adapters ? 1 : _item is adapter_parameters ? 2 : 0;
                else
                    return LogicalParameterId != null  ? 2 : LogicalAdapterId != null ? 1 : 0;
            }
        }
        public type_adapters Archiv_Type { get; set; }
        public type_parameters Parameter_Type { get; set; }
        public object Current_Type
        {
            get
            {
                if (TypeItem == 1)
                    return Archiv_Type;
                else if (TypeItem == 2)
                    return Parameter_Type;
                else
                    return null;
            }
            set
            {
                // Values of any other type, including null, are ignored and leave both stored
                // types unchanged.
                if (value is type_adapters)
                    Archiv_Type = value as type_adapters;
                else if (value is type_parameters)
                    Parameter_Type = value as type_parameters;
            }
        }

        /// <summary>
        /// Returns the row itself; the setter discards whatever is assigned.
        /// </summary>
        public TreeListObject This { get { return this; } set { } }
        public string Type_Name
        {
            get
            {
                // An unset type reads as an empty string rather than null.
                if (TypeItem == 1)
                    return Archiv_Type == null ? "" : Archiv_Type.type_adapters_name;
                else if (TypeItem == 2)
                    return Parameter_Type == null ? "" : Parameter_Type.type_parameters_name;
                else
                    return "";
            }
        }
        public int? LogicalAdapterId { get; set; }
        public int? LogicalParameterId { get; set; }

        public TreeListObject() { }

        public TreeListObject(object item)
        {
            _item = item;
            if (_item is devices)
            {
                this.ID = (_item as devices).DEVICE_ID;
                this.Name = (_item as devices).DEVICE_NAME;
                IEnumerable<acc_RealDevice> realDevices = (item as devices).acc_RealDevices.AsEnumerable();
                // With no directly linked real devices, falls back to the distinct real devices
                // reached through the device's adapters, their parameters and those parameters'
                // references.
                if (!realDevices.Any())
                    realDevices = (item as devices).adapters.SelectMany(a => a.adapter_parameters)
                        .SelectMany(p => p.acc_ref_parameters).Select(p => p.ref_adapters.real_device).Distinct();
                // No devices yields a placeholder text, and several devices are joined with "; ",
                // for example "A; B".
                if (realDevices.Count() == 0) RealName = "?Нет расширения?";
                else if (realDevices.Count() > 1) RealName = String.Join("; ", realDevices.Select(r=>r.Name));
                else RealName = realDevices.First().Name;
            }
            else if (_item is adapters)
            {
                // Adapter IDs are shifted by 100000, so adapter 7 becomes 100007. ParentID is the
                // unshifted device ID, which places each adapter under its device.
                this.ID = (_item as adapters).ID_ADAPTER + 100000;
                this.ParentID = (_item as adapters).ID_DEVICE;
                this.Name = (_item as adapters).ADAPTER_NAME;
                this.Archiv_Type = (_item as adapters).ADAPTER_TYPE_ID;
            }
            else if (_item is adapter_parameters)
            {
                // Parameter IDs are shifted by 10000000, and ParentID uses the adapter's shifted
                // ID. For example, parameter 3 of adapter 7 gets ID 10000003 and ParentID 100007.
                this.ID = (_item as adapter_parameters).ID_PARAMETER + 10000000;
                this.ParentID = (_item as adapter_parameters).ADAPTER.ID_ADAPTER + 100000;
                this.Name = (_item as adapter_parameters).PARAMETER_NAME;
                this.Parameter_Type = (_item as adapter_parameters).type_parameter;
                IEnumerable<acc_RealDevice> realDevices = (item as adapter_parameters).ADAPTER.devices.acc_RealDevices.AsEnumerable();
                if (!realDevices.Any())
                    realDevices = (item as adapter_parameters).ADAPTER.adapter_parameters
                        .SelectMany(p => p.acc_ref_parameters).Select(p => p.ref_adapters.real_device).Distinct();
                // RealName comes only from the real devices this parameter's own references point
                // to that have a Parent. More than one gives a warning text, and none gives an
                // empty string.
                realDevices = (item as adapter_parameters).acc_ref_parameters
                    .Select(p => p.ref_adapters.real_device).Where(r => r.Parent!=null).Distinct();
                if (realDevices.Count() > 1) RealName = "?Привязка к нескольким расширенным устройствам?"; else RealName = realDevices.FirstOrDefault()?.Name??"";

            }
            else if (_item is type_template)
            {
                this.ID = (_item as type_template).id;
                // A template without a parent gets ParentID 0, the same as rows left at the
                // default.
                this.ParentID = (_item as type_template).parent == null ? 0 : (_item as type_template).parent.id;
                this.Name = (_item as type_template).name;
                this.LogicalAdapterId = (_item as type_template).adapter_logical_id;
                this.LogicalParameterId = (_item as type_template).parameter_logical_id;
                this.Archiv_Type = (_item as type_template).type_adapter;
                this.Parameter_Type = (_item as type_template).type_parameter;
            }
            else if (_item is type_adapters)
            {
                this.ID = (_item as type_adapters).type_adapters_id;
                this.Name = (_item as type_adapters).type_adapters_name;
                this.Archiv_Type = (_item as type_adapters);
            }
            else if (_item is type_parameters)
            {
                this.ID = (_item as type_parameters).type_parameters_id;
                // A parameter type without a parent gets ParentID 0; archive types above keep the
                // default 0 as well.
                this.ParentID = (_item as type_parameters).type_parameters_parent == null ? 0 : (_item as type_parameters).type_parameters_parent.type_parameters_id;
                this.Name = (_item as type_parameters).type_parameters_name;
                this.Parameter_Type = (_item as type_parameters);
            }
        }
    }
}
