using System.Linq;
using PowerExt;

namespace ObleDex
{
    public partial class ImportDevicesForm
    {
        /// <summary>
        /// Driver devices (Tag devices) with their adapters (Tag adapters); the "loaded" column marks what is already imported.
        /// Without "show all" fully loaded devices are left out.
        /// </summary>
        private void CreateTree()
        {
            treeList1.BeginUnboundLoad();
            treeList1.ClearNodes();
            foreach (devices dev in context.devices.ToList().OrderBy(d => d.DEVICE_NAME))
            {
                bool loaded = IsLoadedDevice(dev);
                if (loaded && !ShowAllDevices)
                    continue;
                var node = treeList1.AppendNode(new object[] { dev.DEVICE_NAME, dev.DEVICE_TYPE_NAME, loaded }, null, dev);
                foreach (adapters ad in dev.adapters.OrderBy(a => a.ADAPTER_LOGICAL_ID))
                    treeList1.AppendNode(new object[] { ad.ADAPTER_NAME, "", IsLoadedAdapter(ad) }, node, ad);
            }
            treeList1.EndUnboundLoad();
        }
    }
}
