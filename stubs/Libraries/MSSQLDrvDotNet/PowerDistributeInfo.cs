// Stand-in for the maker's licence check (MSSQLDrvDotNet.PowerDistributeInfo): it always refuses.
namespace MSSQLDrvDotNet
{
    public class PowerDistributeInfo
    {
        public object NotifyIntf => null;
        public string SerialNumber => "";
        public DistributeKey Key { get; } = new DistributeKey();
    }

    public class DistributeKey
    {
        public bool NoSoftLimit => false;
        public SoftSupportComponents IncludedCompsByID(int id) => null;
    }

    public class SoftSupportComponents
    {
    }
}
