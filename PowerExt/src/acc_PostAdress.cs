/*
 * Persistent XPO classes for a tree of postal addresses. Each acc_PostAdress points to its parent
 * and to an acc_LevelType, whose abbreviation prefixes the name. Association collections link each
 * address to the entities that reference it. ToFullString walks up the parent chain to build a
 * display string, and GetChildAddresses walks down to collect every descendant.
 */
namespace PowerExt
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DevExpress.Xpo;

    public class acc_PostAdress : XPLiteObject
    {
        int fId_PostAdress;
        /// <summary>
        /// The key is generated by the database when the object is saved.
        /// </summary>
        [Key(true)]
        public int Id_PostAdress
        {
            get { return fId_PostAdress; }
            set { SetPropertyValue<int>("Id_PostAdress", ref fId_PostAdress, value); }
        }
        string fName;
        [Size(200)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        string fCode;
        [Size(50)]
        public string Code
        {
            get { return fCode; }
            set { SetPropertyValue<string>("Code", ref fCode, value); }
        }
        /// <summary>
        /// Decides whether this address appears when a descendant builds its full string; the
        /// address itself is always printed.
        /// </summary>
        bool fisPrint;
        public bool isPrint
        {
            get { return fisPrint; }
            set { SetPropertyValue<bool>("isPrint", ref fisPrint, value); }
        }
        double? fLatitude;
        public double? Latitude
        {
            get { return fLatitude; }
            set { SetPropertyValue<double?>("Latitude", ref fLatitude, value); }
        }
        double? fLongitude;
        public double? Longitude
        {
            get { return fLongitude; }
            set { SetPropertyValue<double?>("Longitude", ref fLongitude, value); }
        }
        /// <summary>
        /// Shares its association name with acc_PostAdressCollection, so the two form the parent
        /// and children ends of one relation.
        /// </summary>
        acc_PostAdress fParent_Id;
        [Association("acc_PostAdressReferencesacc_PostAdress")]
        public acc_PostAdress Parent_Id
        {
            get { return fParent_Id; }
            set { SetPropertyValue<acc_PostAdress>("Parent_Id", ref fParent_Id, value); }
        }
        /// <summary>
        /// A plain reference with no association, so acc_LevelType keeps no back-collection of
        /// addresses.
        /// </summary>
        acc_LevelType fLevelType_Id;
        public acc_LevelType LevelType_Id
        {
            get { return fLevelType_Id; }
            set { SetPropertyValue<acc_LevelType>("LevelType_Id", ref fLevelType_Id, value); }
        }
        [Association("new_entities_rowsReferencesacc_PostAdress")]
        public XPCollection<new_entities_rows> new_entities_rowss { get { return GetCollection<new_entities_rows>("new_entities_rowss"); } }
        [Association("acc_RealDeviceReferencesacc_PostAdress")]
        public XPCollection<acc_RealDevice> acc_RealDevices { get { return GetCollection<acc_RealDevice>("acc_RealDevices"); } }
        [Association("acc_PostAdressReferencesacc_PostAdress")]
        public XPCollection<acc_PostAdress> acc_PostAdressCollection { get { return GetCollection<acc_PostAdress>("acc_PostAdressCollection"); } }
        [Association("acc_PointReferencesacc_PostAdress")]
        public XPCollection<acc_Point> acc_Points { get { return GetCollection<acc_Point>("acc_Points"); } }
        [Association("customersReferencesacc_PostAdress")]
        public XPCollection<customers> customersCollection { get { return GetCollection<customers>("customersCollection"); } }
        [Association("address_description_valuesReferencesacc_PostAdress")]
        public XPCollection<address_description_values> address_description_valuess { get { return GetCollection<address_description_values>("address_description_valuess"); } }
        /// <summary>
        /// Binds the object to the default session rather than to a given one.
        /// </summary>
        public acc_PostAdress() : base(Session.DefaultSession) { }
        public acc_PostAdress(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        [NonPersistent]
        public int? ParentID { get { return Parent_Id?.Id_PostAdress; } set { Parent_Id = value == null ? null : Session.GetObjectByKey<acc_PostAdress>(value.Value); } }
        [NonPersistent]
        public string FullStringAddress { get { return ToFullString(-1); } }
        /// <summary>
        /// Walks from this address up through its parents, inserting each part at the front so
        /// ancestors come first. Each part is the level abbreviation plus the name, or the name
        /// alone when there is no abbreviation. Depth limits the count of parts, not levels: depth
        /// 0 gives only this address, and a negative depth gives the whole chain. For example, a
        /// printed region "North" (abbreviation "обл") above an unprinted district above a city
        /// "Lake" (abbreviation "г") gives "обл North, г Lake".
        /// </summary>
        public string ToFullString(int depth)
        {
            var parts = new List<string>();
            for (var a = this; a != null && (depth < 0 || parts.Count <= depth); a = a.Parent_Id)
                if (a.isPrint || a == this)
                    parts.Insert(0, string.IsNullOrEmpty(a.LevelType_Id?.Socr) ? a.Name : a.LevelType_Id.Socr + " " + a.Name);
            return string.Join(", ", parts);
        }
        /// <summary>
        /// Depth-first, pre-order: each child is followed by all of its descendants. The address
        /// itself is excluded, and a leaf returns an empty list.
        /// </summary>
        public List<acc_PostAdress> GetChildAddresses()
        {
            var list = new List<acc_PostAdress>();
            foreach (var child in acc_PostAdressCollection)
            {
                list.Add(child);
                list.AddRange(child.GetChildAddresses());
            }
            return list;
        }
    }

    /// <summary>
    /// An address level type; Socr is the short form placed before an address name.
    /// </summary>
    public class acc_LevelType : XPLiteObject
    {
        int fId_LevelType;
        [Key(true)]
        public int Id_LevelType
        {
            get { return fId_LevelType; }
            set { SetPropertyValue<int>("Id_LevelType", ref fId_LevelType, value); }
        }
        string fName;
        [Size(100)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        string fSocr;
        [Size(20)]
        public string Socr
        {
            get { return fSocr; }
            set { SetPropertyValue<string>("Socr", ref fSocr, value); }
        }
        [Association("address_description_definitionReferencesacc_LevelType")]
        public XPCollection<address_description_definition> address_description_definitions { get { return GetCollection<address_description_definition>("address_description_definitions"); } }
        public acc_LevelType() : base(Session.DefaultSession) { }
        public acc_LevelType(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
