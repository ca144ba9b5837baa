/*
 * Builds the tree once, in the constructor. Each root device goes to the recursive AddDevice,
 * which appends the device's node, then one node per archive, then one node under each archive per
 * parameter, and then recurses into the child devices. Every node carries its entity as the tag
 * object, with columns for name, kind and logical id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Read-only view of a device's structure: the device, its archives with their parameters, then its child
    /// devices the same way, at every depth. Without a device all top-level devices are shown.
    /// </summary>
    public partial class RealDeviceStructureViewer : Form
    {
        public RealDeviceStructureViewer(dbPowerExtDataContext context, acc_RealDevice rd)
        {
            InitializeComponent();
            // Without a device, the top-level devices are loaded with ToList before OrderBy, so
            // the name sort runs in memory rather than in the query.
            IEnumerable<acc_RealDevice> roots = rd != null ? new[] { rd } : context.qit_acc_RealDevice.Where(d => d.Parent == null).ToList().OrderBy(d => d.Name);
            // All appends sit between BeginUnboundLoad and EndUnboundLoad so the tree is rebuilt
            // once, and ExpandAll comes after loading so every level is open.
            structureTreeList.BeginUnboundLoad();
            foreach (var dev in roots)
                AddDevice(dev, null);
            structureTreeList.EndUnboundLoad();
            structureTreeList.ExpandAll();
        }

        private void AddDevice(acc_RealDevice dev, TreeListNode parent)
        {
            var node = structureTreeList.AppendNode(new object[] { dev.Name, dev.DeviceType?.TYPE_NAME ?? "", "" }, parent, dev);
            foreach (var ad in dev.acc_ref_adapterss.OrderBy(a => a.logical_id))
            {
                var adNode = structureTreeList.AppendNode(new object[] { ad.Name, "Архив", ad.logical_id.ToString() }, node, ad);
                foreach (var par in ad.acc_ref_parameters.OrderBy(p => p.logical_id))
                    structureTreeList.AppendNode(new object[] { par.adapter_parameters?.PARAMETER_NAME,
                        par.used_in_child ? "Параметр (передан подчиненному)" : "Параметр", par.logical_id.ToString() }, adNode, par);
            }
            // Child devices are appended after the archives, so under a device its archives come
            // first, then its children sorted by name.
            foreach (var child in dev.acc_RealDeviceCollection.OrderBy(c => c.Name))
                AddDevice(child, node);
        }
    }
}
