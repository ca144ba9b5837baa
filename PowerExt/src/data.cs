/*
 * Persists a parameter value and a measured value with XPO, keyed by a composite key of a record
 * and an adapter parameter. The KeyIDsStruct is stored as the key. ID_RECORD and ID_PARAMETER
 * expose its parts as numbers and resolve numbers back to objects through the session.
 */
namespace PowerExt
{
    using DevExpress.Xpo;

    public class data : XPLiteObject
    {
        double fPARAM_VALUE;
        double fMEASURE_VALUE;
        /// <summary>
        /// The two references map to the ID_RECORD and ID_PARAMETER columns, and together they form
        /// the key.
        /// </summary>
        public struct KeyIDsStruct
        {
            [Association(@"dataReferencesrecords")]
            [Persistent("ID_RECORD")]
            public records records;
            [Association(@"dataReferencesadapter_parameters")]
            [NoForeignKey]
            [Persistent("ID_PARAMETER")]
            public adapter_parameters adapter_parameters;
        }


        [Key]
        [Persistent]
        public KeyIDsStruct KeyIDs;

        public data(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        [NonPersistent]
        public uint ID_RECORD
        {
            get
            {
                // The getter requires records to be set; otherwise it throws.
                return (uint)KeyIDs.records.ID_RECORD;
            }
            set
            {
                // The setter loads the records object with that key from this object's session and
                // stores it in the key struct.
                KeyIDs.records = this.Session.GetObjectByKey<records>(value);
            }
        }
        [NonPersistent]
        public uint ID_PARAMETER
        {
            get
            {
                return (uint)KeyIDs.adapter_parameters.ID_PARAMETER;
            }
            set
            {
                // This works the same way as the ID_RECORD setter, but for adapter_parameters.
                KeyIDs.adapter_parameters = this.Session.GetObjectByKey<adapter_parameters>(value);
            }
        }
        public double PARAM_VALUE {
            get { return fPARAM_VALUE; }
            set { SetPropertyValue<double>("PARAM_VALUE", ref fPARAM_VALUE, value); }
        }
        public double MEASURE_VALUE {
            get { return fMEASURE_VALUE; }
            set { SetPropertyValue<double>("MEASURE_VALUE", ref fMEASURE_VALUE, value); }
        }
    }

}
