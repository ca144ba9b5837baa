/*
 * Keeps the device tree in step with imports, name and serial-number refreshes, and moves of
 * devices and groups on the Main3 form. After the import dialog closes, new devices are appended
 * under the tree's first root node, and updated devices get the child, adapter or parameter
 * records they lack, always matched by ID. Drag handlers and context-menu items decide from the
 * node's tag (acc_groups or acc_RealDevice) whether a move is allowed. They then set the device's
 * or group's parent, save it and move the node, finding target nodes through groupNodes and root.
 * Moves into non-empty locked groups store the previous group in old_group and go through
 * LockedGroupLogic, and the shared dbContext is committed after the move handlers run.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PowerExt;
using PowerCommon;
using DevExpress.Xpo;

namespace ObleDex
{
    public partial class Main3 : DevExpress.XtraEditors.XtraForm
    {
        private void rdStructureViewerButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens a modal viewer on the current device, using the same data context as the form.
            var rdStructureViewer = new RealDeviceStructureViewer(dbContext, CurrentRealDev);
            rdStructureViewer.ShowDialog();
        }

        #region ==========Импорт устройств в ручную==========
        private void importDevicesBarButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ShowDialog blocks, so both lists below are read only after the import dialog has
            // closed.
            ImportDevicesForm importDevicesForm = new ImportDevicesForm(dbContext);
            importDevicesForm.ShowDialog();

            // Added devices are placed first, so the update pass that follows can find their nodes
            // by ID.
            AddImportedDevicesToTree(importDevicesForm.AddedRealDevs);
            UpdateParentRealDevNodeAfterImport(importDevicesForm.UpdatedRealDevs);
        }

        /// <summary>
        /// A device with no Parent gets a full node under the first root node: a name node, a "База
        /// данных" data root and a "Подчиненные устройства" group holding two levels of children. A
        /// device with a Parent is appended alone, under the group of its parent's node.
        /// </summary>
        private void AddImportedDevicesToTree(List<acc_RealDevice> realDevParents)
        {
            // BeginUnboundLoad and EndUnboundLoad bracket all the appends below so the tree is
            // laid out once, not after each node; the two calls must stay paired.
            realDevicesTreeList.BeginUnboundLoad();

            // Top-level imports always go under the first root node, so the tree must have at
            // least one root node here.
            TreeListNode rootNode1 = realDevicesTreeList.Nodes[0];

            foreach (acc_RealDevice rdParent in realDevParents)
            {
                if (rdParent.Parent == null)
                {

                    // DeviceType may be null, which leaves the type column empty. The tag holds
                    // the entity itself, and later lookups match it by Id_RealDevice.
                    TreeListNode deviceNameNode = realDevicesTreeList.AppendNode(new object[] { rdParent.Name, rdParent.code, rdParent.DeviceType?.TYPE_NAME ?? "" }, rootNode1, tag: rdParent);
                    deviceNameNode.StateImageIndex = 18;

                    // This node must be appended before the children node.
                    // UpdateParentRealDevNodeAfterImport reads Nodes[0] as the data root.
                    TreeListNode subRealDevParentNode = realDevicesTreeList.AppendNode(new object[] { "База данных" }, deviceNameNode, tag: "dataRootNode");
                    subRealDevParentNode.StateImageIndex = 17;
                    // HasChildren shows an expand button even though no child nodes are appended
                    // under this node here.
                    subRealDevParentNode.HasChildren = true;

                    TreeListNode childrenRootNode = realDevicesTreeList.AppendNode(new object[] { "Подчиненные устройства" }, deviceNameNode, tag: "childrenRootNode");
                    childrenRootNode.StateImageIndex = 15;

                    // Only children and grandchildren are added; deeper descendants of an imported
                    // device get no nodes in this pass.
                    foreach (acc_RealDevice childRealDev in rdParent.acc_RealDeviceCollection)
                    {
                        TreeListNode subSubOrdDevNode = realDevicesTreeList.AppendNode(new object[] { childRealDev.Name, childRealDev.code, childRealDev.DeviceType?.TYPE_NAME ?? "" }, childrenRootNode, tag: childRealDev);
                        subSubOrdDevNode.StateImageIndex = 18;

                        foreach (acc_RealDevice subChildRealDev in childRealDev.acc_RealDeviceCollection)
                        {
                            TreeListNode subSubSubOrdDevNode = realDevicesTreeList.AppendNode(new object[] { subChildRealDev.Name, subChildRealDev.code, subChildRealDev.DeviceType?.TYPE_NAME ?? "" }, subSubOrdDevNode, tag: subChildRealDev);
                            subSubSubOrdDevNode.StateImageIndex = 18;
                        }
                    }
                }
                else
                {
                    // The parent is matched by Id_RealDevice rather than by reference, so the
                    // lookup still works when the node's tag is a different object for the same
                    // row.
                    TreeListNode rdNode = realDevicesTreeList.FindNode(node => node.Tag is acc_RealDevice realDev && realDev.Id_RealDevice == rdParent.Parent?.Id_RealDevice);
                    // FindNode searches the whole tree, so the match is limited to a children
                    // group whose ParentNode is this device's node. If there is none, a new group
                    // is created with the tag passed as AppendNode's third argument.
                    TreeListNode childRootNode = realDevicesTreeList.FindNode(node => node.ParentNode == rdNode && "childrenRootNode".Equals(node.Tag))
                        ?? realDevicesTreeList.AppendNode(new object[] { "Подчиненные устройства" }, rdNode, "childrenRootNode");

                    // Only the imported device itself is appended here, without its own children.
                    TreeListNode subSubOrdDevNode = realDevicesTreeList.AppendNode(new object[] {rdParent.Name, rdParent.code, rdParent.DeviceType?.TYPE_NAME ?? "" },
                        childRootNode, tag: rdParent);
                    subSubOrdDevNode.StateImageIndex = 18;
                }

            }

            realDevicesTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Top-level devices go to the single-device overload, which adds missing child and adapter
        /// nodes; overload resolution picks that overload, so this call does not recurse into the
        /// list version. Subordinate devices go to UpdateRealDevNodeAfterImport.
        /// </summary>
        private void UpdateParentRealDevNodeAfterImport(List<PowerExt.acc_RealDevice> newParentRealDevs)
        {
            foreach (acc_RealDevice realDevParent in newParentRealDevs)
            {
                if (realDevParent.Parent == null)
                    UpdateParentRealDevNodeAfterImport(realDevParent);
                else
                    UpdateRealDevNodeAfterImport(realDevParent);
            }
        }

        /// <summary>
        /// Changes no node despite its name. For a device that is shown in the tree and owns
        /// exactly one acc_Devices row, it ensures every parameter of every adapter has an
        /// acc_Devices_Parameters link to that row. For example, 2 adapters with 3 and 4 parameters
        /// give 7 links, reused where they exist and created where they don't.
        /// </summary>
        private void UpdateRealDevNodeAfterImport(acc_RealDevice rd)
        {
            TreeListNode rdNode = realDevicesTreeList.FindNode(node => node.Tag is acc_RealDevice realDev && realDev.Id_RealDevice == rd.Id_RealDevice);

            if (rdNode == null)
                return;

            // With zero or several acc_Devices rows, the target is ambiguous or absent, so nothing
            // is written.
            var dev = rd.acc_Devicess.Count == 1 ? rd.acc_Devicess.First() : null;

            if (dev == null)
                return;

            foreach (var p in rd.acc_ref_adapterss.SelectMany(a => a.acc_ref_parameters))
            {
                // A new link is created in the device's own Session, so its Save joins the same
                // unit of work as the entities it references.
                var param = p.acc_Devices_Parameterss.FirstOrDefault(dp => dp.acc_devices == dev) ?? new acc_Devices_Parameters(rd.Session)
                {
                    acc_devices = dev,
                    acc_ref_parameter = p
                };
                param.Save();
            }

            // One SubmitChanges after the loop sends all the saved links together.
            dbContext.SubmitChanges();
        }

        /// <summary>The device node's "Подчиненные устройства" group node, created when missing.</summary>
        private TreeListNode ChildrenRootNode(TreeListNode deviceNode) =>
            deviceNode.Nodes.FirstOrDefault(a => "childrenRootNode".Equals(a.Tag))
            ?? realDevicesTreeList.AppendNode(new object[] { "Подчиненные устройства" }, deviceNode, "childrenRootNode");

        /// <summary>
        /// This relies on the child order built in AddImportedDevicesToTree: index 0 is the data
        /// root; the subordinate root is created when a child goes into it. Only entries whose ID is
        /// not yet shown are added.
        /// </summary>
        private void UpdateParentRealDevNodeAfterImport(acc_RealDevice parentRealDev)
        {
            // A parent that is not shown in the tree is skipped without error.
            TreeListNode parentRealDevNode = realDevicesTreeList.FindNode(node =>
                                            node.Tag is PowerExt.acc_RealDevice realdev && realdev.Id_RealDevice == parentRealDev.Id_RealDevice);

            if (parentRealDevNode != null)
            {
                // Null when the device has no children group yet. The comparison with != true then
                // counts every child as missing, and ChildrenRootNode creates the group on the
                // first append.
                TreeListNode subordinateNodesParent = parentRealDevNode.Nodes.FirstOrDefault(a => "childrenRootNode".Equals(a.Tag));
                // Throws if the device node has no child nodes, so this needs the structure built
                // in AddImportedDevicesToTree.
                TreeListNode parameterNodesParent = parentRealDevNode.Nodes[0];

                foreach (var firstLevelChild in parentRealDev.acc_RealDeviceCollection)
                {
                    if (subordinateNodesParent?.Nodes.Any(node => node.Tag is PowerExt.acc_RealDevice realDev &&
                               realDev.Id_RealDevice == firstLevelChild.Id_RealDevice) != true)
                    {
                        // These nodes get only name and code, with no type column. Second-level
                        // children are added only along with a new first-level child, so new
                        // grandchildren under an existing child are not shown.
                        TreeListNode subOrdDevNode = realDevicesTreeList.AppendNode(new object[] { firstLevelChild.Name, firstLevelChild.code },
                            ChildrenRootNode(parentRealDevNode), tag: firstLevelChild);
                        subOrdDevNode.StateImageIndex = 18;

                        foreach (var secondLevelChild in firstLevelChild.acc_RealDeviceCollection)
                        {
                            TreeListNode subSubOrdDevNode = realDevicesTreeList.AppendNode(new object[] { secondLevelChild.Name, secondLevelChild.code },
                            subOrdDevNode, tag: secondLevelChild);
                            subSubOrdDevNode.StateImageIndex = 18;
                        }
                    }
                }

                foreach (var refAd in parentRealDev.acc_ref_adapterss)
                {
                    // Adapters are compared by id_ref_adapters against the data root's direct
                    // children only.
                    if (!parameterNodesParent.Nodes.Any(node => node.Tag is PowerExt.acc_ref_adapters refAdapter &&
                               refAdapter.id_ref_adapters == refAd.id_ref_adapters))
                    {
                        TreeListNode parameterNode = realDevicesTreeList.AppendNode(new object[] { refAd.Name },
                            parameterNodesParent, tag: refAd);
                        parameterNode.StateImageIndex = 14;
                        // HasChildren makes the adapter node expandable even though no parameter
                        // nodes are appended here.
                        parameterNode.HasChildren = true;
                        parameterNode.Visible = true;
                    }
                }
            }
        }
        #endregion


        #region ==========Импорт имен устройств==========
        private void updateRealDevsNamesBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UpdateRealDevicesNamesForm updateRealDevicesNamesForm = new UpdateRealDevicesNamesForm(dbContext);
            updateRealDevicesNamesForm.ShowDialog();

            // Nodes are refreshed only when the dialog saved at least one device.
            if (updateRealDevicesNamesForm.SavedRealDevices.Any())
            {
                UpdateRealDevNodesAfterNameImport(updateRealDevicesNamesForm.SavedRealDevices);
            }
        }

        private void UpdateRealDevNodesAfterNameImport(List<acc_RealDevice> realDevs)
        {
            foreach (var rd in realDevs)
            {
                // Devices without a node in the tree are skipped.
                TreeListNode rdNode = realDevicesTreeList.FindNode(node => node.Tag is acc_RealDevice realDev && realDev.Id_RealDevice == rd.Id_RealDevice);

                if (rdNode != null)
                {
                    rdNode.SetValue("Name", rd.Name);
                    // The name editor shows the current device (also through its child nodes), so
                    // it is kept in step with the node.
                    if (rd.Id_RealDevice == CurrentRealDev?.Id_RealDevice)
                        realDeviceNameTextEdit.Text = rd.Name;
                }
            }
        }
        #endregion



        #region ==========Чтение серийных номеров==========
        private void getSerialNumBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Each serial-number handler runs one type-specific update on the shared context, then
        /// refreshes every serial cell before showing the completion message.
        /// </summary>
        private void updateSerialNumberForNevaButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ImportFromStandardDevicesLogic.UpdateSerialNumbersForNeva(dbContext);
            UpdateRealDevNodesAfterSerialUpdate();
            MessageBox.Show("Выполнение операции завершено!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void updateSerialNumberForSmartonButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ImportFromStandardDevicesLogic.UpdateSerialNumbersForSmartOn(dbContext);
            UpdateRealDevNodesAfterSerialUpdate();
            MessageBox.Show("Выполнение операции завершено!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void updateSerialNumberForMercury23xButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ImportFromStandardDevicesLogic.UpdateSerialNumbersForMercury23x(dbContext);
            UpdateRealDevNodesAfterSerialUpdate();
            MessageBox.Show("Выполнение операции завершено!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void updateSerialNumberForAllButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same sequence as the type-specific handlers, but the update runs for all device
            // types the import logic supports.
            ImportFromStandardDevicesLogic.UpdateSerialNumbersForAllAvailableDeviceTypes(dbContext);
            UpdateRealDevNodesAfterSerialUpdate();
            MessageBox.Show("Выполнение операции завершено!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void UpdateRealDevNodesAfterSerialUpdate()
        {
            // The serial cells and the current device's serial editor show the updated numbers, so
            // the next focus change does not write the old number back.
            realDevicesTreeList.NodesIterator.Do(node => { if (node.Tag is acc_RealDevice realDev) node.SetValue(colSerial, realDev.SERIAL_NUM ?? ""); });
            // With no current device there is no editor to update.
            if (CurrentRealDev != null)
                realDeviceSerialNumberTextEdit.Text = CurrentRealDev.SERIAL_NUM;
        }
        #endregion

        /// <summary>
        /// Recursive: returns true if this device or any descendant at any depth owns an
        /// acc_Devices row. For example, a top device with none, a child with none and a grandchild
        /// with one gives true; a chain with no rows at all gives false.
        /// </summary>
        public static bool ParentRealDeviceHasResources(acc_RealDevice rd)
        {
            if (rd.acc_Devicess.Any())
                return true;
            else if (rd.acc_RealDeviceCollection.Any(realDev => ParentRealDeviceHasResources(realDev)))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Empty groups can always be dragged, and non-empty groups only while unlocked. Devices
        /// can be dragged only at Level 0 with no old_group set, so a device already moved into a
        /// locked group cannot be dragged again. Any other tag, such as the group labels and
        /// adapters, cannot be dragged.
        /// </summary>
        private void realDevicesTreeList_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            if (e.Node.Tag is PowerExt.acc_groups)
            {
                var gr = e.Node.Tag as PowerExt.acc_groups;
                if (gr.IsEmpty)
                {
                    e.CanDrag = true;
                }
                else if((e.Node.Tag as PowerExt.acc_groups).IsLocked)
                {
                    e.CanDrag = false;
                }
                else
                {
                    e.CanDrag = true;
                }          
            }
            else if (e.Node.Tag is acc_RealDevice rd)
            {
                if (rd.Level == 0 && rd.old_group == null)
                {
                    e.CanDrag = true;
                }
                else
                {
                    e.CanDrag = false;
                }
            }
            else
            {
                e.CanDrag = false;
            }
        }

        /// <summary>
        /// Target decides the effect: a group that is ready to be locked accepts anything; an empty
        /// group accepts groups and non-manageable devices; a non-empty group accepts groups while
        /// unlocked and devices by AllowMove. A device target always accepts, and DragDrop then
        /// takes the dragged device out of all groups.
        /// </summary>
        private void realDevicesTreeList_DragOver(object sender, DragEventArgs e)
        {
            DXDragEventArgs e1 = realDevicesTreeList.GetDXDragEventArgs(e);

            var targetNode = e1.TargetNode;
            var node = e1.Node;

            if (targetNode != null && targetNode.Tag is acc_groups gr)
            {
                if (gr.IsEmptyAndReadyToBeLocked)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else if (gr.IsEmpty)
                {
                    if (node.Tag is acc_groups || node.Tag is acc_RealDevice rdDev && !rdDev.IsManageable)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }
                else if (node.Tag is acc_groups)
                {
                    if (!gr.IsLocked)
                        e.Effect = DragDropEffects.Move;
                    else
                        e.Effect = DragDropEffects.None;
                }
                else if (node.Tag is acc_RealDevice && node.Tag is acc_RealDevice rd)
                {
                    e.Effect = AllowMove(rd, gr) ? DragDropEffects.Move : DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else if (targetNode?.Tag is acc_RealDevice)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Drops on empty or unlocked groups set the plain parent or group. Drops of devices on
        /// non-empty locked groups also record old_group and call LockedGroupLogic. Drops on a
        /// non-group target take a device out of groups.
        /// </summary>
        private void realDevicesTreeList_DragDrop(object sender, DragEventArgs e)
        {
            DXDragEventArgs e1 = realDevicesTreeList.GetDXDragEventArgs(e);

            var targetNode = e1.TargetNode;
            var node = e1.Node;

            e.Effect = DragDropEffects.None;

            if (targetNode != null && node != null)
            {
                if (targetNode.Tag is acc_groups)
                {
                    var newTargetGr = targetNode.Tag as acc_groups;
                    // Only a group that is both non-empty and locked goes to the locked branch; a
                    // locked group that is still empty takes plain moves.
                    if (newTargetGr.IsEmpty || !newTargetGr.IsLocked)
                    {
                        if (node.Tag is acc_groups) //Группу в группу
                        {
                            acc_groups groupForMove = node.Tag as acc_groups;
                            groupForMove.parent = newTargetGr;
                            groupForMove.Save();

                            // The group node is moved only if it is not already a direct child of
                            // the target. Its index is the number of group nodes already there,
                            // for example 2, so it comes right after the existing subgroups.
                            if (!targetNode.Nodes.Contains(node))
                            {
                                int order = targetNode.Nodes.Where(n => n.Tag is acc_groups).Count();
                                realDevicesTreeList.MoveNode(node, targetNode);
                                realDevicesTreeList.SetNodeIndex(node, order);
                            }
                        }
                        else if (node.Tag is acc_RealDevice) //Устройство в группу
                        {
                            var rdMoved = node.Tag as acc_RealDevice;
                            rdMoved.group = newTargetGr;
                            rdMoved.Save();
                            realDevicesTreeList.MoveNode(node, targetNode);
                        }
                    }
                    else
                    {
                        // Only devices go into a non-empty locked group; a dragged group gives
                        // null here and nothing changes.
                        var rdMoved = node.Tag as acc_RealDevice;

                        if(rdMoved != null)
                        {
                            // old_group keeps the previous group before the switch, and
                            // BeforeDragNode then blocks further drags of this device.
                            rdMoved.old_group = rdMoved.group;
                            rdMoved.group = newTargetGr;
                            rdMoved.Save();

                            LockedGroupLogic.MoveDeviceToGroup(rdMoved, newTargetGr);
                            realDevicesTreeList.MoveNode(node, targetNode);
                        }
                    }
                }
                else
                {
                    // Dropping a group on a non-group node does nothing; only devices are
                    // ungrouped and moved to root.
                    if (node.Tag is acc_RealDevice)
                    {
                        acc_RealDevice rdNode = node.Tag as acc_RealDevice;
                        rdNode.group = null;
                        rdNode.Save();
                        realDevicesTreeList.MoveNode(node, root);
                    }
                }
            }

            // Commit runs after every drop, including drops that changed nothing.
            dbContext.CommitChanges();
        }

        /// <summary>
        /// Ready-to-lock groups accept any device, empty groups only non-manageable ones, locked
        /// groups only manageable ones, and other groups only non-manageable ones. For example, a
        /// manageable device over an unlocked group with members gives false.
        /// </summary>
        private static bool AllowMove(acc_RealDevice dev, acc_groups gr)
        {
            if (gr.IsEmptyAndReadyToBeLocked)
            {
                return true;
            }
            else if(gr.IsEmpty)
            {
                return !dev.IsManageable;
            }
            else if (gr.IsLocked)
            {
                return dev.IsManageable;
            }
            else
            {
                return !dev.IsManageable;
            }
        }

        private void realDevicesTreeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu is TreeListNodeMenu)
            {
                var node = ((TreeListNodeMenu)e.Menu).Node;
                // Focusing the clicked node lets the menu handlers below read their target from
                // FocusedNode.
                realDevicesTreeList.FocusedNode = node;

                // Nodes whose Id is -100000 get no extra menu items.
                if (node.Id != -100000)
                {
                    if (node.Tag is acc_RealDevice rd)
                    {
                        if (rd.Level == 0)
                        {
                            // A device not in a move gets the "Переместить в..." submenu:
                            // manageable devices list locked targets, others list plain groups. A
                            // device in a move instead gets a cancel item tagged with the device.
                            if (!rd.IsMoving)
                            {
                                DXSubMenuItem moveMenu = new DXSubMenuItem("Переместить в...");
                                e.Menu.Items.Add(moveMenu);
                                if (!rd.IsManageable)
                                {
                                    CreateMovingToGroupContextMenuItems(false, moveMenu);
                                }
                                else
                                {
                                    CreateMovingToGroupContextMenuItems(true, moveMenu);
                                }
                            }
                            else
                            {
                                DXMenuItem cancelMove = new DXMenuItem("Отменить перемещение");
                                cancelMove.Tag = rd;
                                cancelMove.Click += cancelMoveItem_Click;
                                e.Menu.Items.Add(cancelMove);
                            }                       
                        }                      
                    }
                    else if (node.Tag is acc_groups gr)
                    {
                        // Only locked groups offer schedule assignment.
                        if (gr.IsLocked)
                        {
                            DXSubMenuItem moveMenu = new DXSubMenuItem("Назначить расписание...");
                            e.Menu.Items.Add(moveMenu);
                            CreateAssignSchedulesContextMenuItems(moveMenu);
                        }                       
                    }
                }
            }
        }

        private void cancelMoveItem_Click(object sender, EventArgs e)
        {
            DXMenuItem h = sender as DXMenuItem;
            if(h != null && h.Tag != null)
            {
                PowerExt.acc_RealDevice rd = h.Tag as acc_RealDevice;
                LockedGroupLogic.CancelMove(rd);
                // The node goes to the group node stored for rd.group as it stands after
                // CancelMove.
                realDevicesTreeList.MoveNode(realDevicesTreeList.FocusedNode, groupNodes[rd.group]);
            }
        }

        /// <summary>
        /// Non-manageable devices get the ungroup item first, then every top-level unlocked group
        /// with its subgroups nested. Manageable devices get a flat list of all groups that are
        /// locked or ready to be locked, at any level. The groups are queried again each time the
        /// menu opens.
        /// </summary>
        private void CreateMovingToGroupContextMenuItems(bool locked, DXSubMenuItem subMenu)
        {
            if(!locked)
            {
                var groups = dbContext.qit_acc_groups.Where(gr => gr.parent == null && !gr.IsLocked);
                AddGroupMenuItems(subMenu, null);
                foreach (var g in groups)
                {
                    AddGroupMenuItems(subMenu, g);
                }
            }
            else
            {
                var groups = dbContext.qit_acc_groups.Where(gr => gr.IsLocked || gr.IsEmptyAndReadyToBeLocked);

                foreach(var g in groups)
                {
                    DXMenuItem h = new DXMenuItem(g.Name);
                    h.Tag = g;
                    h.Click += moveToLockedGroupItem_Click;
                    subMenu.Items.Add(h);
                }
            }
           
        }

        private void CreateAssignSchedulesContextMenuItems(DXSubMenuItem subMenu)
        {
            // Every schedule in the context becomes one menu item tagged with its entity.
            XPCollection<schedules> xpSchedules = new XPCollection<schedules>(dbContext);
            foreach(var sch in xpSchedules)
            {
                DXMenuItem h = new DXMenuItem(sch.name);
                h.Tag = sch;
                h.Click += assignScheduleItem_Click;
                subMenu.Items.Add(h);
            }
        }

        private void assignScheduleItem_Click(object sender, EventArgs e)
        {
            // The group comes from the focused node, which PopupMenuShowing set to the clicked
            // group.
            var gr = realDevicesTreeList.FocusedNode.Tag as acc_groups;
            DXMenuItem h = sender as DXMenuItem;

            if(gr != null && h != null && h.Tag != null)
            {
                schedules sch = h.Tag as schedules;
                LockedGroupLogic.AssignScheduleToGroup(gr, sch);
                dbContext.CommitChanges();
            }
        }

        /// <summary>
        /// Recursive: a group with subgroups becomes a submenu, itself clickable, that holds its
        /// children; a group without them becomes a plain item; null becomes the ungroup item with
        /// a null tag. For example, A containing B containing C gives submenu A, inside it submenu
        /// B, inside that item C.
        /// </summary>
        private void AddGroupMenuItems(DXSubMenuItem subMenu, acc_groups group)
        {
            if(group != null && group.acc_groupsCollection.Any())
            {
                DXSubMenuItem g = new DXSubMenuItem(group.Name);
                g.Tag = group;
                g.Click += moveToSimpleGroup_Click;
                subMenu.Items.Add(g);
                foreach (acc_groups child in group.acc_groupsCollection)
                {
                    AddGroupMenuItems(g, child);
                }
            }
            else
            {
                if (group == null)
                {
                    DXMenuItem g = new DXMenuItem("Вывести из групп");
                    g.Tag = null;
                    g.Click += moveToSimpleGroup_Click;
                    subMenu.Items.Add(g);
                }
                else
                {
                    DXMenuItem g = new DXMenuItem(group.Name);
                    g.Tag = group;
                    g.Click += moveToSimpleGroup_Click;
                    subMenu.Items.Add(g);
                }
            }
        }

        /// <summary>
        /// Applies to every selected node, not just the focused one; non-device nodes are skipped.
        /// A null tag means ungroup and sends the node to root. Each device is committed right
        /// after its move.
        /// </summary>
        private void moveToSimpleGroup_Click(object sender, EventArgs e)
        {
            DXMenuItem h = sender as DXMenuItem;

            for (int i = 0; i < realDevicesTreeList.Selection.Count; i++)
            {
                var node = realDevicesTreeList.Selection[i];
                acc_RealDevice rd = node.Tag as acc_RealDevice;
                if (rd != null && h != null)
                {
                    if(h.Tag is acc_groups)
                    {
                        var group = h.Tag as acc_groups;
                        rd.group = group;
                        rd.Save();
                        realDevicesTreeList.MoveNode(node, groupNodes[group]);
                    }
                    else
                    {
                        rd.group = null;
                        rd.Save();
                        realDevicesTreeList.MoveNode(node, root);
                    }

                    dbContext.CommitChanges();
                }
            }
        }

        private void moveToLockedGroupItem_Click(object sender, EventArgs e)
        {
            // Only the focused node is moved here; the multi-selection is not used.
            var node = realDevicesTreeList.FocusedNode;

            acc_RealDevice rd = node.Tag as acc_RealDevice;

            DXMenuItem h = sender as DXMenuItem;
            if (rd != null && h != null && h.Tag is acc_groups)
            {
                var group = h.Tag as acc_groups;
                // Same order as a locked-group drop: remember the old group, assign the new one,
                // save, then hand the move to LockedGroupLogic.
                rd.old_group = rd.group;
                rd.group = group;
                rd.Save();

                LockedGroupLogic.MoveDeviceToGroup(rd, group);
                realDevicesTreeList.MoveNode(node, groupNodes[group]);
                dbContext.CommitChanges();
            }
        }

        /// <summary>
        /// This handler and the four below open modal dictionary editors on the shared context.
        /// </summary>
        private void modificationsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditModificationsDictionary modificationsDictionary = new EditModificationsDictionary(dbContext);
            modificationsDictionary.ShowDialog();
        }

        private void addressDecriptionDefinitionsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddressDescriptionDefinitionsForm addressDescriptionDefinitionsForm = new AddressDescriptionDefinitionsForm(dbContext);
            addressDescriptionDefinitionsForm.ShowDialog();
        }

        private void addressDescriptionValuesBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddressDescriptionValuesForm addressDescriptionValuesForm = new AddressDescriptionValuesForm(dbContext);
            addressDescriptionValuesForm.ShowDialog();
        }

        private void modificationDescriptionDefinitionsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ModificationDescriptionDefinitionsForm modificationDescriptionDefinitionsForm = new ModificationDescriptionDefinitionsForm(dbContext);
            modificationDescriptionDefinitionsForm.ShowDialog();
        }

        private void modificationDescriptionValuesBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ModificationDescriptionValuesForm form = new ModificationDescriptionValuesForm(dbContext);
            form.ShowDialog();
        }

        private void bRunAction_Click(object sender, EventArgs e)
        {
            var f = new FProgressAction(dbContext.Storage);
            // CurrentRealDevRoot must be set, since its OriginalDev is read below whether or not
            // an action is selected.
            f.DeviceNode = realDevicesTreeList.FindNode(node => node.Tag is PowerExt.acc_RealDevice realDev && realDev.Id_RealDevice == CurrentRealDevRoot.Id_RealDevice);
            f.OnDone += f_OnDone;

            var device = CurrentRealDevRoot.OriginalDev;
            // The device is reloaded from storage before the action runs, so the action sees
            // current data.
            dbContext.Reload(device);
            // With no action selected, the method returns before the progress form is shown.
            if (devOpsListView.SelectedItems.Count == 0) return;
            // Only the first selected item is used, and its Tag must implement IDeviceAction.
            PowerCommon.IDeviceAction action = devOpsListView.SelectedItems[0].Tag as PowerCommon.IDeviceAction;
            if (device != null && action != null)
            {
                // The settings come from the AxSettings in Panel2; without one they are empty.
                // The form is shown before Run so progress is visible.
                f.AddActionInfo(device.DEVICE_ID, action.ID, (splitContainerControl4.Panel2.Controls.OfType<AxSettings>().FirstOrDefault()?.Settings??""));
                f.Show();
                f.Run();
            }
        }
    }

}
