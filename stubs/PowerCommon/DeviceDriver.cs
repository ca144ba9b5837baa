// Stand-in for the maker's COM device drivers (IDeviceObject, IDeviceActions, IDeviceAction, IActionDetails): one driver with two actions.
using System;
using System.Threading;
using PowerCommon;

namespace PowerStorage
{
    public class DeviceDriver : IDeviceObject, IDeviceActions, IActionDetails
    {
        public const int ReadSerial = 1, SyncClock = 2;
        static readonly DriverAction[] actions = { new DriverAction(ReadSerial, "Чтение заводского номера"), new DriverAction(SyncClock, "Синхронизация времени") };
        IDevice device;
        IActionDetailsListener listener;
        volatile bool stop;

        public string ConfigActiveX => null;
        public IDeviceActions Actions => this;
        public int Count => actions.Length;
        public IDeviceAction ByIndex(int aIndex) => actions[aIndex];
        public int ActionProgress { get; private set; }
        public void _VtblGap1_1() { }
        public bool Init(IDevice aDevice) { device = aDevice; return aDevice != null; }
        public bool Install() => true;
        public void SetListener(IActionDetailsListener aListener) { listener = aListener; }
        public bool StopAction() { stop = true; return true; }

        /// <summary>Runs one action as steps: connect, then the action's work; each step is reported to the listener.</summary>
        public TDeviceActionResult ExecuteAction(int aActionID, string aActionData)
        {
            var act = Array.Find(actions, a => a.ID == aActionID);
            stop = false;
            ActionProgress = 0;
            if (act == null || device == null)
            {
                Report(TDetailedOperationMode.dm_DoneError, "Действие " + aActionID + " не поддерживается");
                return TDeviceActionResult.drFail;
            }
            Report(TDetailedOperationMode.dm_Start, act.Name + ": " + device.Name);
            Report(TDetailedOperationMode.dm_Start, "Связь с устройством");
            Step(50);
            if (stop) { Report(TDetailedOperationMode.dm_DoneError, "Прервано"); Report(TDetailedOperationMode.dm_DoneError, "Прервано"); return TDeviceActionResult.drStop; }
            Report(TDetailedOperationMode.dm_DoneOK, "установлена");
            var serial = (device as StorageDevice)?.Row.DEVICE_NUMBER;
            var info = aActionID == ReadSerial ? "Заводской номер: " + (string.IsNullOrEmpty(serial) ? "не задан" : serial) : "Время установлено: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
            Step(100);
            Report(TDetailedOperationMode.dm_DoneOK, info);
            return TDeviceActionResult.drOK;
        }

        void Step(int progress) { Thread.Sleep(20); ActionProgress = progress; }
        void Report(TDetailedOperationMode mode, string text) => listener?.Operation(mode, text, 0);
    }

    class DriverAction : IDeviceAction
    {
        public DriverAction(int id, string name) { ID = id; Name = name; }
        public int ID { get; }
        public string Name { get; }
        public string ConfigActiveX => null;
    }
}
