/*
 * Wraps a PowerExt.acc_RealDevice record, copying its name, type name, code and serial number into
 * read-only properties, and compares instances by the record, name and type name.
 */
using System;
using System.Collections.Generic;

// объект ячейки из таблицы реального оборудования
namespace ObleDex {
    class RealDevice {
        public PowerExt.acc_RealDevice Value { get; }
        public string Display { get; }
        public string TypeName { get; }
        public string DevAddr { get; }
        public string DevEUI { get; }
        public RealDevice(PowerExt.acc_RealDevice value) {
            Value = value;
            // With a null record every string property stays null instead of throwing.
            if (value == null) return;

            Display = Value.Name;
            // A record without a DeviceType gets an empty type name rather than null.
            TypeName = Value.DeviceType == null ? "" : Value.DeviceType.TYPE_NAME;
            DevAddr = Value.code;
            DevEUI = Value.SERIAL_NUM;
        }
        /// <summary>
        /// DevAddr and DevEUI take no part in equality.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is RealDevice device &&
                   EqualityComparer<PowerExt.acc_RealDevice>.Default.Equals(Value, device.Value) &&
                   Display == device.Display &&
                   TypeName == device.TypeName;
        }
        public override int GetHashCode() {
            // Mixes in the same three values Equals compares, so equal instances hash alike; null
            // values contribute 0 through the default comparer.
            int hashCode = -1479335083;
            hashCode = hashCode * -1521134295 + EqualityComparer<PowerExt.acc_RealDevice>.Default.GetHashCode(Value);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Display);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(TypeName);
            return hashCode;
        }
    }
}
