/*
 * Persistent XPO class for a physical device in a tree of devices. It links to its type, address,
 * producer, current and previous group, and to ref adapters that copy the adapters of a devices
 * record. Non-persistent members derive the level, manageability, a CRC mismatch against the
 * group's schedule, and the single source devices record. AssignWithDevice creates the ref adapter
 * and ref parameter objects that are still missing for such a record.
 */
namespace PowerExt
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DevExpress.Xpo;

    public class acc_RealDevice : XPLiteObject
    {
        int fId_RealDevice;
        [Key(true)]
        public int Id_RealDevice
        {
            get { return fId_RealDevice; }
            set { SetPropertyValue<int>("Id_RealDevice", ref fId_RealDevice, value); }
        }
        string fName;
        [Size(200)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        string fcode;
        [Size(100)]
        public string code
        {
            get { return fcode; }
            set { SetPropertyValue<string>("code", ref fcode, value); }
        }
        string fSERIAL_NUM;
        [Size(100)]
        public string SERIAL_NUM
        {
            get { return fSERIAL_NUM; }
            set { SetPropertyValue<string>("SERIAL_NUM", ref fSERIAL_NUM, value); }
        }
        DateTime? fPRODUCT_DATE;
        public DateTime? PRODUCT_DATE
        {
            get { return fPRODUCT_DATE; }
            set { SetPropertyValue<DateTime?>("PRODUCT_DATE", ref fPRODUCT_DATE, value); }
        }
        DateTime? fCHECK_DATE;
        public DateTime? CHECK_DATE
        {
            get { return fCHECK_DATE; }
            set { SetPropertyValue<DateTime?>("CHECK_DATE", ref fCHECK_DATE, value); }
        }
        short? fCHECK_PERIOD;
        public short? CHECK_PERIOD
        {
            get { return fCHECK_PERIOD; }
            set { SetPropertyValue<short?>("CHECK_PERIOD", ref fCHECK_PERIOD, value); }
        }
        string fData;
        [Size(SizeAttribute.Unlimited)]
        public string Data
        {
            get { return fData; }
            set { SetPropertyValue<string>("Data", ref fData, value); }
        }
        /// <summary>
        /// Compared with the crc of the group's first schedule in HasCRCError.
        /// </summary>
        int fcrc;
        public int crc
        {
            get { return fcrc; }
            set { SetPropertyValue<int>("crc", ref fcrc, value); }
        }
        /// <summary>
        /// Paired with acc_RealDeviceCollection through the same association name.
        /// </summary>
        acc_RealDevice fParent;
        [Association("acc_RealDeviceReferencesacc_RealDevice")]
        public acc_RealDevice Parent
        {
            get { return fParent; }
            set { SetPropertyValue<acc_RealDevice>("Parent", ref fParent, value); }
        }
        Devices_Type fDeviceType;
        [Association("acc_RealDeviceReferencesDevices_Type")]
        public Devices_Type DeviceType
        {
            get { return fDeviceType; }
            set { SetPropertyValue<Devices_Type>("DeviceType", ref fDeviceType, value); }
        }
        acc_PostAdress fPost_Address;
        [Association("acc_RealDeviceReferencesacc_PostAdress")]
        public acc_PostAdress Post_Address
        {
            get { return fPost_Address; }
            set { SetPropertyValue<acc_PostAdress>("Post_Address", ref fPost_Address, value); }
        }
        customers fPRODUCER;
        public customers PRODUCER
        {
            get { return fPRODUCER; }
            set { SetPropertyValue<customers>("PRODUCER", ref fPRODUCER, value); }
        }
        acc_groups fgroup;
        [Association("acc_RealDeviceReferencesacc_groups")]
        public acc_groups group
        {
            get { return fgroup; }
            set { SetPropertyValue<acc_groups>("group", ref fgroup, value); }
        }
        /// <summary>
        /// Uses its own association name, so acc_groups keeps a separate back-collection for it.
        /// </summary>
        acc_groups fold_group;
        [Association("acc_RealDeviceReferencesacc_groups1")]
        public acc_groups old_group
        {
            get { return fold_group; }
            set { SetPropertyValue<acc_groups>("old_group", ref fold_group, value); }
        }
        [Association("device_user_field_valuesReferencesacc_RealDevice")]
        public XPCollection<device_user_field_values> device_user_field_valuess { get { return GetCollection<device_user_field_values>("device_user_field_valuess"); } }
        [Association("acc_RealDeviceReferencesacc_RealDevice")]
        public XPCollection<acc_RealDevice> acc_RealDeviceCollection { get { return GetCollection<acc_RealDevice>("acc_RealDeviceCollection"); } }
        [Association("acc_DevicesReferencesacc_RealDevice")]
        public XPCollection<acc_Devices> acc_Devicess { get { return GetCollection<acc_Devices>("acc_Devicess"); } }
        [Association("acc_ref_adaptersReferencesacc_RealDevice")]
        public XPCollection<acc_ref_adapters> acc_ref_adapterss { get { return GetCollection<acc_ref_adapters>("acc_ref_adapterss"); } }
        public acc_RealDevice() : base(Session.DefaultSession) { }
        public acc_RealDevice(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        [NonPersistent]
        public int? Parent_Id { get { return Parent?.Id_RealDevice; } }
        /// <summary>
        /// Counts ancestors recursively: a root is 0 and a grandchild is 2.
        /// </summary>
        [NonPersistent]
        public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }
        [NonPersistent]
        public bool HasResources { get { return acc_Devicess.Any(); } }
        [NonPersistent]
        public bool IsMoving { get { return old_group != null; } }
        /// <summary>
        /// True only for roots with a non-empty code and serial. SetCodeSerial stores blank input
        /// as null, so blanks fail this test.
        /// </summary>
        [NonPersistent]
        public bool IsManageable { get { return Level == 0 && !string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(SERIAL_NUM); } }
        /// <summary>
        /// Only the group's first schedule is checked. With no group or no schedule, the result is
        /// false.
        /// </summary>
        [NonPersistent]
        public bool HasCRCError { get { var s = group?.schedulesCollection.FirstOrDefault(); return s != null && s.crc != crc; } }
        [NonPersistent]
        public devices OriginalDev
        {
            // Distinct devices records across all ref adapters, with null adapters or devices
            // counted as one null entry. One record plus a null gives two entries and so returns
            // null, as does having no ref adapters at all.
            get
            {
                var devs = acc_ref_adapterss.Select(a => a.adapter?.devices).Distinct().ToList();
                return devs.Count == 1 ? devs[0] : null;
            }
        }
        public bool HasFullCopyInDevicesTable()
        {
            var dev = OriginalDev;
            // Every adapter of the source record must have a ref adapter pointing to it.
            return dev != null && dev.adapters.All(ad => acc_ref_adapterss.Any(r => r.adapter == ad));
        }
        public bool IsRegistrar()
        {
            // The device type's GUID takes precedence over the source record's CLSID. The
            // upper-cased string must match the braced form in StorageNetExt.Registrars.
            var clsid = DeviceType?.Type_Guid ?? OriginalDev?.DEVICE_CLSID;
            return clsid != null && StorageNetExt.Registrars.Contains(clsid.ToUpperInvariant());
        }
        public void SetCodeSerial(string code, string serial)
        {
            // Whitespace-only input becomes null, and other input is trimmed, e.g. " A1 " becomes
            // "A1".
            this.code = string.IsNullOrWhiteSpace(code) ? null : code.Trim();
            SERIAL_NUM = string.IsNullOrWhiteSpace(serial) ? null : serial.Trim();
        }
        public void AssignWithDevice(devices dev)
        {
            // Reuses the ref adapter for each adapter of dev, or creates one in this object's
            // session. It then adds a ref parameter only for parameters not yet linked, so
            // repeated calls add just the new ones and remove nothing. A null dev does nothing.
            if (dev == null) return;
            foreach (var ad in dev.adapters)
            {
                var refAd = acc_ref_adapterss.FirstOrDefault(r => r.adapter == ad)
                    ?? new acc_ref_adapters(Session) { real_device = this, adapter = ad, Name = ad.ADAPTER_NAME, logical_id = ad.ADAPTER_LOGICAL_ID };
                foreach (var par in ad.adapter_parameters)
                    if (!refAd.acc_ref_parameters.Any(p => p.adapter_parameters == par))
                        new acc_ref_parameter(Session) { ref_adapters = refAd, adapter_parameters = par, logical_id = par.LOGICAL_ID };
            }
        }
    }
}
