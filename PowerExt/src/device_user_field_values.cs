/*
 * Holds one stored value of a device user field for one real device. The row keeps a separate
 * column per data type plus an enum-value reference, and the linked definition's Field_Type
 * decides which of them counts. The non-persistent Value property follows that choice and renders
 * the chosen column as display text.
 */
namespace PowerExt
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;

    public class device_user_field_values : XPLiteObject
    {
        int fID;
        [Key(true)]
        public int ID
        {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        device_user_field_definition fDEVICE_USER_FIELD_ID;
        /// <summary>
        /// Paired with device_user_field_definition.device_user_field_valuess by the shared
        /// association name.
        /// </summary>
        [Association("device_user_field_valuesReferencesdevice_user_field_definition")]
        public device_user_field_definition DEVICE_USER_FIELD_ID
        {
            get { return fDEVICE_USER_FIELD_ID; }
            set { SetPropertyValue<device_user_field_definition>("DEVICE_USER_FIELD_ID", ref fDEVICE_USER_FIELD_ID, value); }
        }
        acc_RealDevice fREALDEVICE_ID;
        [Association("device_user_field_valuesReferencesacc_RealDevice")]
        public acc_RealDevice REALDEVICE_ID
        {
            get { return fREALDEVICE_ID; }
            set { SetPropertyValue<acc_RealDevice>("REALDEVICE_ID", ref fREALDEVICE_ID, value); }
        }
        string fVALUE_TEXT;
        /// <summary>
        /// Unlimited-length text column.
        /// </summary>
        [Size(- 1)]
        public string VALUE_TEXT
        {
            get { return fVALUE_TEXT; }
            set { SetPropertyValue<string>("VALUE_TEXT", ref fVALUE_TEXT, value); }
        }
        int? fVALUE_INT;
        /// <summary>
        /// The typed value columns are nullable, so an unset value stays null in the database
        /// instead of 0 or a default date.
        /// </summary>
        public int? VALUE_INT
        {
            get { return fVALUE_INT; }
            set { SetPropertyValue<int?>("VALUE_INT", ref fVALUE_INT, value); }
        }
        double? fVALUE_DOUBLE;
        public double? VALUE_DOUBLE
        {
            get { return fVALUE_DOUBLE; }
            set { SetPropertyValue<double?>("VALUE_DOUBLE", ref fVALUE_DOUBLE, value); }
        }
        DateTime? fVALUE_DATETIME;
        public DateTime? VALUE_DATETIME
        {
            get { return fVALUE_DATETIME; }
            set { SetPropertyValue<DateTime?>("VALUE_DATETIME", ref fVALUE_DATETIME, value); }
        }
        string fVALUE_ENUM;
        /// <summary>
        /// VALUE_ENUM is a plain text column. Value does not read it and uses VALUE_ENUM_ID
        /// instead.
        /// </summary>
        [Size(200)]
        public string VALUE_ENUM
        {
            get { return fVALUE_ENUM; }
            set { SetPropertyValue<string>("VALUE_ENUM", ref fVALUE_ENUM, value); }
        }
        user_field_enum_values fVALUE_ENUM_ID;
        [Association("device_user_field_valuesReferencesuser_field_enum_values")]
        public user_field_enum_values VALUE_ENUM_ID
        {
            get { return fVALUE_ENUM_ID; }
            set { SetPropertyValue<user_field_enum_values>("VALUE_ENUM_ID", ref fVALUE_ENUM_ID, value); }
        }
        /// <summary>
        /// Binds to Session.DefaultSession, as in the definition class.
        /// </summary>
        public device_user_field_values() : base(Session.DefaultSession) { }
        public device_user_field_values(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Read-only and computed on each access. It reads through DEVICE_USER_FIELD_ID, so that
        /// definition must be set before Value is read.
        /// </summary>
        [NonPersistent]
        public string Value 
        { 
            get
            {
                // For example, an Integer field with VALUE_INT 42 gives "42", and with VALUE_INT
                // null, ToString on the empty nullable gives "". Double is formatted with the
                // current culture, so 1.5 may appear as "1,5".
                switch (DEVICE_USER_FIELD_ID.Field_Type)
                {
                    case EFields_Types.Integer: return VALUE_INT.ToString();
                    case EFields_Types.Double: return VALUE_DOUBLE.ToString();
                    case EFields_Types.String: return VALUE_TEXT;
                    // "G" is the general date plus long time pattern of the current culture; a
                    // null date gives empty text.
                    case EFields_Types.DateTime: return VALUE_DATETIME.HasValue ? VALUE_DATETIME.Value.ToString("G") : "";
                    case EFields_Types.Enum: return VALUE_ENUM_ID != null ? VALUE_ENUM_ID.VALUE : "";
                    // A definition whose label maps to no known type yields empty text, whatever
                    // the columns hold.
                    default: return "";
                }
            }  
        }
    }

}
