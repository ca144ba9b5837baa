using System.Linq;
using PowerExt;

namespace ObleDex
{
    /// <summary>Values of the user fields of devices, first adding the rows that every device of a class lacks.</summary>
    public class DevicesUserFieldValuesFormWithAddition : DevicesUserFieldValuesForm
    {
        public DevicesUserFieldValuesFormWithAddition(dbPowerExtDataContext dbContext) : base(dbContext)
        {
            foreach (var rd in dbContext.qit_acc_RealDevice.Where(d => d.DeviceType.device_class_id != null).ToList())
                CreateValueRecordsForSelectedRealDev(rd, dbContext);
            Reload();
        }

        /// <summary>
        /// Creates the value rows of rd for the fields of its device class that it has no value for;
        /// an enum field starts with the first value of its enum.
        /// </summary>
        public static void CreateValueRecordsForSelectedRealDev(acc_RealDevice rd, dbPowerExtDataContext dbContext)
        {
            var deviceClass = rd.DeviceType?.device_class_id;
            if (deviceClass == null) return;
            var entered = rd.device_user_field_valuess.Select(v => v.DEVICE_USER_FIELD_ID).ToList();
            var missing = deviceClass.device_user_field_definitions.Except(entered).ToList();
            foreach (var field in missing)
                new device_user_field_values(dbContext)
                {
                    DEVICE_USER_FIELD_ID = field, REALDEVICE_ID = rd, VALUE_ENUM_ID = field.ID_ENUM?.user_field_enum_valuess.FirstOrDefault()
                };
            if (missing.Any()) dbContext.CommitChanges();
        }
    }
}
