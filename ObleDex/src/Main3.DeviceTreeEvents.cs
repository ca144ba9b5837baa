/*
 * Builds and drives the real-device tree on the Main3 form and the detail tabs that follow its
 * focus. Adapter and parameter nodes under a device are created only when a node is first
 * expanded. Missing adapter and parameter link records are created and saved on the device's
 * session and committed once per fill. When focus moves, edits in the device editors are written
 * back to CurrentRealDev and submitted. The tabs are then switched for the new node: a locked
 * group, a device, or an adapter's parameter list. Helpers walk up from any node to its device or
 * adapter node, style and filter cells, and set button states by device level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PowerCommon;
using PowerExt;
using ObleDex;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using System.Resources;

namespace ObleDex
{
    public partial class Main3 : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Fills rdDataNode with child nodes according to its tag. A string tag marks a device's
        /// data node, whose parent node carries the acc_RealDevice, and gets one adapter node per
        /// adapter. An acc_ref_adapters tag marks an adapter node and gets one node per adapter
        /// parameter. Nothing here checks for existing children, so callers invoke it only on empty
        /// nodes; a second call would append duplicates.
        /// </summary>
        void InitAdaptersAndParams(TreeListNode rdDataNode)
        {

            if (rdDataNode.Tag is string)
            {
                // The device comes from the parent node's tag, so this branch relies on the data
                // node sitting directly under its device node.
                acc_RealDevice rd = (rdDataNode.ParentNode.Tag as acc_RealDevice);
                // Stays null when the device has no child devices; the duplicate check further
                // down treats null as "no adapters listed yet".
                List<adapters> rdAdapters = null;
                if (rd.acc_RealDeviceCollection.Any())
                {
                    #region remote devices
                    if (!string.IsNullOrEmpty(rd.DeviceType?.Type_Guid)
                         && StorageNetExt.isRegistrar(new Guid(rd.DeviceType.Type_Guid)))
                    {
                    }
                    #endregion
                    //1 - real device has remote
                    rdAdapters = rd.acc_RealDeviceCollection.SelectMany(e => e.acc_ref_adapterss).Where(e => e.real_device.DeviceType?.acc_deviceTypeAdapterss.Any(dta => dta.adapter_id == e.logical_id) == true).Select(e => e.adapter).Distinct().ToList();
                    // rdAdapters holds the distinct adapters reached through the child devices'
                    // adapter links. It keeps only links whose logical_id matches an adapter id
                    // declared for that child's device type. For example, two children that both
                    // link adapter A yield a single node for A.
                    foreach (var item in rdAdapters)
                    {
                        // The node is tagged with the adapter's first link that belongs to one of
                        // this device's child devices.
                        var treeNode = realDevicesTreeList.AppendNode(new object[] { item.ADAPTER_NAME }, rdDataNode, item.acc_ref_adapterss.First(e => rd.acc_RealDeviceCollection.Any(c => c == e.real_device)));
                        // Adapter nodes in this method all use state image 14.
                        treeNode.StateImageIndex = 14;
                        treeNode.Visible = true;
                        // Forces an expand button before any parameters exist, so that
                        // BeforeExpand can call back into this method to load them.
                        treeNode.HasChildren = true;
                    }
                }

                // A device without OriginalDev lists its own adapter links as stored. With
                // OriginalDev, the adapter list comes from that device, and any link this device
                // lacks is created.
                if (rd.OriginalDev == null)
                {
                    foreach (var refAdap in rd.acc_ref_adapterss)
                    {
                        var treeNode = realDevicesTreeList.AppendNode(new object[] { refAdap.adapter.ADAPTER_NAME }, rdDataNode, refAdap);
                        treeNode.StateImageIndex = 14;
                        treeNode.Visible = true;
                        treeNode.HasChildren = true;
                    }
                }
                else
                {
                    // Set when any link is created, so the session is committed once after the
                    // loop rather than per adapter, and not at all if nothing was added.
                    bool pendSaving = false;
                    foreach (var adap in rd.OriginalDev.adapters)
                    {
                        // Only the first link that belongs to this device is used; any further
                        // ones are ignored.
                        var curRefAdap = adap.acc_ref_adapterss.Where(e => e.real_device == rd).FirstOrDefault();
                        if (curRefAdap == null)
                        {
                            // The new link copies the adapter's logical id, narrowed to int, and
                            // its name. It is created on the device's own session so the commit
                            // below includes it.
                            curRefAdap = new acc_ref_adapters(rd.Session) { real_device = rd, logical_id = (int)adap.ADAPTER_LOGICAL_ID, adapter = adap, Name = adap.ADAPTER_NAME };
                            pendSaving = true;
                            curRefAdap.Save();
                        }
                        //not already added
                        if (rdAdapters == null || !rdAdapters.Any(e => e.ID_ADAPTER == adap.ID_ADAPTER))
                        {
                            var treeNode = realDevicesTreeList.AppendNode(new object[] { adap.ADAPTER_NAME }, rdDataNode, curRefAdap);
                            treeNode.StateImageIndex = 14;
                            treeNode.Visible = true;
                            treeNode.HasChildren = true;
                        }
                    }
                    // The commit goes through the device's session cast to dbPowerExtDataContext,
                    // not through the form's dbContext.
                    if (pendSaving)
                        (rd.Session as dbPowerExtDataContext).CommitChanges();
                }

            }
            else if (rdDataNode.Tag is acc_ref_adapters)
            {
                // The adapter node's tag is the device-adapter link, and its real_device gives the
                // session and the owner used for matching parameter links.
                acc_ref_adapters refAdap = (rdDataNode.Tag as acc_ref_adapters);
                var rd = refAdap.real_device;

                bool pendSaving = false;
                foreach (var par in refAdap.adapter.adapter_parameters)
                {
                    // The existing parameter link is matched by owning device through its
                    // ref_adapters link, not by identity with refAdap.
                    var curRefPar = par.acc_ref_parameters.Where(e => e.ref_adapters.real_device == rd).FirstOrDefault();
                    if (curRefPar == null)
                    {
                        // A missing parameter link is attached to this adapter link and copies the
                        // parameter's LOGICAL_ID, narrowed to int.
                        curRefPar = new acc_ref_parameter(rd.Session) { adapter_parameters = par, ref_adapters = refAdap, logical_id = (int)par.LOGICAL_ID };
                        pendSaving = true;
                        curRefPar.Save();
                    }
                    if (curRefPar.adapter_parameters != null)
                    {
                        // The third column shows the ParameterType name of PARAM_TYPE, then the
                        // coefficient rounded to three places. For example, MUL_KOEFF 2.71828
                        // gives "<type> mul_k:2.718".
                        var paramName = ((ParameterType)curRefPar.adapter_parameters.PARAM_TYPE).ToString() + " ";
                        paramName += string.Format("mul_k:{0}", Math.Round(curRefPar.adapter_parameters.MUL_KOEFF, 3));
                        var treeNode = realDevicesTreeList.AppendNode(new object[] { curRefPar.adapter_parameters.PARAMETER_NAME, "", paramName ?? "" }, rdDataNode, curRefPar);
                        // Image 19 marks a parameter used in a child and 20 one that is not;
                        // UpdateParamsStatus applies the same mapping when refreshing.
                        treeNode.StateImageIndex = curRefPar.used_in_child ? 19 : 20;
                        treeNode.Visible = true;
                    }
                }
                if (pendSaving)
                {
                    (rd.Session as dbPowerExtDataContext).CommitChanges();
                }

            }

        }

        /// <summary>
        /// Loads children lazily, only for the device data node ("dataRootNode") and for adapter
        /// nodes. The empty-children check keeps a re-expand from appending the same nodes again.
        /// </summary>
        private void realDevTreeList_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            if (e.Node.Tag is string && (string)e.Node.Tag == "dataRootNode")
            {
                if (!(e.Node.Nodes.Any()))
                {
                    InitAdaptersAndParams(e.Node);
                }
            }
            else if (e.Node.Tag is acc_ref_adapters)
            {
                if (!(e.Node.Nodes.Any()))
                {
                    InitAdaptersAndParams(e.Node);
                }
            }
        }

        /// <summary>
        /// Runs in two phases: first it saves pending edits of CurrentRealDev, then it configures
        /// the tabs for the newly focused node. Focusing a group skips the save phase entirely.
        /// </summary>
        private void realDevTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            textDeviceData.Text = textRealData.Text = "";
            // A locked group shows only the group tab, filled by SetLockedGroupSettings. An
            // unlocked group hides every detail tab.
            if (e.Node != null && e.Node.Tag is acc_groups)
            {
                var gr = (acc_groups)e.Node.Tag;
                if (gr.IsLocked)
                {
                    tabGroup.PageVisible = true;
                    tabInfo.PageVisible = tabMain.PageVisible = tabAction.PageVisible = tabData.PageVisible = false;
                    SetLockedGroupSettings(gr);
                }
                else
                {
                    tabGroup.PageVisible = false;
                    tabInfo.PageVisible = tabMain.PageVisible = tabAction.PageVisible = tabData.PageVisible = false;

                }
            }
            else
            {
                // Saving happens only when the previous node had a tag and CurrentRealDev is still
                // live. If the old node was a device that has been deleted, its edits are not
                // written.
                if (e.OldNode != null && e.OldNode.Tag != null)
                {
                    bool realDevRemoved = false;
                    if (e.OldNode.Tag is acc_RealDevice)
                    {
                        var oldDev = e.OldNode.Tag as acc_RealDevice;
                        try
                        {
                            // Reading IsDeleted on a removed object may throw, and any exception
                            // here is taken to mean the device is gone.
                            realDevRemoved = oldDev.IsDeleted;
                        }
                        catch
                        {
                            realDevRemoved = true;
                        }
                    }
                    if (CurrentRealDev != null && !realDevRemoved && !CurrentRealDev.IsDeleted)
                    {
                        #region Event old node
                        var acr = CurrentRealDev;
                        // Values are copied back only when at least one editor differs from the
                        // stored field: name, address, serial, code, dates, period or producer.
                        if (acr.Name != realDeviceNameTextEdit.Text || acr.Post_Address != (realDeviceAddressTreeListLookUpEdit.EditValue as acc_PostAdress)
                             || acr.SERIAL_NUM != realDeviceSerialNumberTextEdit.Text || acr.code != realDeviceCodeTextEdit.Text
                            || acr.PRODUCT_DATE != (DateTime?)produceDateEdit.EditValue || acr.CHECK_DATE != (DateTime?)checkDateEdit.EditValue
                            || acr.CHECK_PERIOD != (Int16?)checkPeriodSpinEdit.Value
                            || acr.PRODUCER != (tlProducer.EditValue as customers))
                        {
                            acr.Name = realDeviceNameTextEdit.Text;
                            acr.Post_Address = realDeviceAddressTreeListLookUpEdit.EditValue as acc_PostAdress;
                            acr.PRODUCER = tlProducer.EditValue as customers;
                            // Code and serial are written together through SetCodeSerial instead
                            // of by direct assignment.
                            acr.SetCodeSerial(realDeviceCodeTextEdit.Text, realDeviceSerialNumberTextEdit.Text);

                            // The old node may be a group or a node under the device, so its own node is found.
                            var devNode = realDevicesTreeList.FindNode(n => (n.Tag as acc_RealDevice)?.Id_RealDevice == acr.Id_RealDevice);
                            // The device row is looked up by Id_RealDevice because the old node
                            // may be one of its adapter or parameter nodes. The tree columns are
                            // then refreshed from the saved values, with nulls shown as empty
                            // text.
                            devNode?.SetValue(colSerial, acr.SERIAL_NUM ?? "");
                            devNode?.SetValue(this.realDevCodeColumn, acr.code ?? "");
                            devNode?.SetValue(colAddress, acr.Post_Address?.FullStringAddress ?? "");
                            devNode?.SetValue(realDevNameColumn, acr.Name ?? "");
                            acr.PRODUCT_DATE = (DateTime?)produceDateEdit.EditValue;
                            acr.CHECK_DATE = (DateTime?)checkDateEdit.EditValue;
                            acr.CHECK_PERIOD = (Int16?)checkPeriodSpinEdit.Value;
                        }

                        // Submitted on every device-to-device focus change, whether or not any
                        // field was copied above.
                        dbContext.SubmitChanges();
                        e.OldNode.Visible = true;
                        #endregion
                    }
                }

                // Both lookups start from the new node: one walks up to the owning device node,
                // the other to an adapter node, or to a child-device node.
                var curRealDevNode = GetRealDevNodeByCurrentNode(e.Node);
                var curRefAdapNode = GetRealAdapNodeByCurrentNode(e.Node);
                acc_RealDevice rd = curRealDevNode?.Tag as acc_RealDevice;

                ///Show params
                if (curRefAdapNode != null&&rd?.Parent==null)
                {
                    // The parameter tab appears only for adapter or parameter nodes of a device
                    // with no Parent. The tab's Tag keeps the adapter node it was filled from.
                    tabParameters.PageVisible = true;
                    tabParameters.Tag = curRefAdapNode;
                    xtraTabControl1.SelectedTabPage = tabParameters;
                    adapters adap = (curRefAdapNode.Tag as acc_ref_adapters)?.adapter;
                    dgvParameters.Rows.Clear();
                    if (adap != null)
                        foreach (var par in adap.adapter_parameters)
                        {
                            // Each grid row shows name, type and coefficient rounded to three
                            // places, and its Tag holds the adapter_parameters record itself.
                            var rowID = dgvParameters.Rows.Add(par.PARAMETER_NAME, (ParameterType)par.PARAM_TYPE, Math.Round(par.MUL_KOEFF, 3));
                            dgvParameters.Rows[rowID].Tag = par;
                        }
                }
                else
                    tabParameters.PageVisible = false;

                if (curRealDevNode != null)
                {
                    // Records whether the info tab was already visible, so the tab page is
                    // switched only when arriving from a non-device node. Moving between devices
                    // keeps the tab the user had open.
                    var curRealDevInfo = tabInfo.PageVisible;
                    tabGroup.PageVisible = false;
                    tabInfo.PageVisible = tabMain.PageVisible = tabAction.PageVisible = true;

                    if (!curRealDevInfo)
                        xtraTabControl1.SelectedTabPage = tabInfo;
                    rd = curRealDevNode.Tag as acc_RealDevice;
                    if (rd != null)
                    {
                        CurrentRealDev = rd;

                        // When the settings cannot be loaded fully, the device node gets state
                        // image 22.
                        if (!SetRealDeviceSettings(rd))
                        {
                            curRealDevNode.StateImageIndex = 22;
                        }
                    }
                    else
                    {
                        CurrentRealDev = null;
                        tabMain.Controls.Clear();
                        devOpsListView.Items.Clear();
                        splitContainerControl4.Panel2.Controls.Clear();
                        tabGroup.PageVisible = false;
                        tabInfo.PageVisible = tabMain.PageVisible = tabAction.PageVisible = false;
                    }
                }
                else
                {
                    // With no device under focus, the panels filled from the previous device are
                    // cleared and the device tabs hidden, so no stale controls remain.
                    CurrentRealDev = null;
                    tabMain.Controls.Clear();
                    devOpsListView.Items.Clear();
                    splitContainerControl4.Panel2.Controls.Clear();
                    tabGroup.PageVisible = false;
                    tabInfo.PageVisible = tabMain.PageVisible = tabAction.PageVisible = false;
                }
            }
        }

        /// <summary>
        /// Returns the adapter node for an adapter node itself, or the parent of a parameter node.
        /// A device node that has a Parent, a child device, is returned as its own adapter-level
        /// node. Groups, top-level devices and root string nodes give null.
        /// </summary>
        private TreeListNode GetRealAdapNodeByCurrentNode(TreeListNode node)
        {
            if (node == null || node.Tag is acc_groups)
                return null;
            else if (node.Tag is acc_RealDevice && (node.Tag as acc_RealDevice)?.Parent != null)
                return node;
            else if (node.Tag is acc_ref_adapters)
            {
                return node;
            }
            else if (node.Tag is acc_ref_parameter)
            {
                var refAdapNode = node.ParentNode;
                if (refAdapNode != null)
                {
                    return refAdapNode;
                }
            }
            return null;
        }
        /// <summary>
        /// Walks up a fixed number of levels, assuming the layout device &gt; data node &gt;
        /// adapter &gt; parameter. An adapter node goes up two levels and a parameter node three;
        /// the result counts only if that ancestor is tagged acc_RealDevice.
        /// </summary>
        private TreeListNode GetRealDevNodeByCurrentNode(TreeListNode node)
        {
            if (node == null || node.Tag is acc_groups)
                return null;
            else if (node.Tag is acc_RealDevice)
            {
                return node;
            }
            else if (node.Tag is acc_ref_adapters)
            {
                var adapParen = node.ParentNode;
                if (adapParen != null)
                {
                    var devParen = adapParen.ParentNode;
                    if (devParen != null && devParen.Tag is acc_RealDevice)
                    {
                        return devParen;
                    }
                }
            }
            else if (node.Tag is acc_ref_parameter)
            {
                var paramRoot = node.ParentNode;
                if (paramRoot != null)
                {
                    var adapParen = paramRoot.ParentNode;
                    if (adapParen != null)
                    {
                        var devParen = adapParen.ParentNode;
                        if (devParen != null && devParen.Tag is acc_RealDevice)
                        {
                            return devParen;
                        }
                    }
                }
            }
            else
            {
                // The "dataRootNode" and "childrenRootNode" nodes sit directly under their device.
                if ((string)node.Tag == "dataRootNode" || (string)node.Tag == "childrenRootNode")
                {
                    var devParen = node.ParentNode;
                    if (devParen != null && devParen.Tag is acc_RealDevice)
                    {
                        return devParen;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Loads the device into the detail editors and the related panels. It returns false when
        /// the property or operation panels fail to load, or when the device has no full copy and
        /// no Parent. A child device without a full copy still returns true.
        /// </summary>
        bool SetRealDeviceSettings(acc_RealDevice rd)
        {
            realDeviceTypeTextEdit.Text = rd.DeviceType == null ? "" : rd.DeviceType.TYPE_NAME;

            realDeviceNameTextEdit.Text = rd.Name;
            realDeviceAddressTreeListLookUpEdit.EditValue = rd.Post_Address;
            tlProducer.EditValue = rd.PRODUCER;
            treeAddresses.ClearColumnsFilter();
            realDeviceSerialNumberTextEdit.Text = rd.SERIAL_NUM;
            realDeviceCodeTextEdit.Text = rd.code;
            produceDateEdit.EditValue = rd.PRODUCT_DATE;
            checkDateEdit.EditValue = rd.CHECK_DATE;
            checkPeriodSpinEdit.EditValue = rd.CHECK_PERIOD;

            bool result = true;
            // The ActiveX settings and the operation list are shown only for devices that also
            // have a full copy in the devices table.
            if (rd.HasFullCopyInDevicesTable())
            {
                try
                {
                    ShowDeviceAxSettings(rd);
                    ShowOperations(rd);
                }
                catch (Exception ex)
                {
                    // On failure the partly filled panels are cleared, a warning is shown, the
                    // exception goes to Feedback, and the result becomes false.
                    tabMain.Controls.Clear();
                    devOpsListView.Items.Clear();
                    splitContainerControl4.Panel2.Controls.Clear();
                    result = false;
                    MessageBox.Show("Ошибка при получении информации о свойствах и операциях устройства", "Ошибка!",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Feedback(ex);
                }
            }
            else
            {
                tabMain.Controls.Clear();
                devOpsListView.Items.Clear();
                splitContainerControl4.Panel2.Controls.Clear();
                // Without a full copy, the result is true only for a child device.
                result = rd.Parent != null;
            }



            // The resources control is created on first use; after that only its filter is moved
            // to the current device.
            if (accResControl == null)
            {
                accResControl = CreateAccResourcesControl(true);
            }
            else
            {
                accResControl.SetFilter(rd);
            }

            // Value records for user fields are created only when the device type has a device
            // class. The grid is filtered to this device's Id_RealDevice in either case.
            if (rd.DeviceType?.device_class_id != null)
            {
                DevicesUserFieldValuesFormWithAddition.CreateValueRecordsForSelectedRealDev(rd, dbContext);
                deviceUserFieldsXtraGrid.ReloadAll();
            }
            deviceUserFieldsXtraGrid.Filter = new DevExpress.Data.Filtering.BinaryOperator("REALDEVICE_ID.Id_RealDevice", rd.Id_RealDevice);
            deviceUserFieldsXtraGrid.Refresh();


            // Button state follows CurrentRealDevLevel, which is read there and not set here.
            SetButtonsAvailability();
            return result;
        }

        public event EventHandler<AdapterSelectArg> RealDevSelect;

        /// <summary>
        /// Fills the group tab for a locked group. The device grid is reloaded, then filtered to
        /// members whose group.id matches, and only the group's first schedule is shown.
        /// </summary>
        private void SetLockedGroupSettings(acc_groups gr)
        {
            realDevsXpCollection.Reload();
            realDevsGridView.RefreshData();
            realDevsXpCollection.Filter = new DevExpress.Data.Filtering.BinaryOperator("group.id", gr.id);

            groupNameTextEdit.Text = gr.Name;
            groupdevaddrTextEdit.Text = gr.devaddr;


            if (gr.schedulesCollection.Any())
            {
                // Only the first schedule is shown. The inner else also covers a collection whose
                // first element is null.
                CurrentLockedGroupSchedule = gr.schedulesCollection.FirstOrDefault();
                if (CurrentLockedGroupSchedule != null)
                {
                    currentScheduleTextBox.Text = CurrentLockedGroupSchedule.name;
                    currSchedCRCTextEdit.Text = CurrentLockedGroupSchedule.crc.ToString();
                }
                else
                {
                    currentScheduleTextBox.Text = "";
                    currSchedCRCTextEdit.Text = "";
                }
            }
            else
            {
                CurrentLockedGroupSchedule = null;
                currentScheduleTextBox.Text = "";
                currSchedCRCTextEdit.Text = "";
            }


        }

        private void realDevicesTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
        }

        /// <summary>
        /// Re-filters the device tree from the active auto-filter editor's value, where a null
        /// value becomes an empty string. BeginUpdate/EndUpdate make the tree redraw once after
        /// every node is visited.
        /// </summary>
        private void realDevicesTreeList_ColumnFilterChanged(object sender, EventArgs e)
        {
            var currTreeList = sender as TreeList;
            if (currTreeList.ActiveEditor != null)
            {
                var filterOperation = new TreeRealDeviceFilterNodeOperation(Convert.ToString((sender as TreeList).ActiveEditor.EditValue));
                currTreeList.BeginUpdate();
                currTreeList.NodesIterator.DoOperation(filterOperation);
                currTreeList.EndUpdate();
            }
        }

        /// <summary>
        /// Parameter nodes used in a child get a WhiteSmoke background. Manageable devices in a
        /// group are coloured by state, checked in order: moving is blue, a CRC error is red,
        /// otherwise green.
        /// </summary>
        private void realDevicesTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag is acc_ref_parameter)
                {
                    var par = e.Node.Tag as acc_ref_parameter;
                    if (par.used_in_child)
                    {
                        e.Appearance.BackColor = Color.WhiteSmoke;
                    }
                }
                if (e.Node.Tag is acc_RealDevice)
                {
                    var dev = e.Node.Tag as acc_RealDevice;
                    if (dev.group != null && dev.IsManageable)
                    {
                        if (dev.IsMoving)
                        {
                            e.Appearance.ForeColor = Color.Blue;
                        }
                        else if (dev.HasCRCError)
                        {
                            e.Appearance.ForeColor = Color.Red;
                        }
                        else
                        {
                            e.Appearance.ForeColor = Color.Green;
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Finds the device's tree node by reference equality with realDevRootNode. If the data
        /// node has not been loaded yet it is filled now; otherwise the parameter images are
        /// refreshed in place.
        /// </summary>
        private void UpdateParamsStatus(acc_RealDevice realDevRootNode)
        {
            TreeListNode resultNode = realDevicesTreeList.FindNode(delegate (TreeListNode node)
            {
                if (node.Tag is acc_RealDevice && realDevRootNode == (node.Tag as acc_RealDevice))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });
            if (resultNode != null)
            {
                var rootNode = resultNode.FirstNode;
                // Only the device's first child is checked, so the data node is expected to come
                // before the child-devices node.
                if (rootNode != null &&(string)rootNode.Tag == "dataRootNode")
                {
                    if (!(rootNode.Nodes.Any()))
                    {
                        InitAdaptersAndParams(rootNode);
                    }
                    else
                    {
                        // Visits exactly two levels, adapter nodes and then their parameter nodes,
                        // setting image 19 or 20 by used_in_child as in InitAdaptersAndParams.
                        foreach (TreeListNode refAdapNode in rootNode.Nodes)
                        {
                            foreach (TreeListNode refParNode in refAdapNode.Nodes)
                            {
                                var paramRef = refParNode.Tag as acc_ref_parameter;
                                if (refParNode.Tag != null)
                                {
                                    refParNode.StateImageIndex = paramRef.used_in_child ? 19 : 20;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same filtering pattern as the device tree, but without BeginUpdate. It expands every
        /// node afterwards so matches inside collapsed branches become visible.
        /// </summary>
        private void treeAddresses_ColumnFilterChanged(object sender, EventArgs e)
        {
            var currTreeList = sender as TreeList;
            if (currTreeList.ActiveEditor != null)
            {

                var filterOperation = new TreeAddressFilterNodeOperation(Convert.ToString((sender as TreeList).ActiveEditor.EditValue));
                currTreeList.NodesIterator.DoOperation(filterOperation);
                currTreeList.ExpandAll();
            }
        }

        /// <summary>
        /// Address nodes carry a List&lt;DrawCellStore&gt; in their Tag. The first entry for the
        /// drawn column gives the start index where the filter text is highlighted in gold.
        /// e.Handled is set only when this custom drawing ran; otherwise default drawing applies.
        /// </summary>
        private void treeAddresses_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            System.Collections.Generic.List<DrawCellStore> hl = e.Node.Tag == null ? null : e.Node.Tag as System.Collections.Generic.List<DrawCellStore>;
            if (hl == null || hl.Count == 0) return;
            DevExpress.XtraEditors.ViewInfo.TextEditViewInfo ti = e.EditViewInfo as DevExpress.XtraEditors.ViewInfo.TextEditViewInfo;
            if (ti == null) return;
            int lastIndex = -1;
            foreach (DrawCellStore hs in hl)
                if (hs.Column == e.Column)
                {
                    lastIndex = hs.Index;
                    break;
                }

            if (lastIndex == -1) return;
            if (this.addressNameTreeListColumn.FilterInfo.AutoFilterRowValue != null)
                DevExpress.Utils.Paint.XPaint.Graphics.DrawMultiColorString(e.Cache, ti.MaskBoxRect,
                    e.CellText, this.addressNameTreeListColumn.FilterInfo.AutoFilterRowValue. ToString(),
                    e.Appearance, e.Appearance.ForeColor, Color.Gold, false, lastIndex);
            else
                return;
            e.Handled = true;
        }

        private void treeAddresses_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // For the node with Id -100000, the level-type cell is blanked and given no editor.
            if (e.Node.Id == -100000 && e.Column == levelTypeTreeListColumn)
            {
                e.Node[e.Column] = "";
                e.RepositoryItem = null;
            }
        }

        /// <summary>
        /// Shows an empty level type for the same Id -100000 node, matching the editor handler
        /// above.
        /// </summary>
        private void treeAddresses_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Node != null)
            {
                if (e.Node.Id == -100000 && e.Column == levelTypeTreeListColumn)
                {
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// Level 2 disables adding children and pushing values to children. Templates stay enabled
        /// only below level 2, and taking the address from the parent is off at level 0.
        /// </summary>
        void SetButtonsAvailability()
        {
            addChildDeviceButton.Enabled = CurrentRealDevLevel != 2;
            saveTemplateButton.Enabled = applyTemplateButton.Enabled = CurrentRealDevLevel < 2;
            setAddressToChildrenButton.Enabled = CurrentRealDevLevel != 2;
            getAddressFromParentButton.Enabled = CurrentRealDevLevel != 0;
            setProduceDateToChildrenButton.Enabled = setCheckDateToChildrenButton.Enabled = CurrentRealDevLevel != 2;
        }

        /// <summary>
        /// Replaces the main tab content with the ActiveX configuration control of the device's
        /// OriginalDev. A COM instance is created from DEVICE_CLSID and its ConfigActiveX is read.
        /// Existing AxSettings controls get GetOcx called before the tab is cleared. Any exception
        /// is passed to Feedback and leaves the tab empty.
        /// </summary>
        void ShowDeviceAxSettings(acc_RealDevice realDev)
        {

            if (realDev.HasFullCopyInDevicesTable())
            {
                var devInDriver = realDev.OriginalDev;
                IDeviceObject devobj = null;
                // The data view is refreshed only while the data tab is visible.
                if (tabData.PageVisible)
                    ShowData(realDev, devInDriver);
                try
                {
                    devobj = StorageNetExt.CreateInstance(Type.GetTypeFromCLSID(new Guid(devInDriver.DEVICE_CLSID)), true) as IDeviceObject;
                    string configActiveX = devobj.ConfigActiveX;
                    if (tabMain.Controls.Count > 0)
                    {
                        foreach (var item in tabMain.Controls)
                        {

                            if (item is AxSettings)
                                ((AxSettings)item).GetOcx();
                        }

                        tabMain.Controls.Clear();
                    }
                    if (configActiveX != null)
                    {
                        // Storage is refreshed before the lookup by DEVICE_ID, so the control is
                        // bound to current data.
                        _tdb.DBStorage.Refresh();
                        var currDev2 = _tdb.DBStorage.Devices.ByID(devInDriver.DEVICE_ID);

                        var axsettings = new AxSettings(configActiveX, (IPowerDataObject)currDev2)
                        {
                            Dock = DockStyle.Fill
                        };
                        tabMain.Controls.Add(axsettings);
                    }
                }
                catch (Exception exc)
                {
                    Feedback(exc);
                    tabMain.Controls.Clear();
                }
            }
            else
            {
                tabMain.Controls.Clear();
            }
        }

    }
}
