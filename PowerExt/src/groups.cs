/*
 * Maps two tables through DevExpress XPO: groups arranged in a tree, and schedules that belong to
 * a group. Each persistent property keeps its value in a private field and writes it through
 * SetPropertyValue, which tells XPO the value changed so it can be saved. Members that carry the
 * same Association name are the two ends of one one-to-many link, so setting a schedule's group
 * also makes it appear in that group's schedulesCollection. The NonPersistent properties are
 * worked out from the locked flag and the device collections each time they are read, and are
 * never stored.
 */
namespace PowerExt
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DevExpress.Xpo;

    /// <summary>
    /// A group that can refer to itself: parent and acc_groupsCollection share one association, so
    /// a group's children are the groups whose parent points at it, and a root group has a null
    /// parent.
    /// </summary>
    public class acc_groups : XPLiteObject
    {
        int fid;
        [Key(true)]
        public int id
        {
            get { return fid; }
            set { SetPropertyValue<int>("id", ref fid, value); }
        }
        string fName;
        [Size(200)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        bool flocked;
        public bool locked
        {
            get { return flocked; }
            set { SetPropertyValue<bool>("locked", ref flocked, value); }
        }
        string fdevaddr;
        [Size(50)]
        public string devaddr
        {
            get { return fdevaddr; }
            set { SetPropertyValue<string>("devaddr", ref fdevaddr, value); }
        }
        acc_groups fparent;
        [Association("acc_groupsReferencesacc_groups")]
        public acc_groups parent
        {
            get { return fparent; }
            set { SetPropertyValue<acc_groups>("parent", ref fparent, value); }
        }
        [Association("new_entities_rowsReferencesacc_groups")]
        public XPCollection<new_entities_rows> new_entities_rowss { get { return GetCollection<new_entities_rows>("new_entities_rowss"); } }
        [Association("acc_RealDeviceReferencesacc_groups")]
        public XPCollection<acc_RealDevice> acc_RealDevices { get { return GetCollection<acc_RealDevice>("acc_RealDevices"); } }
        /// <summary>
        /// A second association to acc_RealDevice, kept apart from acc_RealDevices, so a device can
        /// point at this group through two different references and show up in either collection.
        /// </summary>
        [Association("acc_RealDeviceReferencesacc_groups1")]
        public XPCollection<acc_RealDevice> acc_RealDevicesOld { get { return GetCollection<acc_RealDevice>("acc_RealDevicesOld"); } }
        [Association("acc_groupsReferencesacc_groups")]
        public XPCollection<acc_groups> acc_groupsCollection { get { return GetCollection<acc_groups>("acc_groupsCollection"); } }
        [Association("schedulesReferencesacc_groups")]
        public XPCollection<schedules> schedulesCollection { get { return GetCollection<schedules>("schedulesCollection"); } }
        /// <summary>
        /// The parameterless constructor binds the object to Session.DefaultSession; use the
        /// Session overload when the object must live in a specific session or unit of work.
        /// </summary>
        public acc_groups() : base(Session.DefaultSession) { }
        public acc_groups(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        [NonPersistent]
        public bool IsLocked { get { return locked; } }
        [NonPersistent]
        public bool IsEmpty { get { return !acc_RealDevices.Any(); } }
        [NonPersistent]
        public bool IsEmptyAndReadyToBeLocked { get { return locked && IsEmpty && !acc_RealDevicesOld.Any(); } }
    }

    public class schedules : XPLiteObject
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
        int fcrc;
        public int crc
        {
            get { return fcrc; }
            set { SetPropertyValue<int>("crc", ref fcrc, value); }
        }
        string fdata;
        /// <summary>
        /// SizeAttribute.Unlimited maps data to an unbounded text column, while name is capped at
        /// 200 characters.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string data
        {
            get { return fdata; }
            set { SetPropertyValue<string>("data", ref fdata, value); }
        }
        acc_groups fgroup;
        [Association("schedulesReferencesacc_groups")]
        public acc_groups group
        {
            get { return fgroup; }
            set { SetPropertyValue<acc_groups>("group", ref fgroup, value); }
        }
        public schedules() : base(Session.DefaultSession) { }
        public schedules(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
