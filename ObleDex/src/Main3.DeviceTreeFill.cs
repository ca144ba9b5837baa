/*
 * Builds the main form's device tree from the selected database and lets the user switch
 * databases. Selecting a database replaces the shared dbContext and rebinds the form's XPO
 * collections and a device user-fields grid to it. It then rebuilds the tree through
 * FillRealDeviceTree while a wait form is shown. FillRealDeviceTree first lays down group nodes
 * recursively, recording each in groupNodes so that top-level devices can be placed under their
 * group. It then adds devices, their subordinates and the subordinates' own subordinates,
 * optionally limited to a set of postal addresses, while FillRealDeviceTreeByPost builds a flatter
 * address-filtered list instead. Both fill methods rebuild the shared root node from scratch and
 * need dbContext to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;
using TagsBindingForms;
using DevExpress.Xpo;
using MSSQLDrvDotNet;

namespace ObleDex
{
    public partial class Main3 : XtraForm
    {
        /// <summary>
        /// Lets the user pick one of the detected databases and reconnects the form to it. Only
        /// entries whose TDatabase wrapper reports Found are offered in the dialog.
        /// </summary>
        void bSelectDB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var avalDBs = DBInfo.enumAvalDBs();
            var pedbs = avalDBs
                .Select(info => new TDatabase(info))
                .Where(db => db != null && db.Found)
                .ToArray();
            ConnectToDBForm frm = new ConnectToDBForm(pedbs);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The old context is disposed before the chosen database's context replaces it, so
                // the form does not keep two open contexts.
                dbContext?.Dispose();
                dbContext = null;
                _tdb = frm.SelectedDB;
                dbContext = _tdb.Context;
            }
            else
            {
                // Cancelling while no context exists ends the process. Cancelling later keeps the
                // current context, which the rebinding below reapplies.
                if (dbContext == null) Environment.Exit(0);
            }

            // This runs after both branches. After OK it binds the collections to the new context,
            // and after a later cancel it binds them to the unchanged one.
            postAddressXpCollection.Session = levelTypeXpCollection.Session = 
                realDevsXpCollection.Session = schedulesXpCollection.Session = dbContext;

            customersBindingSource.DataSource = dbContext.customers;

            // The grid is disposed and rebuilt on every switch so that it takes the current
            // context. It starts filtered on a device id of -1 rather than unfiltered.
            deviceUserFieldsXtraGrid?.Dispose();
            deviceUserFieldsXtraGrid = new DeviceUserFieldsXtraGrid
            {
                Context = dbContext,
                Filter = new DevExpress.Data.Filtering.BinaryOperator(
                    "REALDEVICE_ID.Id_RealDevice", -1,
                    DevExpress.Data.Filtering.BinaryOperatorType.Equal),
                Dock = DockStyle.Fill
            };
            this.splitContainerControl3.Panel2.Controls.Add(deviceUserFieldsXtraGrid);

            // The tree fill and context-menu setup run under the default wait form.
            // ForceInitialize makes the address tree initialize now instead of on first display.
            SplashScreenManager.ShowDefaultWaitForm(NewWaitForm.WaitFormCaption, NewWaitForm.WaitFormDescription_InitializeProgram);
            FillRealDeviceTree();
            this.treeAddresses.ForceInitialize();
            CreateListViewContextMenu();
            SplashScreenManager.CloseDefaultWaitForm();
        }

        /// <summary>
        /// Adds a node for the group under parentNode, then recurses depth-first into its child
        /// groups, so each group's subtree follows its node. Each node is stored in groupNodes
        /// keyed by the group. Dictionary.Add throws if a group is reached twice, so
        /// FillRealDeviceTree clears groupNodes before calling this.
        /// </summary>
        private void CreateGroupNodes(acc_groups gr, TreeListNode parentNode)
        {
            TreeListNode node = realDevicesTreeList.AppendNode(new[] { gr.Name }, parentNode, gr);
            node.StateImageIndex = 21;
            groupNodes.Add(gr, node);
            foreach (var childGroup in gr.acc_groupsCollection)
            {
                CreateGroupNodes(childGroup, node);
            }
        }

        /// <summary>
        /// Shows devices at the given address and its child addresses as one flat level under a
        /// labelled root, without groups or data marker nodes. Parent-less matches and matches
        /// whose parent is not a parent-less match appear side by side, sorted by code. For the
        /// latter kind, the parent is nested below the device.
        /// </summary>
        private void FillRealDeviceTreeByPost(acc_PostAdress post)
        {
            // The filter holds the address itself followed by every address returned by
            // GetChildAddresses.
            List<acc_PostAdress> listFilters = new List<acc_PostAdress>();
            if (post != null)
            {
                listFilters.Add(post);
                listFilters.AddRange(post.GetChildAddresses());
            }

            realDevicesTreeList.ClearNodes();
            realDevicesTreeList.BeginUnboundLoad();

            // The root label joins a fixed prefix with the address text from ToFullString(-1).
            this.root = realDevicesTreeList.AppendNode(new[] { "По адресу: " + post.ToFullString(-1) }, null, null);
            this.root.StateImageIndex = 0;

            var colRDs = this.dbContext.qit_acc_RealDevice
                    .Where(rd => listFilters.Contains(rd.Post_Address));
            var parentRDs = colRDs.Where(rd => rd.Parent == null).ToList();
            HashSet<int> parentIds = new HashSet<int>(parentRDs.Select(rd => rd.Id_RealDevice));
            // A matched device whose parent is not in parentIds is promoted to the top level.
            // Example: B sits at a filtered address and has parent A at another address; A is not
            // a match, so B lands here, is listed at the top, and A is appended beneath it.
            // Children of a parent-less match are not listed at all.
            var orphanParents = colRDs.Where(rd => rd.Parent != null && !parentIds.Contains(rd.Parent.Id_RealDevice)).ToList();

            foreach ( var tblRD in parentRDs.Concat(orphanParents).OrderBy(rd => rd.code))
            {
                // The next check date is the last check date plus CHECK_PERIOD months. A missing
                // period counts as zero, giving the same date, and a missing check date gives no
                // next date. Example: a check in March with a period of 24 gives March two years
                // later.
                DateTime? nextCheckDate = tblRD.CHECK_DATE?.AddMonths((int) tblRD.CHECK_PERIOD.GetValueOrDefault());
                // The columns are name, code, type name, full address, serial number, check date,
                // period and next check date. A missing type or address shows as an empty string,
                // and check dates earlier than the cutoff in the code show as empty.
                var rdNode = realDevicesTreeList.AppendNode(new object[]
                {
                    tblRD.Name,
                    tblRD.code,
                    tblRD.DeviceType == null ? "" : tblRD.DeviceType.TYPE_NAME,
                    tblRD.Post_Address == null ? "" : tblRD.Post_Address.FullStringAddress,
                    tblRD.SERIAL_NUM,
                    tblRD.CHECK_DATE < new DateTime(2000, 1, 1) ? null : tblRD.CHECK_DATE,
                    tblRD.CHECK_PERIOD,
                    nextCheckDate,
                }, root, tblRD);
                // Image 18 or 22 is chosen by whether HasFullCopyInDevicesTable returns true.
                rdNode.StateImageIndex = tblRD.HasFullCopyInDevicesTable() ? 18 : 22;

                // This is the same test used for orphanParents, made here through Parent_Id. The
                // parent node goes one level below the device and carries the parent entity as its
                // tag.
                if (tblRD.Parent_Id != null && !parentIds.Contains(tblRD.Parent_Id.Value))
                {
                    var parentNode = realDevicesTreeList.AppendNode(new object[]
                    {
                        tblRD.Parent.Name,
                        tblRD.Parent.code,
                        tblRD.Parent.DeviceType == null ? "" : tblRD.Parent.DeviceType.TYPE_NAME,
                        tblRD.Parent.Post_Address == null ? "" : tblRD.Parent.Post_Address.FullStringAddress,
                        tblRD.Parent.SERIAL_NUM,
                        tblRD.Parent.CHECK_DATE < new DateTime(2000, 1, 1) ? null : tblRD.Parent.CHECK_DATE,
                        tblRD.Parent.CHECK_PERIOD,
                        tblRD.Parent.CHECK_DATE?.AddMonths((int) tblRD.Parent.CHECK_PERIOD.GetValueOrDefault())
                    }, rdNode, tblRD.Parent);
                    rdNode.StateImageIndex = tblRD.HasFullCopyInDevicesTable() ? 18 : 22;
                }
            }

            // EndUnboundLoad closes the batch opened above. ExpandToLevel(0) then opens only the
            // first level, inside BeginUpdate/EndUpdate so the tree repaints once.
            this.realDevicesTreeList.EndUnboundLoad();

            this.realDevicesTreeList.BeginUpdate();
            this.realDevicesTreeList.ExpandToLevel(0);
            this.realDevicesTreeList.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the full tree. Groups come first, then each parent-less device goes under its
        /// group node or under root, with a data marker node and, if it has subordinates, a
        /// subordinates marker node. Its children and grandchildren follow below. With no post
        /// everything is shown; with a post, a branch appears only where some device on it lies at
        /// the post or a child address, and ancestors are added lazily at the first match beneath
        /// them.
        /// </summary>
        private void FillRealDeviceTree(acc_PostAdress post = null)
        {
            List<acc_PostAdress> listFilters = new List<acc_PostAdress>();
            if (post != null)
            {
                listFilters.Add(post);
                listFilters.AddRange(post.GetChildAddresses());
            }

            this.realDevicesTreeList.BeginUnboundLoad();
            // groupNodes must be emptied before CreateGroupNodes refills it, since Add would throw
            // for groups already present.
            this.groupNodes.Clear();
            this.realDevicesTreeList.ClearNodes();
            
            // Only parent-less devices start a branch; children are queried per parent below.
            var colRDs = this.dbContext.qit_acc_RealDevice.Where(rd => rd.Parent == null);

            this.root = this.realDevicesTreeList.AppendNode(new object[] {"Устройства"}, null, null);
            this.root.StateImageIndex = 0;
            // Only groups without a parent are walked here, and CreateGroupNodes reaches the
            // nested ones.
            var parentGroups = this.dbContext.qit_acc_groups.Where(gr => gr.parent == null);
            foreach (var parentGroup in parentGroups)
            {
                CreateGroupNodes(parentGroup, root);
            }

            foreach (var rdParent in colRDs)
            {
                // These are two tri-state flags: index 0 for rdParent and index 1 for the current
                // child. True means the node must be added now, false means nothing has matched
                // yet, and null means the node is already added and must not be added again.
                // Without a filter both flags start true, so every device is shown.
                var showSpecificAddress = new bool?[] { listFilters.Count == 0, listFilters.Count == 0 };
                // With a filter, the parent is added at once only if its own address matches;
                // otherwise it waits for a matching descendant.
                if (listFilters.Count > 0 && listFilters.Contains(rdParent.Post_Address)) showSpecificAddress[0] = true;


                TreeListNode rdChildRoot = null, curTreeNode = null;
                DateTime? nextCheckDate = rdParent.CHECK_DATE?.AddMonths((int) rdParent.CHECK_PERIOD.GetValueOrDefault());
                if (showSpecificAddress[0].Value)
                {
                    // Null marks the parent as added, so later matches beneath it do not add it
                    // again.
                    showSpecificAddress[0] = null;
                    // The parent goes under its group's node when that group was registered in
                    // groupNodes, and under root otherwise.
                    var rdParentNode = this.realDevicesTreeList.AppendNode(
                        new object[]
                        {
                            rdParent.Name,
                            rdParent.code,
                            rdParent.DeviceType == null ? "" : rdParent.DeviceType.TYPE_NAME,
                            rdParent.Post_Address == null ? "" : rdParent.Post_Address.FullStringAddress,
                            rdParent.SERIAL_NUM,
                            rdParent.CHECK_DATE < new DateTime(2000, 1, 1) ? null : rdParent.CHECK_DATE,
                            rdParent.CHECK_PERIOD,
                            nextCheckDate
                        },
                        rdParent.group != null && groupNodes.ContainsKey(rdParent.group) ? groupNodes[rdParent.group] : root, rdParent);
                    rdParentNode.StateImageIndex = rdParent.HasFullCopyInDevicesTable() ? 18 : 22;
                    // HasChildren gives the data marker node an expand button although no children
                    // are added here. Its string tag sets it apart from nodes tagged with devices
                    // or groups.
                    TreeListNode rdParentDataRoot = this.realDevicesTreeList.AppendNode(new object[] {"База данных"},
                        rdParentNode,
                        "dataRootNode");
                    rdParentDataRoot.StateImageIndex = 17;
                    rdParentDataRoot.HasChildren = true;

                    // The subordinates marker is created only when the parent has subordinates;
                    // otherwise rdChildRoot stays null.
                    if (rdParent.acc_RealDeviceCollection.Count > 0)
                    {
                        rdChildRoot = this.realDevicesTreeList.AppendNode(new object[] {"Подчиненные устройства"},
                            rdParentNode, "childrenRootNode");
                        rdChildRoot.StateImageIndex = 15;
                    }
                }

                var childrenDevices = this.dbContext.qit_acc_RealDevice.Where(rd => rd.Parent == rdParent);
                foreach (var childDevice in childrenDevices)
                {
                    // The child flag is reset to false for each child, which clears the null left
                    // by the previous child.
                    showSpecificAddress[1] = false;
                    // A child matches when there is no filter or when its address is in the filter
                    // list, because && binds tighter than ||.
                    if (listFilters.Count > 0 && listFilters.Contains(childDevice.Post_Address) || listFilters.Count == 0)
                    {
                        // Only a parent not yet added (false) is switched to true, and null stays
                        // null. Trace: with a filter set and the parent's address unmatched, the
                        // first matching child turns flag 0 from false to true, and the block
                        // below adds the parent and sets it to null. A second matching child then
                        // finds null and does not add the parent again.
                        if (showSpecificAddress[0].HasValue) showSpecificAddress[0] = true;
                        nextCheckDate = rdParent.CHECK_DATE?.AddMonths((int)rdParent.CHECK_PERIOD.GetValueOrDefault());
                        showSpecificAddress[1] = true;

                        // This repeats the parent-node creation above, except that the check date
                        // is not blanked below the cutoff.
                        if (showSpecificAddress[0] == true)
                        {
                            showSpecificAddress[0] = null;
                            var node = this.realDevicesTreeList.AppendNode(new object[]
                            {
                                rdParent.Name,
                                rdParent.code,
                                rdParent.DeviceType == null ? "" : rdParent.DeviceType.TYPE_NAME,
                                rdParent.Post_Address == null ? "" : rdParent.Post_Address.FullStringAddress,
                                rdParent.SERIAL_NUM,
                                rdParent.CHECK_DATE,
                                rdParent.CHECK_PERIOD,
                                nextCheckDate
                            }, rdParent.group != null && groupNodes.ContainsKey(rdParent.group) ? groupNodes[rdParent.group] : root, rdParent);
                            node.StateImageIndex = rdParent.HasFullCopyInDevicesTable() ? 18 : 22;
                            TreeListNode rdParentDataRoot = this.realDevicesTreeList.AppendNode(
                                new object[] {"База данных"}, node,
                                "dataRootNode");
                            rdParentDataRoot.StateImageIndex = 17;
                            rdParentDataRoot.HasChildren = true;

                            if (rdParent.acc_RealDeviceCollection.Count > 0)
                            {
                                rdChildRoot = this.realDevicesTreeList.AppendNode(
                                    new object[] {"Подчиненные устройства"}, node,
                                    "childrenRootNode");
                                rdChildRoot.StateImageIndex = 15;
                            }
                        }
                    }

                    nextCheckDate = childDevice.CHECK_DATE?.AddMonths((int) childDevice.CHECK_PERIOD.GetValueOrDefault());
                    // A matched child goes under the subordinates marker and becomes curTreeNode,
                    // the parent node for its own subordinates.
                    if (showSpecificAddress[1] == true)
                    {
                        showSpecificAddress[1] = null;
                        curTreeNode = this.realDevicesTreeList.AppendNode(new object[]
                        {
                            childDevice.Name,
                            childDevice.code,
                            childDevice.DeviceType == null ? "" : childDevice.DeviceType.TYPE_NAME,
                            childDevice.Post_Address == null ? "" : childDevice.Post_Address.FullStringAddress,
                            childDevice.SERIAL_NUM,
                            childDevice.CHECK_DATE,
                            childDevice.CHECK_PERIOD,
                            nextCheckDate
                        }, rdChildRoot, childDevice);
                        curTreeNode.StateImageIndex = 18;
                    }

                    // Each matching grandchild first forces its parent and grandparent nodes to
                    // exist. Example: with a filter set, neither the parent nor the child matches,
                    // but a grandchild does. Both flags turn from false to true, the parent and
                    // child nodes are added and set to null, and the grandchild is then added
                    // under the child's node.
                    foreach (var childRDParent in childDevice.acc_RealDeviceCollection)
                    {
                        if (listFilters.Count > 0 && listFilters.Contains(childRDParent.Post_Address) ||
                            listFilters.Count == 0)
                        {
                            // The HasValue checks leave null flags as they are, so each ancestor
                            // is added once per branch.
                            if (showSpecificAddress[0].HasValue) showSpecificAddress[0] = true;
                            if (showSpecificAddress[1].HasValue) showSpecificAddress[1] = true;
                            if (showSpecificAddress[0] == true)
                            {
                                showSpecificAddress[0] = null;
                                nextCheckDate = rdParent.CHECK_DATE?.AddMonths((int) rdParent.CHECK_PERIOD.GetValueOrDefault());
                                var curNode = this.realDevicesTreeList.AppendNode(new object[]
                                {
                                    rdParent.Name,
                                    rdParent.code,
                                    rdParent.DeviceType == null ? "" : rdParent.DeviceType.TYPE_NAME,
                                    rdParent.Post_Address == null ? "" : rdParent.Post_Address.FullStringAddress,
                                    rdParent.SERIAL_NUM,
                                    rdParent.CHECK_DATE,
                                    rdParent.CHECK_PERIOD,
                                    nextCheckDate
                                }, rdParent.group != null && groupNodes.ContainsKey(rdParent.group) ? groupNodes[rdParent.group] : root, rdParent);
                                curNode.StateImageIndex = rdParent.HasFullCopyInDevicesTable() ? 18 : 22;
                                TreeListNode rdParentDataRoot = this.realDevicesTreeList.AppendNode(
                                    new object[] {"База данных"}, curNode,
                                    "dataRootNode");
                                rdParentDataRoot.StateImageIndex = 17;
                                rdParentDataRoot.HasChildren = true;

                                if (rdParent.acc_RealDeviceCollection.Count > 0)
                                {
                                    rdChildRoot = this.realDevicesTreeList.AppendNode(
                                        new object[] {"Подчиненные устройства"}, curNode,
                                        "childrenRootNode");
                                    rdChildRoot.StateImageIndex = 15;
                                }
                            }

                            if (showSpecificAddress[1] == true)
                            {
                                nextCheckDate = childDevice.CHECK_DATE?.AddMonths((int) childDevice.CHECK_PERIOD.GetValueOrDefault());
                                showSpecificAddress[1] = null;
                                curTreeNode = this.realDevicesTreeList.AppendNode(new object[]
                                {
                                    childDevice.Name,
                                    childDevice.code,
                                    childDevice.DeviceType == null ? "" : childDevice.DeviceType.TYPE_NAME,
                                    childDevice.Post_Address == null
                                        ? ""
                                        : childDevice.Post_Address.FullStringAddress,
                                    childDevice.SERIAL_NUM,
                                    childDevice.CHECK_DATE,
                                    childDevice.CHECK_PERIOD,
                                    nextCheckDate
                                }, rdChildRoot, childDevice);
                                curTreeNode.StateImageIndex = 18;
                            }

                            // Every matching grandchild is added under curTreeNode, which the
                            // steps above have just ensured is its own parent's node.
                            nextCheckDate = childRDParent.CHECK_DATE?.AddMonths((int) childRDParent.CHECK_PERIOD.GetValueOrDefault());
                            var childNode = this.realDevicesTreeList.AppendNode(new object[]
                            {
                                childRDParent.Name,
                                childRDParent.code,
                                childRDParent.DeviceType == null ? "" : childRDParent.DeviceType.TYPE_NAME,
                                childRDParent.Post_Address == null ? "" : childRDParent.Post_Address.FullStringAddress,
                                childRDParent.SERIAL_NUM,
                                childRDParent.CHECK_DATE,
                                childRDParent.CHECK_PERIOD,
                                nextCheckDate
                            }, curTreeNode, childRDParent);
                            childNode.StateImageIndex = 18;
                        }
                    }
                }
            }

            // This closes the unbound load before the first level is expanded in a single update.
            this.realDevicesTreeList.EndUnboundLoad();

            this.realDevicesTreeList.BeginUpdate();
            this.realDevicesTreeList.ExpandToLevel(0);
            this.realDevicesTreeList.EndUpdate();
        }
    }
}
