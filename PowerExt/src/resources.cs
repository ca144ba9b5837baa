/*
 * Maps a chain of XPO tables that runs from a point down to device parameters: an acc_Point owns
 * acc_AP_Resurs rows, each of those owns acc_Devices, and each device owns acc_Devices_Parameters.
 * Every link in the chain is a reference on the child, paired by Association name with a
 * collection on the parent, so XPO keeps both sides in step. acc_ResursType is a lookup tree that
 * the chain points at without a collection pointing back. Each class has a constructor bound to
 * Session.DefaultSession and one that takes an explicit Session.
 */
namespace PowerExt
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DevExpress.Xpo;

    /// <summary>
    /// A point row. Name allows up to 500 characters. Id_Adress and Id_cusromer hold objects rather
    /// than raw ids, and each is paired through its association with a collection on acc_PostAdress
    /// and on customers.
    /// </summary>
    public class acc_Point : XPLiteObject
    {
        int fId_acc_point;
        [Key(true)]
        public int Id_acc_point
        {
            get { return fId_acc_point; }
            set { SetPropertyValue<int>("Id_acc_point", ref fId_acc_point, value); }
        }
        string fName;
        [Size(500)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        acc_PostAdress fId_Adress;
        [Association("acc_PointReferencesacc_PostAdress")]
        public acc_PostAdress Id_Adress
        {
            get { return fId_Adress; }
            set { SetPropertyValue<acc_PostAdress>("Id_Adress", ref fId_Adress, value); }
        }
        customers fId_cusromer;
        [Association("acc_PointReferencescustomers")]
        public customers Id_cusromer
        {
            get { return fId_cusromer; }
            set { SetPropertyValue<customers>("Id_cusromer", ref fId_cusromer, value); }
        }
        /// <summary>
        /// XPO fills this from the rows whose Id_acc_Point references this point, and loads it on
        /// first access.
        /// </summary>
        [Association("acc_AP_ResursReferencesacc_Point")]
        public XPCollection<acc_AP_Resurs> acc_AP_Resurss { get { return GetCollection<acc_AP_Resurs>("acc_AP_Resurss"); } }
        public acc_Point() : base(Session.DefaultSession) { }
        public acc_Point(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    public class acc_AP_Resurs : XPLiteObject
    {
        int fId_AP_Resurs;
        [Key(true)]
        public int Id_AP_Resurs
        {
            get { return fId_AP_Resurs; }
            set { SetPropertyValue<int>("Id_AP_Resurs", ref fId_AP_Resurs, value); }
        }
        /// <summary>
        /// This reference has no Association attribute, so it is one-way. It is stored as a key
        /// column, but acc_ResursType has no collection listing the rows that use it.
        /// </summary>
        acc_ResursType fId_ResursType;
        public acc_ResursType Id_ResursType
        {
            get { return fId_ResursType; }
            set { SetPropertyValue<acc_ResursType>("Id_ResursType", ref fId_ResursType, value); }
        }
        acc_Point fId_acc_Point;
        [Association("acc_AP_ResursReferencesacc_Point")]
        public acc_Point Id_acc_Point
        {
            get { return fId_acc_Point; }
            set { SetPropertyValue<acc_Point>("Id_acc_Point", ref fId_acc_Point, value); }
        }
        /// <summary>
        /// Links the row to contracts; the matching collection is on contracts under the same
        /// association name.
        /// </summary>
        contracts fcontract;
        [Association("acc_AP_ResursReferencescontracts")]
        public contracts contract
        {
            get { return fcontract; }
            set { SetPropertyValue<contracts>("contract", ref fcontract, value); }
        }
        [Association("acc_DevicesReferencesacc_AP_Resurs")]
        public XPCollection<acc_Devices> acc_Devicess { get { return GetCollection<acc_Devices>("acc_Devicess"); } }
        public acc_AP_Resurs() : base(Session.DefaultSession) { }
        public acc_AP_Resurs(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    public class acc_Devices : XPLiteObject
    {
        int fId_acc_devices;
        [Key(true)]
        public int Id_acc_devices
        {
            get { return fId_acc_devices; }
            set { SetPropertyValue<int>("Id_acc_devices", ref fId_acc_devices, value); }
        }
        string fName;
        [Size(200)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        acc_AP_Resurs fId_AP_Resurs;
        [Association("acc_DevicesReferencesacc_AP_Resurs")]
        public acc_AP_Resurs Id_AP_Resurs
        {
            get { return fId_AP_Resurs; }
            set { SetPropertyValue<acc_AP_Resurs>("Id_AP_Resurs", ref fId_AP_Resurs, value); }
        }
        /// <summary>
        /// Ties the device record to an acc_RealDevice. The link is paired with a collection on
        /// acc_RealDevice, so reassigning it moves the device from one of those collections to
        /// another.
        /// </summary>
        acc_RealDevice freal_device;
        [Association("acc_DevicesReferencesacc_RealDevice")]
        public acc_RealDevice real_device
        {
            get { return freal_device; }
            set { SetPropertyValue<acc_RealDevice>("real_device", ref freal_device, value); }
        }
        [Association("acc_Devices_ParametersReferencesacc_Devices")]
        public XPCollection<acc_Devices_Parameters> acc_Devices_Parameters { get { return GetCollection<acc_Devices_Parameters>("acc_Devices_Parameters"); } }
        public acc_Devices() : base(Session.DefaultSession) { }
        public acc_Devices(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    /// <summary>
    /// A join row between a device and an acc_ref_parameter. Both ends are associations, so each
    /// side can list its parameter rows.
    /// </summary>
    public class acc_Devices_Parameters : XPLiteObject
    {
        int fId;
        [Key(true)]
        public int Id
        {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        acc_Devices facc_devices;
        [Association("acc_Devices_ParametersReferencesacc_Devices")]
        public acc_Devices acc_devices
        {
            get { return facc_devices; }
            set { SetPropertyValue<acc_Devices>("acc_devices", ref facc_devices, value); }
        }
        acc_ref_parameter facc_ref_parameter;
        [Association("acc_Devices_ParametersReferencesacc_ref_parameter")]
        public acc_ref_parameter acc_ref_parameter
        {
            get { return facc_ref_parameter; }
            set { SetPropertyValue<acc_ref_parameter>("acc_ref_parameter", ref facc_ref_parameter, value); }
        }
        public acc_Devices_Parameters() : base(Session.DefaultSession) { }
        public acc_Devices_Parameters(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    public class acc_ResursType : XPLiteObject
    {
        int fId_Resurs;
        [Key(true)]
        public int Id_Resurs
        {
            get { return fId_Resurs; }
            set { SetPropertyValue<int>("Id_Resurs", ref fId_Resurs, value); }
        }
        string fName;
        [Size(100)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        /// <summary>
        /// Parent is another acc_ResursType with no Association, so types form a tree that can only
        /// be walked upward; there is no collection of children.
        /// </summary>
        acc_ResursType fParent;
        public acc_ResursType Parent
        {
            get { return fParent; }
            set { SetPropertyValue<acc_ResursType>("Parent", ref fParent, value); }
        }
        /// <summary>
        /// Worked out on read and not stored. The ?. operator gives null when Parent is null: a
        /// root type gives null, and a child of the type with Id_Resurs 5 gives 5.
        /// </summary>
        [NonPersistent]
        public int? ParentID { get { return Parent?.Id_Resurs; } }
        public acc_ResursType() : base(Session.DefaultSession) { }
        public acc_ResursType(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
