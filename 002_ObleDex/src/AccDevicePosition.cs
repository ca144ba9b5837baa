using PowerExt;

namespace ObleDex
{
    /// <summary>A resource created while applying a template: its device and its resource_index.</summary>
    public class AccDevicePosition
    {
        public acc_RealDevice realDev;
        public int resourceIndex;

        public AccDevicePosition(acc_RealDevice realDev, int resourceIndex)
        {
            this.realDev = realDev;
            this.resourceIndex = resourceIndex;
        }
    }
}
