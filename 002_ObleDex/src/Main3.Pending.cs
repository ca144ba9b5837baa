// Until Main3 builds: the copy of Main3.5.cs's ParentRealDeviceHasResources that TemplateConfigurationLogic calls. Delete this file when Main3.5.cs is built.
using System.Linq;
using PowerExt;

namespace ObleDex
{
    public partial class Main3
    {
        public static bool ParentRealDeviceHasResources(acc_RealDevice rd) =>
            rd.acc_Devicess.Any() || rd.acc_RealDeviceCollection.Any(realDev => ParentRealDeviceHasResources(realDev));
    }
}
