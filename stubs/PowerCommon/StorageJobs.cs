// Stand-in for the maker's COM storage server's polling jobs (IJobs, IJob, IJobEx, IJobActions, IJobAction) over the jobs rows.
using System;
using System.Linq;
using System.Text;
using DevExpress.Xpo;
using PowerCommon;
using PowerExt;

namespace PowerStorage
{
    /// <summary>The storage's own table of job steps: which action of which device a job runs, in order.</summary>
    public class job_actions : XPLiteObject
    {
        int fID;
        [Key(true)]
        public int ID { get { return fID; } set { SetPropertyValue<int>("ID", ref fID, value); } }
        short fID_JOB;
        public short ID_JOB { get { return fID_JOB; } set { SetPropertyValue<short>("ID_JOB", ref fID_JOB, value); } }
        int fDEVICE_ID;
        public int DEVICE_ID { get { return fDEVICE_ID; } set { SetPropertyValue<int>("DEVICE_ID", ref fDEVICE_ID, value); } }
        int fACTION_ID;
        public int ACTION_ID { get { return fACTION_ID; } set { SetPropertyValue<int>("ACTION_ID", ref fACTION_ID, value); } }
        bool fIS_ENABLED;
        public bool IS_ENABLED { get { return fIS_ENABLED; } set { SetPropertyValue<bool>("IS_ENABLED", ref fIS_ENABLED, value); } }
        string fACTION_DATA;
        [Size(SizeAttribute.Unlimited)]
        public string ACTION_DATA { get { return fACTION_DATA; } set { SetPropertyValue<string>("ACTION_DATA", ref fACTION_DATA, value); } }
        int fACTION_ORDER;
        public int ACTION_ORDER { get { return fACTION_ORDER; } set { SetPropertyValue<int>("ACTION_ORDER", ref fACTION_ORDER, value); } }
        public job_actions(Session session) : base(session) { }
    }

    class StorageJobs : IJobs
    {
        readonly PowerDataStorage stg;
        public StorageJobs(PowerDataStorage stg) { this.stg = stg; }
        public int Count => stg.Session.Query<jobs>().Count();
        public IJob ByIndex(int aIndex) => new StorageJob(stg, stg.Session.Query<jobs>().OrderBy(j => j.ID_JOB).ElementAt(aIndex));
        public void _VtblGap1_1() { }
        public IJob CreateJob()
        {
            var all = stg.Session.Query<jobs>().ToList();
            var row = new jobs(stg.Session) { ID_JOB = (short)(all.Count == 0 ? 1 : all.Max(j => j.ID_JOB) + 1), JOB_NAME = "Новое задание", IS_ENABLED = '0', START_TIME = DateTime.Today };
            row.Save();
            return new StorageJob(stg, row);
        }
    }

    class StorageJob : IJob, IJobEx, IJobActions
    {
        readonly PowerDataStorage stg;
        readonly jobs row;
        public StorageJob(PowerDataStorage stg, jobs row) { this.stg = stg; this.row = row; }
        public bool IsEnabled { get => row.IS_ENABLED == '1'; set => row.IS_ENABLED = value ? '1' : '0'; }
        public TJobStartMode StartMode { get => (TJobStartMode)row.START_MODE; set => row.START_MODE = (int)value; }
        public DateTime StartTime { get => row.START_TIME; set => row.START_TIME = value; }
        public DateTime OffsetTime { get => row.OFFSET_TIME; set => row.OFFSET_TIME = value; }
        public DateTime MaxExecuteTime { get => row.MAX_EXEC_TIME; set => row.MAX_EXEC_TIME = value; }
        public string Name { get => row.JOB_NAME; set => row.JOB_NAME = value; }
        public string Options { get => row.JOB_OPTION == null ? "" : Encoding.UTF8.GetString(row.JOB_OPTION); set => row.JOB_OPTION = Encoding.UTF8.GetBytes(value ?? ""); }
        public IJobActions Actions => this;
        public bool Update() { row.Save(); return true; }
        public bool Refresh() { stg.Session.Reload(row); return true; }
        public bool Drop()
        {
            foreach (var a in Steps()) a.Delete();
            row.Delete();
            return true;
        }

        IOrderedEnumerable<job_actions> Steps() => stg.Session.Query<job_actions>().Where(a => a.ID_JOB == row.ID_JOB).ToList().OrderBy(a => a.ACTION_ORDER);
        public int Count => Steps().Count();
        public IJobAction ByIndex(int aIndex) => new StorageJobAction(stg, Steps().ElementAt(aIndex));
        public void _VtblGap1_1() { }
        public IJobAction CreateAction()
        {
            var a = new job_actions(stg.Session) { ID_JOB = row.ID_JOB, IS_ENABLED = true, ACTION_ORDER = Steps().LastOrDefault()?.ACTION_ORDER + 1 ?? 0 };
            a.Save();
            return new StorageJobAction(stg, a);
        }
    }

    class StorageJobAction : IJobAction
    {
        readonly PowerDataStorage stg;
        readonly job_actions row;
        public StorageJobAction(PowerDataStorage stg, job_actions row) { this.stg = stg; this.row = row; }
        public int DeviceID { get => row.DEVICE_ID; set => row.DEVICE_ID = value; }
        public int ActionID { get => row.ACTION_ID; set => row.ACTION_ID = value; }
        public bool IsEnabled { get => row.IS_ENABLED; set => row.IS_ENABLED = value; }
        public string ActionData { get => row.ACTION_DATA; set => row.ACTION_DATA = value; }
        public int Order { get => row.ACTION_ORDER; set => row.ACTION_ORDER = value; }
        /// <summary>The name the device's driver gives the action.</summary>
        public string Name
        {
            get
            {
                var dev = stg.Devices.ByID(row.DEVICE_ID);
                var acts = dev == null || !Guid.TryParse(dev.CLSID, out var clsid) ? null : (StorageNetExt.CreateInstance(Type.GetTypeFromCLSID(clsid)) as IDeviceObject)?.Actions;
                for (int i = 0; acts != null && i < acts.Count; i++)
                    if (acts.ByIndex(i).ID == row.ACTION_ID) return acts.ByIndex(i).Name;
                return "";
            }
        }
        public IPowerDataStorage DataStorage => stg;
        public bool Update() { row.Save(); return true; }
        public bool Drop() { row.Delete(); return true; }
    }
}
