// Stand-in for the maker's COM storage server (IPowerDataStorage): devices and jobs over the database's XPO store.
using System.Linq;
using DevExpress.Xpo;
using PowerCommon;
using PowerExt;

namespace PowerStorage
{
    public class PowerDataStorage : IPowerDataStorage
    {
        internal readonly Session Session;
        public PowerDataStorage(IDataLayer layer) { Session = new Session(layer); }

        public IDevices Devices => new StorageDevices(this);
        public IJobs Jobs => new StorageJobs(this);
        public string ConfigActiveX => null;
        public void _VtblGap1_2() { }
        public bool LogOFF() { Session.Connection.Close(); return true; }
        public bool Refresh() { Session.DropChanges(); return true; }
    }

    class StorageDevices : IDevices
    {
        readonly PowerDataStorage stg;
        public StorageDevices(PowerDataStorage stg) { this.stg = stg; }
        public int Count => stg.Session.Query<devices>().Count();
        public IDevice ByIndex(int aIndex) => new StorageDevice(stg, stg.Session.Query<devices>().OrderBy(d => d.DEVICE_ID).ElementAt(aIndex));
        public IDevice ByID(int aID)
        {
            var row = stg.Session.GetObjectByKey<devices>(aID);
            return row == null ? null : new StorageDevice(stg, row);
        }
        public IDevice CreateDevice()
        {
            var row = new devices(stg.Session);
            row.Save();
            return new StorageDevice(stg, row);
        }
    }

    /// <summary>One devices row as the storage hands it out: IDevice, IPowerDataObject and IPowerObject at once.</summary>
    class StorageDevice : IDevice, IPowerDataObject, IPowerObject
    {
        readonly PowerDataStorage stg;
        internal readonly devices Row;
        public StorageDevice(PowerDataStorage stg, devices row) { this.stg = stg; Row = row; }
        public string CLSID => Row.DEVICE_CLSID;
        public string Data { get => Row.DEVICE_DATA; set => Row.DEVICE_DATA = value; }
        public string DeviceType => Row.DEVICE_TYPE_NAME;
        public string Name { get => Row.DEVICE_NAME; set => Row.DEVICE_NAME = value; }
        public int ID => Row.DEVICE_ID;
        public IPowerDataStorage DataStorage => stg;
        public bool Update() { Row.Save(); return true; }
        public bool Drop() { Row.Delete(); return true; }
        public bool Refresh() { stg.Session.Reload(Row); return true; }
    }
}
