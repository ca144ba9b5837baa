namespace PowerExt
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DevExpress.Xpo;

    /// <summary>
    /// User row with a login, a password column and an integer role.
    /// </summary>
    public class users : XPLiteObject
    {
        int fID_USER;
        [Key(true)]
        public int ID_USER
        {
            get { return fID_USER; }
            set { SetPropertyValue<int>("ID_USER", ref fID_USER, value); }
        }
        string fUSER_LOGIN;
        [Size(100)]
        public string USER_LOGIN
        {
            get { return fUSER_LOGIN; }
            set { SetPropertyValue<string>("USER_LOGIN", ref fUSER_LOGIN, value); }
        }
        string fUSER_PASSWORD;
        [Size(100)]
        public string USER_PASSWORD
        {
            get { return fUSER_PASSWORD; }
            set { SetPropertyValue<string>("USER_PASSWORD", ref fUSER_PASSWORD, value); }
        }
        int fUSER_ROLE;
        /// <summary>
        /// USER_ROLE is a bare int, and nothing in this class limits its range.
        /// </summary>
        public int USER_ROLE
        {
            get { return fUSER_ROLE; }
            set { SetPropertyValue<int>("USER_ROLE", ref fUSER_ROLE, value); }
        }
        public users() : base(Session.DefaultSession) { }
        public users(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// Named enumeration. Its values hang off user_field_enum_values.ID_ENUM, and field definitions
    /// of several kinds point to it.
    /// </summary>
    public class user_field_enum_definition : XPLiteObject
    {
        int fID;
        [Key(true)]
        public int ID
        {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        string fENUM_NAME;
        [Size(200)]
        public string ENUM_NAME
        {
            get { return fENUM_NAME; }
            set { SetPropertyValue<string>("ENUM_NAME", ref fENUM_NAME, value); }
        }
        [Association("device_user_field_definitionReferencesuser_field_enum_definition")]
        public XPCollection<device_user_field_definition> device_user_field_definitions { get { return GetCollection<device_user_field_definition>("device_user_field_definitions"); } }
        [Association("customer_user_field_definitionReferencesuser_field_enum_definition")]
        public XPCollection<customer_user_field_definition> customer_user_field_definitions { get { return GetCollection<customer_user_field_definition>("customer_user_field_definitions"); } }
        [Association("modification_user_field_definitionReferencesuser_field_enum_definition")]
        public XPCollection<modification_user_field_definition> modification_user_field_definitions { get { return GetCollection<modification_user_field_definition>("modification_user_field_definitions"); } }
        /// <summary>
        /// Pairs with user_field_enum_values.ID_ENUM. Removing a definition with cascade also
        /// deletes its values and every row in these collections.
        /// </summary>
        [Association("user_field_enum_valuesReferencesuser_field_enum_definition")]
        public XPCollection<user_field_enum_values> user_field_enum_valuess { get { return GetCollection<user_field_enum_values>("user_field_enum_valuess"); } }
        [Association("address_description_definitionReferencesuser_field_enum_definition")]
        public XPCollection<address_description_definition> address_description_definitions { get { return GetCollection<address_description_definition>("address_description_definitions"); } }
        public user_field_enum_definition() : base(Session.DefaultSession) { }
        public user_field_enum_definition(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// One allowed value of an enumeration. Value rows of several kinds refer to it when they hold
    /// an enum value.
    /// </summary>
    public class user_field_enum_values : XPLiteObject
    {
        int fID;
        [Key(true)]
        public int ID
        {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        string fVALUE;
        [Size(200)]
        public string VALUE
        {
            get { return fVALUE; }
            set { SetPropertyValue<string>("VALUE", ref fVALUE, value); }
        }
        string fDESCRIPTION;
        [Size(500)]
        public string DESCRIPTION
        {
            get { return fDESCRIPTION; }
            set { SetPropertyValue<string>("DESCRIPTION", ref fDESCRIPTION, value); }
        }
        user_field_enum_definition fID_ENUM;
        /// <summary>
        /// The other side of user_field_enum_definition.user_field_enum_valuess. Despite the name,
        /// it holds the definition object.
        /// </summary>
        [Association("user_field_enum_valuesReferencesuser_field_enum_definition")]
        public user_field_enum_definition ID_ENUM
        {
            get { return fID_ENUM; }
            set { SetPropertyValue<user_field_enum_definition>("ID_ENUM", ref fID_ENUM, value); }
        }
        [Association("device_user_field_valuesReferencesuser_field_enum_values")]
        public XPCollection<device_user_field_values> device_user_field_valuess { get { return GetCollection<device_user_field_values>("device_user_field_valuess"); } }
        [Association("customer_user_field_valuesReferencesuser_field_enum_values")]
        public XPCollection<customer_user_field_values> customer_user_field_valuess { get { return GetCollection<customer_user_field_values>("customer_user_field_valuess"); } }
        [Association("modification_user_field_valuesReferencesuser_field_enum_values")]
        public XPCollection<modification_user_field_values> modification_user_field_valuess { get { return GetCollection<modification_user_field_values>("modification_user_field_valuess"); } }
        [Association("address_description_valuesReferencesuser_field_enum_values")]
        public XPCollection<address_description_values> address_description_valuess { get { return GetCollection<address_description_values>("address_description_valuess"); } }
        public user_field_enum_values() : base(Session.DefaultSession) { }
        public user_field_enum_values(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// Modification row with a name, owning its user field values.
    /// </summary>
    public class modifications : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        string fname;
        [Size(200)]
        public string name
        {
            get { return fname; }
            set { SetPropertyValue<string>("name", ref fname, value); }
        }
        [Association("modification_user_field_valuesReferencesmodifications")]
        public XPCollection<modification_user_field_values> modification_user_field_valuess { get { return GetCollection<modification_user_field_values>("modification_user_field_valuess"); } }
        public modifications() : base(Session.DefaultSession) { }
        public modifications(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// Describes one address field: its name, type text, level type and, for enum fields, the
    /// enumeration it draws from.
    /// </summary>
    public class address_description_definition : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        string ffield_name;
        [Size(200)]
        public string field_name
        {
            get { return ffield_name; }
            set { SetPropertyValue<string>("field_name", ref ffield_name, value); }
        }
        string ffield_type;
        /// <summary>
        /// Stored as text of at most 45 characters. Nothing here ties it to EFields_Types or to the
        /// value column that is used.
        /// </summary>
        [Size(45)]
        public string field_type
        {
            get { return ffield_type; }
            set { SetPropertyValue<string>("field_type", ref ffield_type, value); }
        }
        acc_LevelType flevel_type;
        /// <summary>
        /// Pairs with a collection on acc_LevelType under the same association string.
        /// </summary>
        [Association("address_description_definitionReferencesacc_LevelType")]
        public acc_LevelType level_type
        {
            get { return flevel_type; }
            set { SetPropertyValue<acc_LevelType>("level_type", ref flevel_type, value); }
        }
        user_field_enum_definition fEnum;
        /// <summary>
        /// Links the field to an enumeration. The link is only meaningful for enum fields, but
        /// nothing here enforces that.
        /// </summary>
        [Association("address_description_definitionReferencesuser_field_enum_definition")]
        public user_field_enum_definition Enum
        {
            get { return fEnum; }
            set { SetPropertyValue<user_field_enum_definition>("Enum", ref fEnum, value); }
        }
        [Association("address_description_valuesReferencesaddress_description_definition")]
        public XPCollection<address_description_values> address_description_valuess { get { return GetCollection<address_description_values>("address_description_valuess"); } }
        public address_description_definition() : base(Session.DefaultSession) { }
        public address_description_definition(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// One value of an address field for one postal address. It has one column per data kind plus
    /// an enum reference, all nullable.
    /// </summary>
    public class address_description_values : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        string fvalue_text;
        [Size(SizeAttribute.Unlimited)]
        public string value_text
        {
            get { return fvalue_text; }
            set { SetPropertyValue<string>("value_text", ref fvalue_text, value); }
        }
        /// <summary>
        /// The value columns are nullable, so an unused kind stays null. Nothing in this class
        /// stops more than one of them from being set.
        /// </summary>
        int? fvalue_int;
        public int? value_int
        {
            get { return fvalue_int; }
            set { SetPropertyValue<int?>("value_int", ref fvalue_int, value); }
        }
        double? fvalue_double;
        public double? value_double
        {
            get { return fvalue_double; }
            set { SetPropertyValue<double?>("value_double", ref fvalue_double, value); }
        }
        DateTime? fvalue_datetime;
        public DateTime? value_datetime
        {
            get { return fvalue_datetime; }
            set { SetPropertyValue<DateTime?>("value_datetime", ref fvalue_datetime, value); }
        }
        address_description_definition fdefinition;
        /// <summary>
        /// Pairs with address_description_definition.address_description_valuess. Together with
        /// acc_postaddress, it places the value.
        /// </summary>
        [Association("address_description_valuesReferencesaddress_description_definition")]
        public address_description_definition definition
        {
            get { return fdefinition; }
            set { SetPropertyValue<address_description_definition>("definition", ref fdefinition, value); }
        }
        acc_PostAdress facc_postaddress;
        [Association("address_description_valuesReferencesacc_PostAdress")]
        public acc_PostAdress acc_postaddress
        {
            get { return facc_postaddress; }
            set { SetPropertyValue<acc_PostAdress>("acc_postaddress", ref facc_postaddress, value); }
        }
        user_field_enum_values fvalue_enum_id;
        /// <summary>
        /// Despite the name, this holds the user_field_enum_values object, and it pairs with that
        /// type's address_description_valuess.
        /// </summary>
        [Association("address_description_valuesReferencesuser_field_enum_values")]
        public user_field_enum_values value_enum_id
        {
            get { return fvalue_enum_id; }
            set { SetPropertyValue<user_field_enum_values>("value_enum_id", ref fvalue_enum_id, value); }
        }
        public address_description_values() : base(Session.DefaultSession) { }
        public address_description_values(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// The five members line up with the five value kinds of address_description_values. They take
    /// the numbers 0 to 4 in declared order, so reordering them changes any number already stored.
    /// </summary>
    public enum EFields_Types { Integer, Double, String, DateTime, Enum }
}
