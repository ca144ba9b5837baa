/*
 * Opens the grid of device user-field values on device_user_field_values, labelling each row with
 * the real device's Name. Unlike the customer form, it adds no missing rows;
 * DevicesUserFieldValuesFormWithAddition does that.
 */
using PowerExt;

namespace ObleDex
{
    /// <summary>Values of the user fields of devices.</summary>
    public class DevicesUserFieldValuesForm : UserFieldValuesForm
    {
        public DevicesUserFieldValuesForm(dbPowerExtDataContext dbContext)
            : base(dbContext, typeof(device_user_field_values), "REALDEVICE_ID.Name", "Устройство", "DEVICE_USER_FIELD_ID", "FIELD_NAME", "FIELD_TYPE", "ID_ENUM",
                "VALUE_INT", "VALUE_DOUBLE", "VALUE_DATETIME", "VALUE_ENUM_ID", "VALUE_TEXT")
        {
            Text = "Значения пользовательских параметров (устройства)";
        }
    }
}
