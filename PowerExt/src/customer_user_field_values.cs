/*
 * Persists one customer's value for one user-defined field with XPO. The value is kept in exactly
 * one of several typed columns (text, integer, double, date-time or enumeration reference). The
 * linked definition's Field_Type decides which column Value reads and how it is turned into a
 * string. The object also links to the owning customer.
 */
namespace PowerExt
{
    using System;
    using DevExpress.Xpo;

    public class customer_user_field_values : XPLiteObject
    {
        int fID;
        customer_user_field_definition fCUSTOMER_USER_FIELD_ID;
        customers fCUSTOMER_ID;
        string fVALUE_TEXT;
        int fVALUE_INT;
        double fVALUE_DOUBLE;
        DateTime fVALUE_DATETIME;
        user_field_enum_values fVALUE_ENUM_ID;

        public customer_user_field_values() : base(DevExpress.Xpo.Session.DefaultSession) {
        }

        public customer_user_field_values(Session session) : base(session) {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        [NonPersistent]
        public string Value
        {
            get
            {
                // CUSTOMER_USER_FIELD_ID must be set before Value is read; a null definition
                // throws a NullReferenceException here.
                switch (CUSTOMER_USER_FIELD_ID.Field_Type)
                {
                    case EFields_Types.Integer:
                        // Numbers are formatted with the current culture, so 1.5 may display as
                        // "1,5".
                        return VALUE_INT.ToString();

                    case EFields_Types.Double:
                        return VALUE_DOUBLE.ToString();

                    case EFields_Types.String:
                        return VALUE_TEXT;

                    case EFields_Types.DateTime:
                        // "G" is the culture's general pattern: short date followed by long time.
                        return VALUE_DATETIME.ToString("G");

                    case EFields_Types.Enum:
                        // An enumeration field with no value chosen yields an empty string instead
                        // of null.
                        return VALUE_ENUM_ID == null ? "" : VALUE_ENUM_ID.VALUE;

                    // If the definition's label is unknown, Field_Type is null and the result is
                    // empty even when a column holds data.
                    default:
                        return "";
                }
            }
        }
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        /// <summary>
        /// Pairs with the customer_user_field_valuess collection on the definition.
        /// </summary>
        [Association(@"customer_user_field_valuesReferencescustomer_user_field_definition")]
        public customer_user_field_definition CUSTOMER_USER_FIELD_ID {
            get { return fCUSTOMER_USER_FIELD_ID; }
            set { SetPropertyValue<customer_user_field_definition>("CUSTOMER_USER_FIELD_ID", ref fCUSTOMER_USER_FIELD_ID, value); }
        }
        [Association(@"customer_user_field_valuesReferencescustomers")]
        public customers CUSTOMER_ID {
            get { return fCUSTOMER_ID; }
            set { SetPropertyValue<customers>("CUSTOMER_ID", ref fCUSTOMER_ID, value); }
        }
        /// <summary>
        /// Unlimited size maps to a large text column, so long strings are not cut off.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string VALUE_TEXT {
            get { return fVALUE_TEXT; }
            set { SetPropertyValue<string>("VALUE_TEXT", ref fVALUE_TEXT, value); }
        }
        /// <summary>
        /// Columns that do not match the field type keep their defaults (0, 0.0,
        /// DateTime.MinValue), and Value ignores them.
        /// </summary>
        public int VALUE_INT {
            get { return fVALUE_INT; }
            set { SetPropertyValue<int>("VALUE_INT", ref fVALUE_INT, value); }
        }
        public double VALUE_DOUBLE {
            get { return fVALUE_DOUBLE; }
            set { SetPropertyValue<double>("VALUE_DOUBLE", ref fVALUE_DOUBLE, value); }
        }
        public DateTime VALUE_DATETIME {
            get { return fVALUE_DATETIME; }
            set { SetPropertyValue<DateTime>("VALUE_DATETIME", ref fVALUE_DATETIME, value); }
        }
        [Association(@"customer_user_field_valuesReferencesuser_field_enum_values")]
        public user_field_enum_values VALUE_ENUM_ID {
            get { return fVALUE_ENUM_ID; }
            set { SetPropertyValue<user_field_enum_values>("VALUE_ENUM_ID", ref fVALUE_ENUM_ID, value); }
        }
    }

}
