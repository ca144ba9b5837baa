/*
 * Maps three database tables to XPO persistent classes: log entries, scheduled job definitions and
 * device groups. Each class keeps a column in a private field and exposes it through a property.
 * That property's setter calls SetPropertyValue, so the owning Session notices the change and
 * writes it on commit. log and groups reach a devices object through named associations, while
 * ID_SESSION and ID_OWNER are plain numbers with no object link. All three derive from
 * XPLiteObject, so none gets the optimistic-locking or deferred-deletion columns that XPObject
 * adds.
 */
namespace PowerExt
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;

    /// <summary>
    /// One row per logged event, holding a session number, a time, a device, a numeric status and a
    /// message.
    /// </summary>
    public class log : XPLiteObject
    {
        int fID_LOG;
        [Key(true)]
        [DbType("int")]
        public int ID_LOG
        {
            get { return fID_LOG; }
            set { SetPropertyValue<int>("ID_LOG", ref fID_LOG, value); }
        }
        int fID_SESSION;
        /// <summary>
        /// The index is named log_fk explicitly, so the schema keeps that name. The column is a
        /// bare number and loads no related object.
        /// </summary>
        [Indexed(Name = "log_fk")]
        public int ID_SESSION
        {
            get { return fID_SESSION; }
            set { SetPropertyValue<int>("ID_SESSION", ref fID_SESSION, value); }
        }
        DateTime fDATE_TIME;
        public DateTime DATE_TIME
        {
            get { return fDATE_TIME; }
            set { SetPropertyValue<DateTime>("DATE_TIME", ref fDATE_TIME, value); }
        }
        devices fID_DEVICE;
        /// <summary>
        /// XPO pairs this reference with the member on devices that carries the same association
        /// name, so both names must change together or the link is lost.
        /// </summary>
        [Association("logReferencesdevices")]
        public devices ID_DEVICE
        {
            get { return fID_DEVICE; }
            set { SetPropertyValue<devices>("ID_DEVICE", ref fID_DEVICE, value); }
        }
        int fSTATUS;
        public int STATUS
        {
            get { return fSTATUS; }
            set { SetPropertyValue<int>("STATUS", ref fSTATUS, value); }
        }
        string fMESSAGE;
        /// <summary>
        /// Size(300) only sets the column length; the setter itself does not check how long the
        /// message is.
        /// </summary>
        [Size(300)]
        public string MESSAGE
        {
            get { return fMESSAGE; }
            set { SetPropertyValue<string>("MESSAGE", ref fMESSAGE, value); }
        }
        /// <summary>
        /// XPO builds loaded objects through this Session constructor, so it must stay.
        /// </summary>
        public log(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs for objects newly created in code, not for ones loaded from the
        /// database, so defaults for new rows belong here.
        /// </summary>
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    public class jobs : XPLiteObject
    {
        short fID_JOB;
        /// <summary>
        /// A plain Key without true means XPO does not generate ID_JOB. The caller must assign a
        /// unique value before commit, and a duplicate is rejected by the database.
        /// </summary>
        [Key]
        public short ID_JOB
        {
            get { return fID_JOB; }
            set { SetPropertyValue<short>("ID_JOB", ref fID_JOB, value); }
        }
        string fJOB_NAME;
        public string JOB_NAME
        {
            get { return fJOB_NAME; }
            set { SetPropertyValue<string>("JOB_NAME", ref fJOB_NAME, value); }
        }
        /// <summary>
        /// Stored as a single character rather than a bool.
        /// </summary>
        char fIS_ENABLED;
        public char IS_ENABLED
        {
            get { return fIS_ENABLED; }
            set { SetPropertyValue<char>("IS_ENABLED", ref fIS_ENABLED, value); }
        }
        int fSTART_MODE;
        public int START_MODE
        {
            get { return fSTART_MODE; }
            set { SetPropertyValue<int>("START_MODE", ref fSTART_MODE, value); }
        }
        /// <summary>
        /// START_TIME, OFFSET_TIME and MAX_EXEC_TIME are all non-nullable DateTime, so an unset one
        /// holds default(DateTime), not null.
        /// </summary>
        DateTime fSTART_TIME;
        public DateTime START_TIME
        {
            get { return fSTART_TIME; }
            set { SetPropertyValue<DateTime>("START_TIME", ref fSTART_TIME, value); }
        }
        DateTime fOFFSET_TIME;
        public DateTime OFFSET_TIME
        {
            get { return fOFFSET_TIME; }
            set { SetPropertyValue<DateTime>("OFFSET_TIME", ref fOFFSET_TIME, value); }
        }
        DateTime fMAX_EXEC_TIME;
        public DateTime MAX_EXEC_TIME
        {
            get { return fMAX_EXEC_TIME; }
            set { SetPropertyValue<DateTime>("MAX_EXEC_TIME", ref fMAX_EXEC_TIME, value); }
        }
        byte[] fJOB_OPTION;
        /// <summary>
        /// Size(-1) gives an unlimited-length binary column, so the whole option blob is kept.
        /// MemberDesignTimeVisibility(true) keeps the member visible in designers.
        /// </summary>
        [Size(- 1), MemberDesignTimeVisibility(true)]
        public byte[] JOB_OPTION
        {
            get { return fJOB_OPTION; }
            set { SetPropertyValue<byte[]>("JOB_OPTION", ref fJOB_OPTION, value); }
        }
        public jobs(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

    public class groups : XPLiteObject
    {
        short fID_GROUP;
        /// <summary>
        /// As with jobs, the key is not generated and must be assigned before saving.
        /// </summary>
        [Key]
        public short ID_GROUP
        {
            get { return fID_GROUP; }
            set { SetPropertyValue<short>("ID_GROUP", ref fID_GROUP, value); }
        }
        short fID_OWNER;
        public short ID_OWNER
        {
            get { return fID_OWNER; }
            set { SetPropertyValue<short>("ID_OWNER", ref fID_OWNER, value); }
        }
        string fGROUP_NAME;
        [Size(200)]
        public string GROUP_NAME
        {
            get { return fGROUP_NAME; }
            set { SetPropertyValue<string>("GROUP_NAME", ref fGROUP_NAME, value); }
        }
        int fGROUP_TYPE;
        public int GROUP_TYPE
        {
            get { return fGROUP_TYPE; }
            set { SetPropertyValue<int>("GROUP_TYPE", ref fGROUP_TYPE, value); }
        }
        short fGROUP_ORDER;
        public short GROUP_ORDER
        {
            get { return fGROUP_ORDER; }
            set { SetPropertyValue<short>("GROUP_ORDER", ref fGROUP_ORDER, value); }
        }
        devices fDEVICE_ID;
        /// <summary>
        /// Paired by association name with the matching member on devices.
        /// </summary>
        [Association("groupsReferencesdevices")]
        public devices DEVICE_ID
        {
            get { return fDEVICE_ID; }
            set { SetPropertyValue<devices>("DEVICE_ID", ref fDEVICE_ID, value); }
        }
        string fGROUP_OPTIONS;
        /// <summary>
        /// Size(-1) on GROUP_OPTIONS and GROUP_DESCRIPTION gives unlimited-length text, unlike the
        /// 200-character GROUP_NAME.
        /// </summary>
        [Size(- 1)]
        public string GROUP_OPTIONS
        {
            get { return fGROUP_OPTIONS; }
            set { SetPropertyValue<string>("GROUP_OPTIONS", ref fGROUP_OPTIONS, value); }
        }
        string fGROUP_DESCRIPTION;
        [Size(- 1)]
        public string GROUP_DESCRIPTION
        {
            get { return fGROUP_DESCRIPTION; }
            set { SetPropertyValue<string>("GROUP_DESCRIPTION", ref fGROUP_DESCRIPTION, value); }
        }
        public groups(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }

}
