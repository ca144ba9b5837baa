namespace PowerExt
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DevExpress.Xpo;

    /// <summary>
    /// Device row. The database assigns its key on the first commit, so DEVICE_ID reads 0 on a
    /// device that has not been saved yet.
    /// </summary>
    public class devices : XPLiteObject
    {
        int fDEVICE_ID;
        [Key(true)]
        public int DEVICE_ID
        {
            get { return fDEVICE_ID; }
            set { SetPropertyValue<int>("DEVICE_ID", ref fDEVICE_ID, value); }
        }
        string fDEVICE_NAME;
        /// <summary>
        /// Size fixes the column length at 200 characters. The setter itself does not check length,
        /// so an overlong value only fails or is cut when it is saved, depending on the database.
        /// </summary>
        [Size(200)]
        public string DEVICE_NAME
        {
            get { return fDEVICE_NAME; }
            set { SetPropertyValue<string>("DEVICE_NAME", ref fDEVICE_NAME, value); }
        }
        string fDEVICE_CLSID;
        [Size(40)]
        public string DEVICE_CLSID
        {
            get { return fDEVICE_CLSID; }
            set { SetPropertyValue<string>("DEVICE_CLSID", ref fDEVICE_CLSID, value); }
        }
        string fDEVICE_TYPE_NAME;
        [Size(200)]
        public string DEVICE_TYPE_NAME
        {
            get { return fDEVICE_TYPE_NAME; }
            set { SetPropertyValue<string>("DEVICE_TYPE_NAME", ref fDEVICE_TYPE_NAME, value); }
        }
        string fDEVICE_NUMBER;
        [Size(50)]
        public string DEVICE_NUMBER
        {
            get { return fDEVICE_NUMBER; }
            set { SetPropertyValue<string>("DEVICE_NUMBER", ref fDEVICE_NUMBER, value); }
        }
        string fDEVICE_DATA;
        /// <summary>
        /// Unlimited maps to an unbounded text column, so DEVICE_DATA has no length cap, unlike the
        /// other string columns.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string DEVICE_DATA
        {
            get { return fDEVICE_DATA; }
            set { SetPropertyValue<string>("DEVICE_DATA", ref fDEVICE_DATA, value); }
        }
        /// <summary>
        /// This is a plain reference with no Association. device_groups has no collection back to
        /// its devices, and a cascading Remove of a device does not follow it, so the group is
        /// kept.
        /// </summary>
        device_groups fDEVICE_GROUP;
        public device_groups DEVICE_GROUP
        {
            get { return fDEVICE_GROUP; }
            set { SetPropertyValue<device_groups>("DEVICE_GROUP", ref fDEVICE_GROUP, value); }
        }
        /// <summary>
        /// XPO pairs this collection with the reference on the log side that carries the same
        /// association string. Renaming the string on only one side breaks the link.
        /// </summary>
        [Association("logReferencesdevices")]
        public XPCollection<log> logs { get { return GetCollection<log>("logs"); } }
        [Association("groupsReferencesdevices")]
        public XPCollection<groups> groupss { get { return GetCollection<groups>("groupss"); } }
        /// <summary>
        /// Pairs with adapters.devices, so adding an adapter here sets its devices reference, and
        /// setting that reference updates this collection.
        /// </summary>
        [Association("adaptersReferencesdevices")]
        public XPCollection<adapters> adapters { get { return GetCollection<adapters>("adapters"); } }
        /// <summary>
        /// Objects built this way belong to Session.DefaultSession. XPO refuses references between
        /// objects of different sessions, so objects meant for a dbPowerExtDataContext must use the
        /// session constructor with that context.
        /// </summary>
        public devices() : base(Session.DefaultSession) { }
        public devices(Session session) : base(session) { }
        /// <summary>
        /// XPO calls AfterConstruction only when a new object is created, not when one is loaded.
        /// Since it only calls base, new objects start with default field values.
        /// </summary>
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Not stored. It is rebuilt on every read by flattening adapters, then their reference
        /// rows, then each row's real_device. Null devices and devices whose OriginalDev is another
        /// device are dropped, and duplicates are merged. Example: two adapters whose three
        /// reference rows all point to one real device owned by this device give a one-item list.
        /// Each read loads those collections and returns a new list, so changing the list changes
        /// nothing stored.
        /// </summary>
        [NonPersistent]
        public List<acc_RealDevice> acc_RealDevices
        {
            get { return adapters.SelectMany(a => a.acc_ref_adapterss).Select(r => r.real_device).Where(rd => rd != null && rd.OriginalDev == this).Distinct().ToList(); }
        }
    }

    /// <summary>
    /// Group that devices point to through DEVICE_GROUP. It holds no collection back to them, so a
    /// group's devices can only be found by querying devices.
    /// </summary>
    public class device_groups : XPLiteObject
    {
        int fDGRP_ID;
        [Key(true)]
        public int DGRP_ID
        {
            get { return fDGRP_ID; }
            set { SetPropertyValue<int>("DGRP_ID", ref fDGRP_ID, value); }
        }
        string fDGRP_NAME;
        [Size(200)]
        public string DGRP_NAME
        {
            get { return fDGRP_NAME; }
            set { SetPropertyValue<string>("DGRP_NAME", ref fDGRP_NAME, value); }
        }
        public device_groups() : base(Session.DefaultSession) { }
        public device_groups(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// Adapter row. It belongs to one device and owns parameters, records and the reference rows
    /// that link it to real devices.
    /// </summary>
    public class adapters : XPLiteObject
    {
        int fID_ADAPTER;
        [Key(true)]
        public int ID_ADAPTER
        {
            get { return fID_ADAPTER; }
            set { SetPropertyValue<int>("ID_ADAPTER", ref fID_ADAPTER, value); }
        }
        string fADAPTER_NAME;
        [Size(200)]
        public string ADAPTER_NAME
        {
            get { return fADAPTER_NAME; }
            set { SetPropertyValue<string>("ADAPTER_NAME", ref fADAPTER_NAME, value); }
        }
        /// <summary>
        /// Stored as a short, so it only holds -32768 to 32767. Assigning an int needs a cast, and
        /// a cast of a larger value wraps.
        /// </summary>
        short fADAPTER_LOGICAL_ID;
        public short ADAPTER_LOGICAL_ID
        {
            get { return fADAPTER_LOGICAL_ID; }
            set { SetPropertyValue<short>("ADAPTER_LOGICAL_ID", ref fADAPTER_LOGICAL_ID, value); }
        }
        devices fdevices;
        /// <summary>
        /// The other side of devices.adapters. The two Association strings must stay identical.
        /// </summary>
        [Association("adaptersReferencesdevices")]
        public devices devices
        {
            get { return fdevices; }
            set { SetPropertyValue<devices>("devices", ref fdevices, value); }
        }
        /// <summary>
        /// Despite the name, this holds the type_adapters object, not a number. The column stores
        /// that object's key, and there is no collection back from the type.
        /// </summary>
        type_adapters fADAPTER_TYPE_ID;
        public type_adapters ADAPTER_TYPE_ID
        {
            get { return fADAPTER_TYPE_ID; }
            set { SetPropertyValue<type_adapters>("ADAPTER_TYPE_ID", ref fADAPTER_TYPE_ID, value); }
        }
        [Association("adapter_parametersReferencesadapters")]
        public XPCollection<adapter_parameters> adapter_parameters { get { return GetCollection<adapter_parameters>("adapter_parameters"); } }
        [Association("recordsReferencesadapters")]
        public XPCollection<records> records { get { return GetCollection<records>("records"); } }
        /// <summary>
        /// These reference rows are what devices.acc_RealDevices walks to reach real devices.
        /// </summary>
        [Association("acc_ref_adaptersReferencesadapters")]
        public XPCollection<acc_ref_adapters> acc_ref_adapterss { get { return GetCollection<acc_ref_adapters>("acc_ref_adapterss"); } }
        public adapters() : base(Session.DefaultSession) { }
        public adapters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Not stored. It gives 0 when no device is set, so callers cannot tell a missing device
        /// from an unsaved one whose key is still 0.
        /// </summary>
        [NonPersistent]
        public int ID_DEVICE { get { return devices == null ? 0 : devices.DEVICE_ID; } }
    }

    /// <summary>
    /// Parameter row owned by one adapter through ADAPTER. It owns data rows and the reference rows
    /// that attach it to real devices.
    /// </summary>
    public class adapter_parameters : XPLiteObject
    {
        int fID_PARAMETER;
        [Key(true)]
        public int ID_PARAMETER
        {
            get { return fID_PARAMETER; }
            set { SetPropertyValue<int>("ID_PARAMETER", ref fID_PARAMETER, value); }
        }
        string fPARAMETER_NAME;
        [Size(200)]
        public string PARAMETER_NAME
        {
            get { return fPARAMETER_NAME; }
            set { SetPropertyValue<string>("PARAMETER_NAME", ref fPARAMETER_NAME, value); }
        }
        int fPARAM_TYPE;
        /// <summary>
        /// PARAM_TYPE is an int stored next to the type_parameter reference. Nothing in this class
        /// keeps the two consistent.
        /// </summary>
        public int PARAM_TYPE
        {
            get { return fPARAM_TYPE; }
            set { SetPropertyValue<int>("PARAM_TYPE", ref fPARAM_TYPE, value); }
        }
        double fMUL_KOEFF;
        public double MUL_KOEFF
        {
            get { return fMUL_KOEFF; }
            set { SetPropertyValue<double>("MUL_KOEFF", ref fMUL_KOEFF, value); }
        }
        int fLOGICAL_ID;
        public int LOGICAL_ID
        {
            get { return fLOGICAL_ID; }
            set { SetPropertyValue<int>("LOGICAL_ID", ref fLOGICAL_ID, value); }
        }
        adapters fADAPTER;
        /// <summary>
        /// The other side of adapters.adapter_parameters. Setting it moves the parameter into that
        /// adapter's collection.
        /// </summary>
        [Association("adapter_parametersReferencesadapters")]
        public adapters ADAPTER
        {
            get { return fADAPTER; }
            set { SetPropertyValue<adapters>("ADAPTER", ref fADAPTER, value); }
        }
        type_parameters ftype_parameter;
        /// <summary>
        /// Plain reference with no Association, so type_parameters keeps no list of the parameters
        /// that use it.
        /// </summary>
        public type_parameters type_parameter
        {
            get { return ftype_parameter; }
            set { SetPropertyValue<type_parameters>("type_parameter", ref ftype_parameter, value); }
        }
        [Association("dataReferencesadapter_parameters")]
        public XPCollection<data> data { get { return GetCollection<data>("data"); } }
        [Association("acc_ref_parameterReferencesadapter_parameters")]
        public XPCollection<acc_ref_parameter> acc_ref_parameters { get { return GetCollection<acc_ref_parameter>("acc_ref_parameters"); } }
        public adapter_parameters() : base(Session.DefaultSession) { }
        public adapter_parameters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// Record row that ties a set of data rows to one adapter.
    /// </summary>
    public class records : XPLiteObject
    {
        int fID_RECORD;
        [Key(true)]
        public int ID_RECORD
        {
            get { return fID_RECORD; }
            set { SetPropertyValue<int>("ID_RECORD", ref fID_RECORD, value); }
        }
        adapters fID_ADAPTER;
        /// <summary>
        /// Despite the name, ID_ADAPTER holds the adapters object. Only its column stores the key,
        /// and it pairs with adapters.records.
        /// </summary>
        [Association("recordsReferencesadapters")]
        public adapters ID_ADAPTER
        {
            get { return fID_ADAPTER; }
            set { SetPropertyValue<adapters>("ID_ADAPTER", ref fID_ADAPTER, value); }
        }
        [Association("dataReferencesrecords")]
        public XPCollection<data> data { get { return GetCollection<data>("data"); } }
        public records() : base(Session.DefaultSession) { }
        public records(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// Reference row joining one adapter to one real device. It owns the parameter reference rows
    /// under that link.
    /// </summary>
    public class acc_ref_adapters : XPLiteObject
    {
        int fid_ref_adapters;
        [Key(true)]
        public int id_ref_adapters
        {
            get { return fid_ref_adapters; }
            set { SetPropertyValue<int>("id_ref_adapters", ref fid_ref_adapters, value); }
        }
        string fName;
        [Size(200)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        int flogical_id;
        public int logical_id
        {
            get { return flogical_id; }
            set { SetPropertyValue<int>("logical_id", ref flogical_id, value); }
        }
        acc_RealDevice freal_device;
        /// <summary>
        /// Pairs with a collection on acc_RealDevice under the same association string.
        /// devices.acc_RealDevices reads through this property.
        /// </summary>
        [Association("acc_ref_adaptersReferencesacc_RealDevice")]
        public acc_RealDevice real_device
        {
            get { return freal_device; }
            set { SetPropertyValue<acc_RealDevice>("real_device", ref freal_device, value); }
        }
        adapters fadapter;
        [Association("acc_ref_adaptersReferencesadapters")]
        public adapters adapter
        {
            get { return fadapter; }
            set { SetPropertyValue<adapters>("adapter", ref fadapter, value); }
        }
        [Association("acc_ref_parameterReferencesacc_ref_adapters")]
        public XPCollection<acc_ref_parameter> acc_ref_parameters { get { return GetCollection<acc_ref_parameter>("acc_ref_parameters"); } }
        public acc_ref_adapters() : base(Session.DefaultSession) { }
        public acc_ref_adapters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Not stored. It gives the adapter's device, or null when no adapter is set, without
        /// throwing.
        /// </summary>
        [NonPersistent]
        public devices devices { get { return adapter?.devices; } }
    }

    /// <summary>
    /// Reference row joining one adapter parameter to one acc_ref_adapters link, with a resource
    /// type and a parameter type attached.
    /// </summary>
    public class acc_ref_parameter : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        int flogical_id;
        public int logical_id
        {
            get { return flogical_id; }
            set { SetPropertyValue<int>("logical_id", ref flogical_id, value); }
        }
        bool fused_in_child;
        public bool used_in_child
        {
            get { return fused_in_child; }
            set { SetPropertyValue<bool>("used_in_child", ref fused_in_child, value); }
        }
        acc_ref_adapters fref_adapters;
        [Association("acc_ref_parameterReferencesacc_ref_adapters")]
        public acc_ref_adapters ref_adapters
        {
            get { return fref_adapters; }
            set { SetPropertyValue<acc_ref_adapters>("ref_adapters", ref fref_adapters, value); }
        }
        adapter_parameters fadapter_parameters;
        [Association("acc_ref_parameterReferencesadapter_parameters")]
        public adapter_parameters adapter_parameters
        {
            get { return fadapter_parameters; }
            set { SetPropertyValue<adapter_parameters>("adapter_parameters", ref fadapter_parameters, value); }
        }
        /// <summary>
        /// Holds an acc_ResursType object through a plain reference with no back collection. The
        /// column stores only its key.
        /// </summary>
        acc_ResursType fid_resource_type;
        public acc_ResursType id_resource_type
        {
            get { return fid_resource_type; }
            set { SetPropertyValue<acc_ResursType>("id_resource_type", ref fid_resource_type, value); }
        }
        type_parameters fparam_type;
        public type_parameters param_type
        {
            get { return fparam_type; }
            set { SetPropertyValue<type_parameters>("param_type", ref fparam_type, value); }
        }
        /// <summary>
        /// Pairs with the acc_ref_parameter reference on acc_Devices_Parameters. A cascading Remove
        /// of this row follows this collection.
        /// </summary>
        [Association("acc_Devices_ParametersReferencesacc_ref_parameter")]
        public XPCollection<acc_Devices_Parameters> acc_Devices_Parameterss { get { return GetCollection<acc_Devices_Parameters>("acc_Devices_Parameterss"); } }
        public acc_ref_parameter() : base(Session.DefaultSession) { }
        public acc_ref_parameter(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// Lookup row for adapter types, referenced by adapters.ADAPTER_TYPE_ID.
    /// </summary>
    public class type_adapters : XPLiteObject
    {
        int ftype_adapters_id;
        [Key(true)]
        public int type_adapters_id
        {
            get { return ftype_adapters_id; }
            set { SetPropertyValue<int>("type_adapters_id", ref ftype_adapters_id, value); }
        }
        string ftype_adapters_name;
        [Size(200)]
        public string type_adapters_name
        {
            get { return ftype_adapters_name; }
            set { SetPropertyValue<string>("type_adapters_name", ref ftype_adapters_name, value); }
        }
        string ftype_adapters_code;
        [Size(50)]
        public string type_adapters_code
        {
            get { return ftype_adapters_code; }
            set { SetPropertyValue<string>("type_adapters_code", ref ftype_adapters_code, value); }
        }
        public type_adapters() : base(Session.DefaultSession) { }
        public type_adapters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Returns the name, so bound lists and editors show it instead of the class name. It gives
        /// null when the name is unset.
        /// </summary>
        public override string ToString() { return type_adapters_name; }
    }

    /// <summary>
    /// Lookup row for parameter types. Rows can form a tree through type_parameters_parent.
    /// </summary>
    public class type_parameters : XPLiteObject
    {
        int ftype_parameters_id;
        [Key(true)]
        public int type_parameters_id
        {
            get { return ftype_parameters_id; }
            set { SetPropertyValue<int>("type_parameters_id", ref ftype_parameters_id, value); }
        }
        string ftype_parameters_name;
        [Size(200)]
        public string type_parameters_name
        {
            get { return ftype_parameters_name; }
            set { SetPropertyValue<string>("type_parameters_name", ref ftype_parameters_name, value); }
        }
        string ftype_parameters_code;
        [Size(50)]
        public string type_parameters_code
        {
            get { return ftype_parameters_code; }
            set { SetPropertyValue<string>("type_parameters_code", ref ftype_parameters_code, value); }
        }
        type_parameters ftype_parameters_parent;
        /// <summary>
        /// Self-reference with no Association, so there is no children collection, and nothing here
        /// stops a row from being its own ancestor.
        /// </summary>
        public type_parameters type_parameters_parent
        {
            get { return ftype_parameters_parent; }
            set { SetPropertyValue<type_parameters>("type_parameters_parent", ref ftype_parameters_parent, value); }
        }
        public type_parameters() : base(Session.DefaultSession) { }
        public type_parameters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Returns the name for display, or null when it is unset.
        /// </summary>
        public override string ToString() { return type_parameters_name; }
    }
}
