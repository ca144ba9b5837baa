/*
 * Builds an unbound tree of addresses and the devices at each one, starting from the addresses
 * that have no parent. The tree is rebuilt on load and on refresh. AddAddress recurses into child
 * addresses before adding devices, so each count covers the whole branch. It also removes any
 * address whose branch holds no devices.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;

namespace ObleDex
{
    /// <summary>Report of the address tree with the devices at each address; addresses without devices in their branch are left out.</summary>
    public partial class FStructAddressToDevices : XtraForm
    {
        readonly Main3 main;

        public FStructAddressToDevices(Main3 main)
        {
            this.main = main;
            InitializeComponent();
        }

        private void FStructAddressToDevices_Load(object sender, EventArgs e) => FillReport();

        private void bRefresh_Click(object sender, EventArgs e) => FillReport();

        void FillReport()
        {
            treeReport.BeginUnboundLoad();
            // Clearing inside BeginUnboundLoad/EndUnboundLoad rebuilds the tree from scratch on
            // each refresh.
            treeReport.ClearNodes();
            foreach (var a in main.dbContext.qit_acc_PostAdress.Where(a => a.Parent_Id == null).ToList().OrderBy(a => a.Name))
                AddAddress(a, null);
            treeReport.EndUnboundLoad();
            treeReport.ExpandToLevel(0);
        }

        // Returns the number of devices at the address and below it.
        int AddAddress(acc_PostAdress address, TreeListNode parent)
        {
            // The address object is the node's tag. Only the Name column is filled here; Count is
            // set once the branch has been summed.
            var node = treeReport.AppendNode(new object[] { address.Name }, parent, address);
            // Children are added and counted before the devices, so child addresses appear above
            // this address's own devices.
            int count = address.acc_PostAdressCollection.ToList().OrderBy(a => a.Name).Sum(child => AddAddress(child, node));
            foreach (var rd in address.acc_RealDevices.OrderBy(r => r.Name))
                treeReport.AppendNode(new object[] { rd.Name, rd.code, rd.SERIAL_NUM, rd.DeviceType?.TYPE_NAME }, node, rd);
            count += address.acc_RealDevices.Count;
            // For example, an address with no devices whose two children hold 2 and 0 devices gets
            // a count of 2. The empty child was already deleted in its own call.
            if (count == 0)
                treeReport.DeleteNode(node);
            else
                node.SetValue(colCount, count);
            return count;
        }
    }
}
