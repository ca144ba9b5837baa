namespace PowerExt
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DevExpress.Xpo;

    /// <summary>
    /// Customer row. Customers can nest under a parent customer, whose key is exposed as GroupID.
    /// </summary>
    public class customers : XPLiteObject
    {
        int fCustomerID;
        [Key(true)]
        public int CustomerID
        {
            get { return fCustomerID; }
            set { SetPropertyValue<int>("CustomerID", ref fCustomerID, value); }
        }
        string fFullName;
        [Size(500)]
        public string FullName
        {
            get { return fFullName; }
            set { SetPropertyValue<string>("FullName", ref fFullName, value); }
        }
        /// <summary>
        /// Nullable, so the column has three states: true, false and unset. Check HasValue before
        /// reading Value.
        /// </summary>
        bool? fIsPerson;
        public bool? IsPerson
        {
            get { return fIsPerson; }
            set { SetPropertyValue<bool?>("IsPerson", ref fIsPerson, value); }
        }
        bool fIs_Group;
        public bool Is_Group
        {
            get { return fIs_Group; }
            set { SetPropertyValue<bool>("Is_Group", ref fIs_Group, value); }
        }
        string fCustomersType;
        /// <summary>
        /// The column is only 10 characters long, and the setter does not check the length before
        /// saving.
        /// </summary>
        [Size(10)]
        public string CustomersType
        {
            get { return fCustomersType; }
            set { SetPropertyValue<string>("CustomersType", ref fCustomersType, value); }
        }
        customers fparent;
        /// <summary>
        /// Self-reference with no Association, so a customer has no collection of its children, and
        /// nothing here prevents cycles.
        /// </summary>
        public customers parent
        {
            get { return fparent; }
            set { SetPropertyValue<customers>("parent", ref fparent, value); }
        }
        acc_PostAdress fStreet;
        /// <summary>
        /// Pairs with a collection on acc_PostAdress under the same association string. Renaming it
        /// on one side only breaks the link.
        /// </summary>
        [Association("customersReferencesacc_PostAdress")]
        public acc_PostAdress Street
        {
            get { return fStreet; }
            set { SetPropertyValue<acc_PostAdress>("Street", ref fStreet, value); }
        }
        [Association("customer_user_field_valuesReferencescustomers")]
        public XPCollection<customer_user_field_values> customer_user_field_valuess { get { return GetCollection<customer_user_field_values>("customer_user_field_valuess"); } }
        [Association("acc_PointReferencescustomers")]
        public XPCollection<acc_Point> acc_Points { get { return GetCollection<acc_Point>("acc_Points"); } }
        [Association("contractsReferencescustomers")]
        public XPCollection<contracts> contractsCollection { get { return GetCollection<contracts>("contractsCollection"); } }
        public customers() : base(Session.DefaultSession) { }
        public customers(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Not stored. It is null when there is no parent, and otherwise the parent's key, which is
        /// 0 while the parent is unsaved.
        /// </summary>
        [NonPersistent]
        public int? GroupID { get { return parent?.CustomerID; } }
    }

    /// <summary>
    /// Contract row belonging to one customer. It owns the acc_AP_Resurs rows linked to it.
    /// </summary>
    public class contracts : XPLiteObject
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
        string fDescription;
        [Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get { return fDescription; }
            set { SetPropertyValue<string>("Description", ref fDescription, value); }
        }
        DateTime? fContractDate;
        /// <summary>
        /// Both dates are nullable, so an unset date reads as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? ContractDate
        {
            get { return fContractDate; }
            set { SetPropertyValue<DateTime?>("ContractDate", ref fContractDate, value); }
        }
        DateTime? fCloseDate;
        public DateTime? CloseDate
        {
            get { return fCloseDate; }
            set { SetPropertyValue<DateTime?>("CloseDate", ref fCloseDate, value); }
        }
        customers fcustomer;
        /// <summary>
        /// The other side of customers.contractsCollection. Setting it moves the contract into that
        /// customer's collection.
        /// </summary>
        [Association("contractsReferencescustomers")]
        public customers customer
        {
            get { return fcustomer; }
            set { SetPropertyValue<customers>("customer", ref fcustomer, value); }
        }
        [Association("acc_AP_ResursReferencescontracts")]
        public XPCollection<acc_AP_Resurs> acc_AP_Resurss { get { return GetCollection<acc_AP_Resurs>("acc_AP_Resurss"); } }
        public contracts() : base(Session.DefaultSession) { }
        public contracts(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
