/*
 * Sets up the definitions editor for device user fields on device_user_field_definition. It adds a
 * DEVICE_CLASS_ID owner column edited through a lookup over the device_class objects of the same
 * session, displayed by device_class_name.
 */
using DevExpress.Xpo;
using DevExpress.XtraEditors.Repository;
using PowerExt;

namespace ObleDex
{
    /// <summary>User fields of devices; each field belongs to a device class.</summary>
    public class DevicesUserFieldDescriptionForm : UserFieldDefinitionsForm
    {
        public DevicesUserFieldDescriptionForm(dbPowerExtDataContext dbContext)
            : base(dbContext, typeof(device_user_field_definition), "FIELD_NAME", "FIELD_TYPE", "ID_ENUM")
        {
            Text = "Пользовательские параметры устройств";
            // ValueMember "This" stores the device_class object itself in the field rather than a
            // key value.
            SetOwnerColumn("DEVICE_CLASS_ID", "Класс устройства", new RepositoryItemLookUpEdit
            {
                DataSource = new XPCollection<device_class>(dbContext), DisplayMember = "device_class_name", ValueMember = "This", NullText = ""
            });
        }
    }
}
