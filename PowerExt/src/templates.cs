/*
 * Maps the XPO tables that describe device types and the templates built from them. Devices_Type
 * is the hub: acc_RealDevice, acc_deviceTypeAdapters and type_template rows reference it through
 * associations and appear in its collections, while template, template_configuration and pt_config
 * refer to it one-way. A template owns template_configuration rows, each of which combines
 * references to a device type and resource types with plain integer indexes and levels. The pt_
 * classes form a separate chain, from config to adapters to parameters, linked only by one-way
 * references. EAdapterType supplies the stored kind of a pt_adapters row.
 */
namespace PowerExt
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DevExpress.Xpo;

    /// <summary>
    /// A device type. Type_Guid is plain text capped at 40 characters, and nothing here checks its
    /// format.
    /// </summary>
    public class Devices_Type : XPLiteObject
    {
        int fId;
        [Key(true)]
        public int Id
        {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        string fTYPE_NAME;
        [Size(200)]
        public string TYPE_NAME
        {
            get { return fTYPE_NAME; }
            set { SetPropertyValue<string>("TYPE_NAME", ref fTYPE_NAME, value); }
        }
        string fType_Guid;
        [Size(40)]
        public string Type_Guid
        {
            get { return fType_Guid; }
            set { SetPropertyValue<string>("Type_Guid", ref fType_Guid, value); }
        }
        /// <summary>
        /// A one-way reference: device_class has no collection of device types, so finding the
        /// types of a class takes a query on this property.
        /// </summary>
        device_class fdevice_class_id;
        public device_class device_class_id
        {
            get { return fdevice_class_id; }
            set { SetPropertyValue<device_class>("device_class_id", ref fdevice_class_id, value); }
        }
        /// <summary>
        /// These three collections are fed by associations whose reference ends sit on
        /// acc_RealDevice, acc_deviceTypeAdapters and type_template. XPO loads each one on first
        /// access.
        /// </summary>
        [Association("acc_RealDeviceReferencesDevices_Type")]
        public XPCollection<acc_RealDevice> acc_RealDevices { get { return GetCollection<acc_RealDevice>("acc_RealDevices"); } }
        [Association("acc_deviceTypeAdaptersReferencesDevices_Type")]
        public XPCollection<acc_deviceTypeAdapters> acc_deviceTypeAdapterss { get { return GetCollection<acc_deviceTypeAdapters>("acc_deviceTypeAdapterss"); } }
        [Association("type_templateReferencesDevices_Type")]
        public XPCollection<type_template> type_templates { get { return GetCollection<type_template>("type_templates"); } }
        public Devices_Type() : base(Session.DefaultSession) { }
        public Devices_Type(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    public class acc_deviceTypeAdapters : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        /// <summary>
        /// A plain int, not an object reference, so XPO treats it as an ordinary number column with
        /// no join to another table. An unset value reads as 0.
        /// </summary>
        int fadapter_id;
        public int adapter_id
        {
            get { return fadapter_id; }
            set { SetPropertyValue<int>("adapter_id", ref fadapter_id, value); }
        }
        /// <summary>
        /// The reference end of the association behind Devices_Type.acc_deviceTypeAdapterss, so
        /// setting it adds this row to that type's collection.
        /// </summary>
        Devices_Type fdevice_type;
        [Association("acc_deviceTypeAdaptersReferencesDevices_Type")]
        public Devices_Type device_type
        {
            get { return fdevice_type; }
            set { SetPropertyValue<Devices_Type>("device_type", ref fdevice_type, value); }
        }
        public acc_deviceTypeAdapters() : base(Session.DefaultSession) { }
        public acc_deviceTypeAdapters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// A class of device types. It owns device_user_field_definition rows through an association,
    /// while Devices_Type points at it one-way.
    /// </summary>
    public class device_class : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        string fdevice_class_name;
        [Size(200)]
        public string device_class_name
        {
            get { return fdevice_class_name; }
            set { SetPropertyValue<string>("device_class_name", ref fdevice_class_name, value); }
        }
        [Association("device_user_field_definitionReferencesdevice_class")]
        public XPCollection<device_user_field_definition> device_user_field_definitions { get { return GetCollection<device_user_field_definition>("device_user_field_definitions"); } }
        public device_class() : base(Session.DefaultSession) { }
        public device_class(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// A template node attached to a device type. parent and type_templateCollection share one
    /// association, so templates nest into a tree whose roots have a null parent.
    /// </summary>
    public class type_template : XPLiteObject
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
        string fclass_guid;
        [Size(40)]
        public string class_guid
        {
            get { return fclass_guid; }
            set { SetPropertyValue<string>("class_guid", ref fclass_guid, value); }
        }
        /// <summary>
        /// Nullable, so a missing logical id is stored as NULL rather than 0, which sets these two
        /// apart from the non-nullable int fields elsewhere in this file.
        /// </summary>
        int? fadapter_logical_id;
        public int? adapter_logical_id
        {
            get { return fadapter_logical_id; }
            set { SetPropertyValue<int?>("adapter_logical_id", ref fadapter_logical_id, value); }
        }
        int? fparameter_logical_id;
        public int? parameter_logical_id
        {
            get { return fparameter_logical_id; }
            set { SetPropertyValue<int?>("parameter_logical_id", ref fparameter_logical_id, value); }
        }
        Devices_Type fdevice_type;
        [Association("type_templateReferencesDevices_Type")]
        public Devices_Type device_type
        {
            get { return fdevice_type; }
            set { SetPropertyValue<Devices_Type>("device_type", ref fdevice_type, value); }
        }
        type_template fparent;
        [Association("type_templateReferencestype_template")]
        public type_template parent
        {
            get { return fparent; }
            set { SetPropertyValue<type_template>("parent", ref fparent, value); }
        }
        /// <summary>
        /// type_adapter and type_parameter are one-way references: type_adapters and
        /// type_parameters have no collection pointing back to templates.
        /// </summary>
        type_adapters ftype_adapter;
        public type_adapters type_adapter
        {
            get { return ftype_adapter; }
            set { SetPropertyValue<type_adapters>("type_adapter", ref ftype_adapter, value); }
        }
        type_parameters ftype_parameter;
        public type_parameters type_parameter
        {
            get { return ftype_parameter; }
            set { SetPropertyValue<type_parameters>("type_parameter", ref ftype_parameter, value); }
        }
        [Association("type_templateReferencestype_template")]
        public XPCollection<type_template> type_templateCollection { get { return GetCollection<type_template>("type_templateCollection"); } }
        public type_template() : base(Session.DefaultSession) { }
        public type_template(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// A named template with a level and a resource flag. parent_device_type is a one-way
    /// reference, while template_configurations is filled from the rows whose id_template points
    /// here.
    /// </summary>
    public class template : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        string ftemplate_name;
        [Size(200)]
        public string template_name
        {
            get { return ftemplate_name; }
            set { SetPropertyValue<string>("template_name", ref ftemplate_name, value); }
        }
        bool finclude_resources;
        public bool include_resources
        {
            get { return finclude_resources; }
            set { SetPropertyValue<bool>("include_resources", ref finclude_resources, value); }
        }
        /// <summary>
        /// A non-nullable int, so a template whose level was never set reads and saves as 0.
        /// </summary>
        int ftemplate_level;
        public int template_level
        {
            get { return ftemplate_level; }
            set { SetPropertyValue<int>("template_level", ref ftemplate_level, value); }
        }
        Devices_Type fparent_device_type;
        public Devices_Type parent_device_type
        {
            get { return fparent_device_type; }
            set { SetPropertyValue<Devices_Type>("parent_device_type", ref fparent_device_type, value); }
        }
        [Association("template_configurationReferencestemplate")]
        public XPCollection<template_configuration> template_configurations { get { return GetCollection<template_configuration>("template_configurations"); } }
        public template() : base(Session.DefaultSession) { }
        public template(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// One entry of a template. Its positions are held as plain ints, so XPO gives them no meaning
    /// and keeps no reference between entries. Each index left unset reads as 0, which cannot be
    /// told apart from a real index of 0.
    /// </summary>
    public class template_configuration : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        int fadapter_index;
        public int adapter_index
        {
            get { return fadapter_index; }
            set { SetPropertyValue<int>("adapter_index", ref fadapter_index, value); }
        }
        int fparam_index;
        public int param_index
        {
            get { return fparam_index; }
            set { SetPropertyValue<int>("param_index", ref fparam_index, value); }
        }
        string fadapter_name;
        [Size(200)]
        public string adapter_name
        {
            get { return fadapter_name; }
            set { SetPropertyValue<string>("adapter_name", ref fadapter_name, value); }
        }
        string fparam_name;
        [Size(200)]
        public string param_name
        {
            get { return fparam_name; }
            set { SetPropertyValue<string>("param_name", ref fparam_name, value); }
        }
        /// <summary>
        /// A separate 200-character string from adapter_name; nothing here keeps the two equal.
        /// </summary>
        string fcurrent_adapter_name;
        [Size(200)]
        public string current_adapter_name
        {
            get { return fcurrent_adapter_name; }
            set { SetPropertyValue<string>("current_adapter_name", ref fcurrent_adapter_name, value); }
        }
        int fdevice_index;
        public int device_index
        {
            get { return fdevice_index; }
            set { SetPropertyValue<int>("device_index", ref fdevice_index, value); }
        }
        int fdevice_level;
        public int device_level
        {
            get { return fdevice_level; }
            set { SetPropertyValue<int>("device_level", ref fdevice_level, value); }
        }
        int fparent_device_index;
        public int parent_device_index
        {
            get { return fparent_device_index; }
            set { SetPropertyValue<int>("parent_device_index", ref fparent_device_index, value); }
        }
        int fresource_index;
        public int resource_index
        {
            get { return fresource_index; }
            set { SetPropertyValue<int>("resource_index", ref fresource_index, value); }
        }
        /// <summary>
        /// The only association in the class: setting it puts the entry into its template's
        /// template_configurations.
        /// </summary>
        template fid_template;
        [Association("template_configurationReferencestemplate")]
        public template id_template
        {
            get { return fid_template; }
            set { SetPropertyValue<template>("id_template", ref fid_template, value); }
        }
        /// <summary>
        /// Unlike id_template, this reference and the two resource-type references below have no
        /// Association, so no collection on Devices_Type or acc_ResursType lists these entries.
        /// </summary>
        Devices_Type fid_device_type;
        public Devices_Type id_device_type
        {
            get { return fid_device_type; }
            set { SetPropertyValue<Devices_Type>("id_device_type", ref fid_device_type, value); }
        }
        acc_ResursType fid_resource_type;
        public acc_ResursType id_resource_type
        {
            get { return fid_resource_type; }
            set { SetPropertyValue<acc_ResursType>("id_resource_type", ref fid_resource_type, value); }
        }
        /// <summary>
        /// A second, independent reference to acc_ResursType. It may point at the same type as
        /// id_resource_type or be null on its own.
        /// </summary>
        acc_ResursType fid_subresource_type;
        public acc_ResursType id_subresource_type
        {
            get { return fid_subresource_type; }
            set { SetPropertyValue<acc_ResursType>("id_subresource_type", ref fid_subresource_type, value); }
        }
        public template_configuration() : base(Session.DefaultSession) { }
        public template_configuration(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// A named configuration bound one-way to a Devices_Type, which has no collection of its
    /// configs.
    /// </summary>
    public class pt_config : XPLiteObject
    {
        int fId;
        [Key(true)]
        public int Id
        {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        string fName;
        [Size(200)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        Devices_Type fDevice_Type;
        public Devices_Type Device_Type
        {
            get { return fDevice_Type; }
            set { SetPropertyValue<Devices_Type>("Device_Type", ref fDevice_Type, value); }
        }
        public pt_config() : base(Session.DefaultSession) { }
        public pt_config(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    public class pt_adapters : XPLiteObject
    {
        int fId;
        [Key(true)]
        public int Id
        {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        string fName;
        [Size(200)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        /// <summary>
        /// A nullable enum: XPO stores the member's integer value, or null when no type is set. For
        /// example, the member declared with value 3 is saved as 3.
        /// </summary>
        EAdapterType? fAdapterType;
        public EAdapterType? AdapterType
        {
            get { return fAdapterType; }
            set { SetPropertyValue<EAdapterType?>("AdapterType", ref fAdapterType, value); }
        }
        /// <summary>
        /// short limits Logical_Id to -32768 through 32767, a narrower range than the int
        /// Logical_id on pt_parameters.
        /// </summary>
        short fLogical_Id;
        public short Logical_Id
        {
            get { return fLogical_Id; }
            set { SetPropertyValue<short>("Logical_Id", ref fLogical_Id, value); }
        }
        /// <summary>
        /// A one-way link to pt_config. pt_config has no collection of its adapters, so they are
        /// found by querying on Config.
        /// </summary>
        pt_config fConfig;
        public pt_config Config
        {
            get { return fConfig; }
            set { SetPropertyValue<pt_config>("Config", ref fConfig, value); }
        }
        public pt_adapters() : base(Session.DefaultSession) { }
        public pt_adapters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    public class pt_parameters : XPLiteObject
    {
        int fId;
        [Key(true)]
        public int Id
        {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        string fName;
        [Size(200)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        int fLogical_id;
        public int Logical_id
        {
            get { return fLogical_id; }
            set { SetPropertyValue<int>("Logical_id", ref fLogical_id, value); }
        }
        /// <summary>
        /// Despite its _id name, this holds a pt_adapters object; XPO stores that object's key in
        /// the column.
        /// </summary>
        pt_adapters fadapter_id;
        public pt_adapters adapter_id
        {
            get { return fadapter_id; }
            set { SetPropertyValue<pt_adapters>("adapter_id", ref fadapter_id, value); }
        }
        /// <summary>
        /// Reuses the acc_ResursType lookup tree through a one-way reference, the same way
        /// template_configuration does.
        /// </summary>
        acc_ResursType fParamType;
        public acc_ResursType ParamType
        {
            get { return fParamType; }
            set { SetPropertyValue<acc_ResursType>("ParamType", ref fParamType, value); }
        }
        public pt_parameters() : base(Session.DefaultSession) { }
        public pt_parameters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// Maps only its generated key; no other columns are declared.
    /// </summary>
    public class param_measures : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        public param_measures() : base(Session.DefaultSession) { }
        public param_measures(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// The explicit values fix the integer stored for each member. Reordering or inserting members
    /// without keeping these numbers would change the meaning of rows already saved through
    /// pt_adapters.AdapterType.
    /// </summary>
    public enum EAdapterType { Текущие=0, Часовые=1, Суточные=2, Месячные=3, Годовые=4, События=5 }
}
