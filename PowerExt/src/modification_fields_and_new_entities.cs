/*
 * Maps two groups of tables. The first lets a modification carry user-defined fields: a definition
 * names a field and its type, and each value row ties one definition to one modification, with a
 * column per data type. The second is a generic entity store. new_entities declares an entity
 * kind, new_entities_fields lists its fields, new_entities_rows holds its instances, and
 * new_entities_values stores one cell per row and field. Each reference on a child matches a
 * collection on its parent by association name.
 */
namespace PowerExt
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;

    /// <summary>
    /// One user-field value for one modification. There is no Value helper here, so the column to
    /// read must be chosen from the definition's field_type.
    /// </summary>
    public class modification_user_field_values : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        modification_user_field_definition fdefinition;
        /// <summary>
        /// Persistent("definition_id") sets the database column name while the property stays
        /// definition. Criteria still refer to the property name.
        /// </summary>
        [Persistent("definition_id"), Association("modification_user_field_valuesReferencesmodification_user_field_definition")]
        public modification_user_field_definition definition
        {
            get { return fdefinition; }
            set { SetPropertyValue<modification_user_field_definition>("definition", ref fdefinition, value); }
        }
        string fvalue_text;
        /// <summary>
        /// With no Size attribute, this and the other unsized strings in this file use XPO's
        /// default string length of 100 characters.
        /// </summary>
        public string value_text
        {
            get { return fvalue_text; }
            set { SetPropertyValue<string>("value_text", ref fvalue_text, value); }
        }
        int? fvalue_int;
        /// <summary>
        /// Nullable like the device value columns, so an unset value stays null.
        /// </summary>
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
        string fvalue_enum;
        public string value_enum
        {
            get { return fvalue_enum; }
            set { SetPropertyValue<string>("value_enum", ref fvalue_enum, value); }
        }
        user_field_enum_values fvalue_enum_id;
        [Association("modification_user_field_valuesReferencesuser_field_enum_values")]
        public user_field_enum_values value_enum_id
        {
            get { return fvalue_enum_id; }
            set { SetPropertyValue<user_field_enum_values>("value_enum_id", ref fvalue_enum_id, value); }
        }
        modifications fmodification;
        /// <summary>
        /// Maps the modification property to the modification_id column.
        /// </summary>
        [Persistent("modification_id"), Association("modification_user_field_valuesReferencesmodifications")]
        public modifications modification
        {
            get { return fmodification; }
            set { SetPropertyValue<modifications>("modification", ref fmodification, value); }
        }
        public modification_user_field_values() : base(Session.DefaultSession) { }
        public modification_user_field_values(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
    /// <summary>
    /// field_type is a raw string with no converter like Field_Type, so nothing here checks which
    /// labels are written.
    /// </summary>
    public class modification_user_field_definition : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        string ffield_name;
        public string field_name
        {
            get { return ffield_name; }
            set { SetPropertyValue<string>("field_name", ref ffield_name, value); }
        }
        string ffield_type;
        public string field_type
        {
            get { return ffield_type; }
            set { SetPropertyValue<string>("field_type", ref ffield_type, value); }
        }
        user_field_enum_definition fuser_enum;
        /// <summary>
        /// Maps user_enum to the id_enum column.
        /// </summary>
        [Persistent("id_enum"), Association("modification_user_field_definitionReferencesuser_field_enum_definition")]
        public user_field_enum_definition user_enum
        {
            get { return fuser_enum; }
            set { SetPropertyValue<user_field_enum_definition>("user_enum", ref fuser_enum, value); }
        }
        /// <summary>
        /// XPO loads this collection lazily, on first access, from the value rows whose definition
        /// points here.
        /// </summary>
        [Association("modification_user_field_valuesReferencesmodification_user_field_definition")]
        public XPCollection<modification_user_field_values> modification_user_field_valuess { get { return GetCollection<modification_user_field_values>("modification_user_field_valuess"); } }
        /// <summary>
        /// Binds to Session.DefaultSession.
        /// </summary>
        public modification_user_field_definition() : base(Session.DefaultSession) { }
        public modification_user_field_definition(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
    /// <summary>
    /// An entity kind; its fields and its rows hang off it through the two collections below.
    /// </summary>
    public class new_entities : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        string fname;
        public string name
        {
            get { return fname; }
            set { SetPropertyValue<string>("name", ref fname, value); }
        }
        int fentity_class;
        public int entity_class
        {
            get { return fentity_class; }
            set { SetPropertyValue<int>("entity_class", ref fentity_class, value); }
        }
        [Association("new_entities_fieldsReferencesnew_entities")]
        public XPCollection<new_entities_fields> new_entities_fieldss { get { return GetCollection<new_entities_fields>("new_entities_fieldss"); } }
        [Association("new_entities_rowsReferencesnew_entities")]
        public XPCollection<new_entities_rows> new_entities_rowss { get { return GetCollection<new_entities_rows>("new_entities_rowss"); } }
        public new_entities() : base(Session.DefaultSession) { }
        public new_entities(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
    public class new_entities_fields : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        new_entities fid_entity_type;
        /// <summary>
        /// Ties the field to its entity kind and pairs with new_entities.new_entities_fieldss.
        /// </summary>
        [Association("new_entities_fieldsReferencesnew_entities")]
        public new_entities id_entity_type
        {
            get { return fid_entity_type; }
            set { SetPropertyValue<new_entities>("id_entity_type", ref fid_entity_type, value); }
        }
        string ffield_name;
        public string field_name
        {
            get { return ffield_name; }
            set { SetPropertyValue<string>("field_name", ref ffield_name, value); }
        }
        string ffield_type;
        public string field_type
        {
            get { return ffield_type; }
            set { SetPropertyValue<string>("field_type", ref ffield_type, value); }
        }
        [Association("new_entities_valuesReferencesnew_entities_fields")]
        public XPCollection<new_entities_values> new_entities_valuess { get { return GetCollection<new_entities_values>("new_entities_valuess"); } }
        public new_entities_fields() : base(Session.DefaultSession) { }
        public new_entities_fields(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
    /// <summary>
    /// One instance of an entity kind, which can also point at a postal address and a group.
    /// </summary>
    public class new_entities_rows : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        new_entities fid_entity_type;
        /// <summary>
        /// Pairs with new_entities.new_entities_rowss by association name.
        /// </summary>
        [Association("new_entities_rowsReferencesnew_entities")]
        public new_entities id_entity_type
        {
            get { return fid_entity_type; }
            set { SetPropertyValue<new_entities>("id_entity_type", ref fid_entity_type, value); }
        }
        string fname;
        public string name
        {
            get { return fname; }
            set { SetPropertyValue<string>("name", ref fname, value); }
        }
        acc_PostAdress fid_postaddress;
        [Association("new_entities_rowsReferencesacc_PostAdress")]
        public acc_PostAdress id_postaddress
        {
            get { return fid_postaddress; }
            set { SetPropertyValue<acc_PostAdress>("id_postaddress", ref fid_postaddress, value); }
        }
        acc_groups fid_group;
        [Association("new_entities_rowsReferencesacc_groups")]
        public acc_groups id_group
        {
            get { return fid_group; }
            set { SetPropertyValue<acc_groups>("id_group", ref fid_group, value); }
        }
        [Association("new_entities_valuesReferencesnew_entities_rows")]
        public XPCollection<new_entities_values> new_entities_valuess { get { return GetCollection<new_entities_values>("new_entities_valuess"); } }
        public new_entities_rows() : base(Session.DefaultSession) { }
        public new_entities_rows(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
    /// <summary>
    /// One cell of the generic store: the value of one field for one row.
    /// </summary>
    public class new_entities_values : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        new_entities_rows fid_entity_row;
        [Association("new_entities_valuesReferencesnew_entities_rows")]
        public new_entities_rows id_entity_row
        {
            get { return fid_entity_row; }
            set { SetPropertyValue<new_entities_rows>("id_entity_row", ref fid_entity_row, value); }
        }
        new_entities_fields fid_entity_field;
        /// <summary>
        /// NoForeignKey stops XPO from creating a database foreign-key constraint for this column.
        /// The database therefore does not reject a field id that has no matching field, while the
        /// row link above keeps its constraint.
        /// </summary>
        [Association("new_entities_valuesReferencesnew_entities_fields"), NoForeignKey]
        public new_entities_fields id_entity_field
        {
            get { return fid_entity_field; }
            set { SetPropertyValue<new_entities_fields>("id_entity_field", ref fid_entity_field, value); }
        }
        string fvalue_text;
        public string value_text
        {
            get { return fvalue_text; }
            set { SetPropertyValue<string>("value_text", ref fvalue_text, value); }
        }
        /// <summary>
        /// Unlike the other value tables, value_int and value_double are not nullable. An unset
        /// cell saves as 0, which cannot be told apart from a real zero.
        /// </summary>
        int fvalue_int;
        public int value_int
        {
            get { return fvalue_int; }
            set { SetPropertyValue<int>("value_int", ref fvalue_int, value); }
        }
        double fvalue_double;
        public double value_double
        {
            get { return fvalue_double; }
            set { SetPropertyValue<double>("value_double", ref fvalue_double, value); }
        }
        DateTime fvalue_datetime;
        public DateTime value_datetime
        {
            get { return fvalue_datetime; }
            set { SetPropertyValue<DateTime>("value_datetime", ref fvalue_datetime, value); }
        }
        /// <summary>
        /// Binds to Session.DefaultSession.
        /// </summary>
        public new_entities_values() : base(Session.DefaultSession) { }
        public new_entities_values(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
