/*
 * Describes a user-defined field attached to a device class: its name, its data type and, for
 * enumerated fields, the enum definition it draws choices from. The type is stored as a text label
 * in FIELD_TYPE, and the non-persistent Field_Type property converts between that label and
 * EFields_Types in both directions. Stored values for the field live in device_user_field_values
 * rows, linked back through the shared association name. Those rows read Field_Type to decide
 * which value column to show.
 */
namespace PowerExt
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;

    public class device_user_field_definition : XPLiteObject
    {
        int fID;
        [Key(true)]
        public int ID
        {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        device_class fDEVICE_CLASS_ID;
        [Association("device_user_field_definitionReferencesdevice_class")]
        public device_class DEVICE_CLASS_ID
        {
            get { return fDEVICE_CLASS_ID; }
            set { SetPropertyValue<device_class>("DEVICE_CLASS_ID", ref fDEVICE_CLASS_ID, value); }
        }
        string fFIELD_NAME;
        [Size(200)]
        public string FIELD_NAME
        {
            get { return fFIELD_NAME; }
            set { SetPropertyValue<string>("FIELD_NAME", ref fFIELD_NAME, value); }
        }
        string fFIELD_TYPE;
        /// <summary>
        /// Size(45) must fit the longest label the Field_Type setter writes.
        /// </summary>
        [Size(45)]
        public string FIELD_TYPE
        {
            get { return fFIELD_TYPE; }
            set { SetPropertyValue<string>("FIELD_TYPE", ref fFIELD_TYPE, value); }
        }
        user_field_enum_definition fID_ENUM;
        /// <summary>
        /// Used together with the Enum type, where it supplies the list of allowed choices.
        /// </summary>
        [Association("device_user_field_definitionReferencesuser_field_enum_definition")]
        public user_field_enum_definition ID_ENUM
        {
            get { return fID_ENUM; }
            set { SetPropertyValue<user_field_enum_definition>("ID_ENUM", ref fID_ENUM, value); }
        }
        /// <summary>
        /// This constructor binds the object to Session.DefaultSession, so objects built this way
        /// save through the default session rather than one the caller picks.
        /// </summary>
        public device_user_field_definition() : base(Session.DefaultSession) { }
        public device_user_field_definition(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// NonPersistent: there is no column, and the value is recomputed from FIELD_TYPE on every
        /// read.
        /// </summary>
        [NonPersistent]
        public EFields_Types? Field_Type
        {
            get
            {
                // The switch compares the label exactly. A stored label with different case or
                // extra spaces, or a null FIELD_TYPE, falls to default and yields null rather than
                // throwing.
                switch (FIELD_TYPE)
                {
                    case "Целое число": return EFields_Types.Integer;
                    case "Число с плавающей запятой": return EFields_Types.Double;
                    case "Строка": return EFields_Types.String;
                    case "ДатаВремя": return EFields_Types.DateTime;
                    case "Пользовательское перечисление": return EFields_Types.Enum;
                    default: return null;
                }
            }
            set
            {
                // Null clears FIELD_TYPE, and any value outside the five handled members also
                // stores null. So setting Integer and reading back gives Integer, but an unhandled
                // member reads back as null.
                if (!value.HasValue) { FIELD_TYPE = null; return; }
                switch(value.Value)
                {
                    case EFields_Types.Integer: FIELD_TYPE = "Целое число"; break;
                    case EFields_Types.Double: FIELD_TYPE = "Число с плавающей запятой"; break;
                    case EFields_Types.String: FIELD_TYPE = "Строка"; break;
                    case EFields_Types.DateTime: FIELD_TYPE = "ДатаВремя"; break;
                    case EFields_Types.Enum: FIELD_TYPE = "Пользовательское перечисление"; break;
                    default: FIELD_TYPE = null; break;
                }
            }
        }
        /// <summary>
        /// The other end of the reference held by device_user_field_values; the association names
        /// must stay identical.
        /// </summary>
        [Association("device_user_field_valuesReferencesdevice_user_field_definition")]
        public XPCollection<device_user_field_values> device_user_field_valuess { get { return GetCollection<device_user_field_values>("device_user_field_valuess"); } }
    }

}
