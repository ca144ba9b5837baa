/*
 * Persists the definition of a user-defined customer field with XPO: its name, its data type as a
 * stored text label, an optional link to an enumeration definition, a customer type, and the
 * values entered for it. Field_Type converts between the stored label and the EFields_Types enum.
 * customer_user_field_values reads Field_Type to decide which of its typed columns holds the real
 * value. Labels that match none of the known ones read back as null.
 */
namespace PowerExt
{
    using System;
    using DevExpress.Xpo;

    public class customer_user_field_definition : XPLiteObject
    {
        /// <summary>
        /// These five labels are the exact strings saved in FIELD_TYPE. Field_Type matches them
        /// with exact, case-sensitive comparison, so changing a label makes rows already saved with
        /// the old text read back as null.
        /// </summary>
        const string UserEnumDataType  = "Пользовательское перечисление";
        const string IntegerDataType   = "Целое число";
        const string DoubleDataType    = "Число с плавающей запятой";
        const string StringDataType    = "Строка";
        const string DateTimeDataType  = "ДатаВремя";

        int fID;
        string fFIELD_NAME;
        string fFIELD_TYPE;
        user_field_enum_definition fID_ENUM;
        string fCUSTOMER_TYPE;

        /// <summary>
        /// Binds the object to XPO's default session rather than one supplied by the caller.
        /// </summary>
        public customer_user_field_definition() : base(DevExpress.Xpo.Session.DefaultSession) {
        }

        public customer_user_field_definition(Session session) : base(session) {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// Not stored; it is recomputed from FIELD_TYPE on every read. Example: FIELD_TYPE "Строка"
        /// gives EFields_Types.String, while null or any unlisted text falls to default and gives
        /// null.
        /// </summary>
        [NonPersistent]
        public EFields_Types? Field_Type {
            get
            {
                switch (FIELD_TYPE)
                {
                    case IntegerDataType:
                        return EFields_Types.Integer;

                    case DoubleDataType:
                        return EFields_Types.Double;

                    case StringDataType:
                        return EFields_Types.String;

                    case DateTimeDataType:
                        return EFields_Types.DateTime;

                    case UserEnumDataType:
                        return EFields_Types.Enum;

                    default:
                        return null;
                }
            }
            // Writes go through FIELD_TYPE, so the change is tracked by SetPropertyValue. Setting
            // Double and then reading returns Double again. A null value or one outside the five
            // listed members clears FIELD_TYPE to null.
            set
            {
                switch (value)
                {
                    case EFields_Types.Integer:
                        FIELD_TYPE = IntegerDataType;
                        break;

                    case EFields_Types.Double:
                        FIELD_TYPE = DoubleDataType;
                        break;

                    case EFields_Types.String:
                        FIELD_TYPE = StringDataType;
                        break;

                    case EFields_Types.DateTime:
                        FIELD_TYPE = DateTimeDataType;
                        break;

                    case EFields_Types.Enum:
                        FIELD_TYPE = UserEnumDataType;
                        break;
                    default:
                        FIELD_TYPE = null;
                        break;
                }
            }
        }
        /// <summary>
        /// Key(true) makes XPO generate the key value, so new objects need not set ID.
        /// </summary>
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        [Size(200)]
        public string FIELD_NAME {
            get { return fFIELD_NAME; }
            set { SetPropertyValue<string>("FIELD_NAME", ref fFIELD_NAME, value); }
        }
        /// <summary>
        /// The column is limited to 45 characters, and all five labels fit within it.
        /// </summary>
        [Size(45)]
        public string FIELD_TYPE {
            get { return fFIELD_TYPE; }
            set { SetPropertyValue<string>("FIELD_TYPE", ref fFIELD_TYPE, value); }
        }
        /// <summary>
        /// XPO pairs this reference with the collection on the other class that carries the same
        /// association name. It is meant for fields whose type is the user enumeration.
        /// </summary>
        [Association(@"customer_user_field_definitionReferencesuser_field_enum_definition")]
        public user_field_enum_definition ID_ENUM {
            get { return fID_ENUM; }
            set { SetPropertyValue<user_field_enum_definition>("ID_ENUM", ref fID_ENUM, value); }
        }
        public string CUSTOMER_TYPE {
            get { return fCUSTOMER_TYPE; }
            set { SetPropertyValue<string>("CUSTOMER_TYPE", ref fCUSTOMER_TYPE, value); }
        }
        /// <summary>
        /// This is the collection side of customer_user_field_values.CUSTOMER_USER_FIELD_ID.
        /// GetCollection loads the value rows that reference this definition.
        /// </summary>
        [Association(@"customer_user_field_valuesReferencescustomer_user_field_definition")]
        public XPCollection<customer_user_field_values> customer_user_field_valuess {
            get { return GetCollection<customer_user_field_values>("customer_user_field_valuess"); }
        }
    }

}
