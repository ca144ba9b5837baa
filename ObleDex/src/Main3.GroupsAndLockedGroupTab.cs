/*
 * Handles the main form's commands for groups, device actions, locked-group schedules, device
 * addresses and tool windows. Group buttons create and delete acc_groups objects. They keep the
 * realDevicesTreeList nodes and the groupNodes map in step with those objects. Schedule buttons
 * pass the current locked-group schedule, its group or the focused grid row to LockedGroupLogic,
 * then reload realDevsXpCollection, refresh realDevsGridView and commit dbContext. Address edits
 * move or detach the points, resources and linked devices that hang off the old address. Tool
 * windows held in fields are created once, and their close handlers clear the field so a later
 * click makes a new window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PowerExt;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.XtraTreeList.Nodes;
using System.Xml.Linq;
using DevExpress.XtraGrid.Views.Grid;
using TagsBindingForms;


namespace ObleDex
{
    public partial class Main3 : XtraForm
    {

        /// <summary>
        /// Reloads the device and rebuilds its data subtree after an action finishes. Nothing
        /// happens for an event without a device node or for a device with no data node.
        /// </summary>
        private void f_OnDone(object sender, ActionArgs e) {
            if (e.DeviceNode == null) return;
            acc_RealDevice row;
            row = e.DeviceNode.Tag as acc_RealDevice;
            // The device row is reloaded before the data node is looked up, so it is refreshed
            // even when no subtree is rebuilt.
            dbContext.Reload(row, true);
            // The data subtree is the child whose Tag is the string "dataRootNode"; the as-cast
            // makes any other kind of tag compare as null.
            var currentNode = e.DeviceNode.Nodes.FirstOrDefault(nn => nn.Tag as string == "dataRootNode");
            if (currentNode == null) return;
            // The steps run in order: clear the old child nodes, assign the row from OriginalDev,
            // reload that device, let InitRefDevice add and commit any missing reference adapters
            // and parameters, and only then refill the node with InitAdaptersAndParams.
            currentNode.Nodes.Clear();
            row.AssignWithDevice(row.OriginalDev);
            dbContext.Reload(row.OriginalDev);
            InitRefDevice(row.OriginalDev, row);
            InitAdaptersAndParams(currentNode);
        }


        private void devOpsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (devOpsListView.SelectedItems.Count == 0)
                return;
            // The panel is cleared before the checks, so a selection with no device, action or
            // settings control leaves it empty.
            splitContainerControl4.Panel2.Controls.Clear();
            // The as-cast gives null for an item whose Tag is not an IDeviceAction, and the
            // null-conditional check on ConfigActiveX below then skips the settings control.
            PowerCommon.IDeviceAction action = devOpsListView.SelectedItems[0].Tag as PowerCommon.IDeviceAction;
            if (CurrentRealDev == null)
                return;
            devices dev=CurrentRealDev.OriginalDev;
            if (dev != null && action?.ConfigActiveX!=null)
            {
                // The storage device is found by the DEVICE_ID of the original record, and
                // AxSettings gets the action's ActiveX config, the action, the storage and that
                // device.
                PowerCommon.IDevice device = dbContext.Storage.Devices.ByID(dev.DEVICE_ID);
                AxSettings axSettings = new AxSettings(action.ConfigActiveX, action, dbContext.Storage, device)
                {
                    Dock = DockStyle.Fill
                };
                splitContainerControl4.Panel2.Controls.Add(axSettings);
            }
        }

        /// <summary>
        /// Builds the list's right-click menu with one run item, which is wired to the same handler
        /// as the run button, bRunAction_Click.
        /// </summary>
        private void CreateListViewContextMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Opening += contextMenu_Opening;


            var runOperationMenuItem = new ToolStripMenuItem("Выполнить")
            {
                Name = "runOperationToolStripMenuItem"
            };
            runOperationMenuItem.Click += bRunAction_Click;
            menu.Items.Add(runOperationMenuItem);



            devOpsListView.ContextMenuStrip = menu;
        }
        void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling Opening keeps the menu hidden when nothing is selected, so the run item
            // can't be clicked from here without a selected action.
            e.Cancel = devOpsListView.SelectedItems.Count == 0;
        }

        private void addSimpleGroupBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A plain group is saved first, then appended under root with the group as the node's
            // Tag. It is registered in groupNodes and focused, and the commit comes last.
            acc_groups newGroup = new acc_groups(dbContext);
            newGroup.Name = "Новая группа";
            newGroup.locked = false;
            newGroup.Save();
            TreeListNode node = realDevicesTreeList.AppendNode(new object[] { newGroup.Name }, root, newGroup);
            node.StateImageIndex = 21;
            groupNodes.Add(newGroup, node);
            realDevicesTreeList.FocusedNode = node;
            dbContext.CommitChanges();
        }

        private void addLockedGroupBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The group object is made before LockedGroupLogic decides. If CreateNewLockedGroup
            // returns false, the unsaved object is deleted, and the commit runs on both paths.
            acc_groups newGroup = new acc_groups(dbContext);
            if (LockedGroupLogic.CreateNewLockedGroup(newGroup))
            {
                newGroup.Name = "Новая управляемая группа";
                newGroup.locked = true;
                newGroup.Save();
                // A null parent makes the TreeList add a top-level node, where plain groups go
                // under root. The new locked group node is not focused.
                var node = realDevicesTreeList.AppendNode(new object[] { newGroup.Name }, null, newGroup);
                node.StateImageIndex = 21;
                groupNodes.Add(newGroup, node);
            }
            else
            {
                newGroup.Delete();
            }

            dbContext.CommitChanges();
        }


        /// <summary>
        /// Gives the real device one acc_ref_adapters for each adapter of the original device, and
        /// one acc_ref_parameter for each parameter of that adapter. Existing ones are matched by
        /// reference and left unchanged. Missing ones are created with the adapter name and
        /// int-cast logical IDs, and everything is committed once at the end.
        /// </summary>
        private void InitRefDevice(devices origDev, acc_RealDevice real)
        {
            // The adapters collection is reloaded first, so adapters stored since the last load
            // are included.
            origDev.adapters.Reload();
            foreach (adapters adapter in origDev.adapters)
            {
                var refAdap = real.acc_ref_adapterss.FirstOrDefault(aa => aa.adapter == adapter);
                if (refAdap == null)
                {
                    refAdap = new acc_ref_adapters(dbContext);
                    refAdap.Name = adapter.ADAPTER_NAME;
                    refAdap.real_device = real;
                    refAdap.logical_id = (int)adapter.ADAPTER_LOGICAL_ID;
                    refAdap.adapter = adapter;
                }
                foreach (adapter_parameters param in adapter.adapter_parameters)
                {
                    // A parameter is only looked for among the ref parameters of its own ref
                    // adapter, so the same parameter under another adapter does not count.
                    var refParam =
                        refAdap.acc_ref_parameters.FirstOrDefault(rr => rr.adapter_parameters == param);
                    if (refParam == null)
                    {
                        refParam = new acc_ref_parameter(dbContext);
                        refParam.adapter_parameters = param;
                        refParam.ref_adapters = refAdap;
                        refParam.logical_id = (int)param.LOGICAL_ID;
                    }
                }
            }
            dbContext.CommitChanges();
        }

        private void deleteGroupBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only a focused node tagged with an acc_groups object is handled; device nodes and
            // other nodes do nothing.
            if (realDevicesTreeList.FocusedNode.Tag is acc_groups)
            {
                acc_groups grp = realDevicesTreeList.FocusedNode.Tag as acc_groups;
                // A locked group is not deleted while devices are in it, or while devices still
                // point to it through acc_RealDevicesOld. Each of these cases shows a message and
                // returns without changing anything.
                if (grp.IsLocked)
                {
                    if (grp.acc_RealDevices.Any())
                    {
                        MessageBox.Show("Невозможно выполнить удаление. В группе содержатся устройства.", "Внимание!",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (grp.acc_RealDevicesOld.Any())
                    {
                        MessageBox.Show("Невозможно выполнить удаление. На эту группу ссылаются устройства, еще не подтвердившие завершение операции перемещения в другую группу.", 
                            "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        // Child nodes are copied with ToList before moving, because MoveNode
                        // changes the collection being walked. Moving them to root keeps them
                        // visible after the group node is deleted.
                        TreeListNode node = groupNodes[grp];
                        foreach (var childNode in node.Nodes.ToList()) // subgroups stay in the tree
                            realDevicesTreeList.MoveNode(childNode, root);
                        realDevicesTreeList.DeleteNode(node);
                        grp.Delete();
                        dbContext.CommitChanges();
                    } 
                }
                else
                {
                    // A plain group with devices is deleted only after the user answers Yes. Each
                    // device's group is cleared first, so the devices stay in the database outside
                    // any group.
                    if (grp.acc_RealDevices.Any())
                    {
                        if (
                            MessageBox.Show(
                                "В группе есть устройства.\nВы уверены, что хотите удалить группу?\nУстойства, при этом, останутся в общем списке.",
                                "Внимание!",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            // The devices are copied to a list before their group is cleared, so
                            // the loop walks a fixed set.
                            List<acc_RealDevice> devices = grp.acc_RealDevices.ToList();
                            foreach (acc_RealDevice realDevice in devices)
                                realDevice.group = null;

                            var node = groupNodes[grp];
                            foreach (var childNode in node.Nodes.ToList()) // devices and subgroups stay in the tree
                                realDevicesTreeList.MoveNode(childNode, root);
                            realDevicesTreeList.DeleteNode(node);
                            groupNodes.Remove(grp);
                            grp.Delete();
                            dbContext.CommitChanges();
                        }
                    }
                    else
                    {
                        // A plain group with no devices gets the same node cleanup as an empty
                        // locked group, without a prompt.
                        TreeListNode node = groupNodes[grp];
                        foreach (var childNode in node.Nodes.ToList()) // subgroups stay in the tree
                            realDevicesTreeList.MoveNode(childNode, root);
                        realDevicesTreeList.DeleteNode(node);
                        grp.Delete();
                        dbContext.CommitChanges();
                    }
                }
            }
        }
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }




        private void scheduleManagerBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ScheduleManagerForm dlg = new ScheduleManagerForm(dbContext);
            dlg.ShowDialog();
        }

        private void editAPISettingsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            APISettings frmAPIS = new APISettings(lora: false);
            frmAPIS.ShowDialog();
        }

        #region CentralDevices Tab

        private void xtraTabPage4_Leave(object sender, EventArgs e)
        {/// сохранение имени группы
            // When the tab is left, the name in groupNameTextEdit is written to the focused group,
            // to its tree node's Name column and to the database. A focused node that is not a
            // group skips this step.
            acc_groups locGroup = realDevicesTreeList.FocusedNode.Tag as acc_groups;
            if (locGroup != null)
            {
                locGroup.Name = groupNameTextEdit.Text;
                groupNodes[locGroup].SetValue("Name", locGroup.Name);
                locGroup.Save();
                dbContext.CommitChanges();
            }

            // The schedule text and CRC boxes are cleared whether or not a group was focused.
            this.currentScheduleTextBox.Text = string.Empty;
            currSchedCRCTextEdit.Text = string.Empty;
        }



        private void viewCurrentScheduleButton_Click(object sender, EventArgs e)
        {
            // The dialog works on CurrentLockedGroupSchedule. Its crc is read only after
            // ShowDialog returns, so the box shows the value as it stands after the dialog closes.
            ApplyScenariosToCalendarDaysForm frm
                = new ApplyScenariosToCalendarDaysForm(this.dbContext, this.CurrentLockedGroupSchedule);

            frm.ShowDialog();


            this.currSchedCRCTextEdit.Text = this.CurrentLockedGroupSchedule.crc.ToString();
        }

        private void assignNewScheduleButton_Click(object sender, EventArgs e)
        {
        }

        private void sendSchedToAllDevsInGroupButton_Click(object sender, EventArgs e)
        {
            // The target is the schedule's own group, so the send covers that group's devices.
            // Afterwards the collection is reloaded and the grid refreshed to show what
            // LockedGroupLogic changed, and then dbContext is committed.
            LockedGroupLogic.SendScheduleToAllDevicesInGroup(this.CurrentLockedGroupSchedule.group, this.CurrentLockedGroupSchedule);

            this.realDevsXpCollection.Reload();
            this.realDevsGridView.RefreshData();
            this.dbContext.CommitChanges();
        }

        private void sendSchedToErrorDevsInGroupButton_Click(object sender, EventArgs e)
        {
            acc_groups group = this.CurrentLockedGroupSchedule.group;
            // A device is picked when any one condition holds: its crc differs from the
            // schedule's, it has no acc_Devicess, or its DEVICE_NUMBER is not "08". For example, a
            // device with a matching crc and linked devices is still picked if its number is not
            // "08". ToList fixes the selection before anything is sent.
            var devicesList
                = group.acc_RealDevices.Where(
                    dev => dev.crc != this.CurrentLockedGroupSchedule.crc
                           ||
                           !dev.acc_Devicess.Any()
                           ||
                           !dev.OriginalDev.DEVICE_NUMBER.Equals("08"))
                    .ToList();
            LockedGroupLogic.SendScheduleToDeviceList(devicesList,
                this.CurrentLockedGroupSchedule);
            this.realDevsXpCollection.Reload();
            this.realDevsGridView.RefreshData();
            this.dbContext.CommitChanges();
        }

        private void startScheduleControlOperationButton_Click(object sender, EventArgs e)
        {
            // Control is started for the whole group that owns the current schedule, followed by
            // the same reload, refresh and commit as the send buttons.
            acc_groups group = this.CurrentLockedGroupSchedule.group;
            LockedGroupLogic.StartScheduleControlOperation(group);

            this.realDevsXpCollection.Reload();
            this.realDevsGridView.RefreshData();
            this.dbContext.CommitChanges();
        }



        #endregion

        // отправить расписание на отдельное устройство
        private void sendScheduleToDeviceRepositoryItemButtonEdit_ButtonClick(object sender,
            DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            acc_RealDevice currentDev = this.realDevsGridView.GetFocusedRow() as acc_RealDevice;
            if (currentDev != null)
            {
                // Equal crc values are taken to mean the device already holds the group schedule,
                // so only a message is shown. The reload, refresh and commit still run in both
                // branches.
                if (currentDev.crc == this.CurrentLockedGroupSchedule.crc)
                {
                    MessageBox.Show("Расписания устройства и группы совпадают, команда не будет отправлена!", "Внимание!",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    LockedGroupLogic.SendScheduleToSingleDevice(currentDev,
                        this.CurrentLockedGroupSchedule);
                }
                
                this.realDevsXpCollection.Reload();
                this.realDevsGridView.RefreshData();
                this.dbContext.CommitChanges();
            }
        }

        // начать контроль расписания на отдельном устройстве
        private void startControlRepositoryItemButtonEdit_ButtonClick(object sender,
            DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            acc_RealDevice currentDev = this.realDevsGridView.GetFocusedRow() as acc_RealDevice;

            if (currentDev != null)
            {
                // The single-device overload of StartScheduleControlOperation is used, with the
                // focused grid row as the device.
                LockedGroupLogic.StartScheduleControlOperation(currentDev);
                this.realDevsXpCollection.Reload();
                this.realDevsGridView.RefreshData();
                this.dbContext.CommitChanges();
            }
        }

        private void xtraTabPage3_Leave(object sender, EventArgs e)
        {

        }

        private void xtraTabPage2_Leave(object sender, EventArgs e)
        {

        }

        private void repeatMulticastRepositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            acc_RealDevice currentDev = this.realDevsGridView.GetFocusedRow() as acc_RealDevice;
            if (currentDev != null)
            {
                // The device is passed its own current group, so MoveDeviceToGroup is repeated for
                // the group it already belongs to.
                LockedGroupLogic.MoveDeviceToGroup(currentDev, currentDev.group);

                this.realDevsXpCollection.Reload();
                this.realDevsGridView.RefreshData();
                this.dbContext.CommitChanges();
            }
        }

        /// <summary>
        /// Запуск Нового окна на новых типов счетчиков
        /// </summary>
        private void newEntitiesBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NewEntitiesForm dlg = new NewEntitiesForm(this.dbContext);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Перечитываем все в связи с изменением фильтра, оп адресу или Базам данных
        /// </summary>
        private void bRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowDefaultWaitForm(
                NewWaitForm.WaitFormCaption, NewWaitForm.WaitFormDescription_InitializeProgram);
            // The selected address's key is kept before dbContext is replaced, because the old
            // object belongs to the old context. After the swap, the address is fetched again by
            // that key.
            var pa = mFilterAddress.EditValue as acc_PostAdress;
            int? pa_id = pa?.Id_PostAdress;

            // A new context drops what the old one cached. Every XP collection, the user-field
            // grid and the customers binding are pointed at it so all views read the same session.
            dbContext = new dbPowerExtDataContext(_tdb.ExtStorage);
            postAddressXpCollection.Session =
            levelTypeXpCollection.Session =
            realDevsXpCollection.Session =
            schedulesXpCollection.Session =
                dbContext;
            deviceUserFieldsXtraGrid.Context = dbContext;
            customersBindingSource.DataSource = dbContext.customers;
            if (pa_id != null)
                mFilterAddress.EditValue = dbContext.GetObjectByKey<acc_PostAdress>(pa_id);

            // The tree is filled by check date when mByCheckDate shows a glyph, otherwise by the
            // selected address. If neither applies, the as-cast in the last branch can only give
            // null, so FillRealDeviceTree gets null.
            if (mByCheckDate.Glyph != null)
                FillRealDeviceTreeByCheckDate();
            else if(mFilterAddress.EditValue is acc_PostAdress)
                FillRealDeviceTreeByPost(mFilterAddress.EditValue as acc_PostAdress);
            else
                FillRealDeviceTree(mFilterAddress.EditValue as acc_PostAdress);
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultWaitForm();
        }

        private void barButtonTypes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = new AdapterParamTypesForm(dbContext);
            // Only an OK result triggers the full refresh. It is called with null sender and args,
            // which bRefresh_ItemClick does not read.
            if (frm.ShowDialog() == DialogResult.OK)
                bRefresh_ItemClick(null, null);
        }

        private void mTypesAdapters_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same generic dictionary form edits adapter types here and parameter types in the
            // next handler.
            Form frm = new FTypesDictionary<type_adapters>(dbContext);
            frm.ShowDialog();
        }

        private void mTypesParameters_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form frm = new FTypesDictionary<type_parameters>(dbContext);
            frm.ShowDialog();
        }

        // изменение адреса устройства
        private void realDeviceAddressTreeListLookUpEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Nothing happens when the new value is already the device's address or equals the old
            // value. Both tests use == against object, which compares references.
            if (CurrentRealDev.Post_Address == e.NewValue || (e.OldValue == e.NewValue))
                return;
            // A device with no linked acc_Devicess only needs its address set and saved, with no
            // question asked.
            if (currentRealDev.acc_Devicess.Count == 0)
            {
                CurrentRealDev.Post_Address = e.NewValue as acc_PostAdress;
                dbContext.SubmitChanges();
                return;
            }
            // The three answers are handled in turn: Cancel rejects the edit, No detaches the old
            // hierarchy, and anything else, including an unasked first assignment, moves it. The
            // dialog's default button is the third, Cancel.
            DialogResult res;
            // если идет самое первое прикрепление устройства, то до кучи спрашивать не надо 
            if (e.OldValue == null)
                res = DialogResult.Yes;
            else
                res = MessageBox.Show("Меняется местоположение устройства.\nРесурсы приязанные к этому устройству (КЛИЕНТ, ДОГОВОР), тоже переносим на новое местоположение?\nЕсли Нет, то текущие РЕСУРС, КЛИЕНТ и ДОГОВОР будут ОТКЛЮЧЕНЫ от адреса.\nИХ НАДО БУДЕТ НАСТРАИВАТЬ ЗАНОВО.",
                    "Внимание", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (res == DialogResult.Cancel)
            {
                // Setting e.Cancel rejects the change, so the editor keeps its old value and
                // EditValueChanged does not run.
                e.Cancel = true;
                return;
            }
            if (res == DialogResult.No)
            {
                /// отключаем всех....
                var oldAdress = e.OldValue as acc_PostAdress;
                // OldValue is not null here, since a null OldValue is answered Yes without asking.
                // Linked devices on the old address are removed, and so are old resources and
                // points whose customer has CustomersType "1".
                var newAdress = e.NewValue as acc_PostAdress;
                var currentDevs = CurrentRealDev.acc_Devicess;
                // These queries are lazy. Each Any and First in the loops below evaluates them
                // again against the current collections, and each loop runs until its query yields
                // nothing.
                var currentDevsToRemove = currentDevs.Where(
                    dd =>
                        dd.Id_AP_Resurs.Id_acc_Point.Id_Adress == oldAdress);
                var currentResToRemove = oldAdress.acc_Points.SelectMany(pp => pp.acc_AP_Resurss).Where(
                    rr =>
                        rr.contract.customer.CustomersType == "1");
                var currentPointsToRemove = oldAdress.acc_Points.Where(
                    pp =>
                        pp.Id_cusromer.CustomersType == "1");
                // The new address and all the removals are saved together by the single
                // SubmitChanges below.
                CurrentRealDev.Post_Address = newAdress;
                while (currentDevsToRemove.Any())
                {
                    dbContext.Remove(currentDevsToRemove.First(), true);
                }
                while (currentResToRemove.Any())
                {
                    dbContext.Remove(currentResToRemove.First(), true);
                }
                while (currentPointsToRemove.Any())
                {
                    dbContext.Remove(currentPointsToRemove.First(), true);
                }
                dbContext.SubmitChanges();
                return;
            }
            // остальные 2 случая значат "да, надо переносить"
            {
                var oldAdress = e.OldValue as acc_PostAdress;
                var newAdress = e.NewValue as acc_PostAdress;
                var currentDevs = CurrentRealDev.acc_Devicess;
                // currentDevsToMove, resources, cust and contr are lazy queries over the linked
                // devices on the old address. resources yields distinct acc_AP_Resurs objects, and
                // cust and contr take the first distinct value, or null when none is found.
                var currentDevsToMove = currentDevs.Where(
                    dd =>
                        dd.Id_AP_Resurs.Id_acc_Point.Id_Adress == oldAdress);
                // сбор ресурсов, которые были на старом адресе в прикрепленных устройствах
                var resources = currentRealDev.acc_Devicess.Where(
                    dd =>
                        dd.Id_AP_Resurs.Id_acc_Point.Id_Adress == oldAdress).Select(dd=>dd.Id_AP_Resurs).Distinct();
                // сбор клиента
                var cust = currentRealDev.acc_Devicess.Where(
                    dd =>
                        dd.Id_AP_Resurs.Id_acc_Point.Id_Adress == oldAdress).Select(dd=>dd.Id_AP_Resurs.Id_acc_Point.Id_cusromer).Distinct().FirstOrDefault();
                // сбор договора
                var contr = currentRealDev.acc_Devicess.Where(
                    dd =>
                        dd.Id_AP_Resurs.Id_acc_Point.Id_Adress == oldAdress).Select(dd=>dd.Id_AP_Resurs.contract).Distinct().FirstOrDefault();
                // выстраивание новой иерархии на новом адресе
                CurrentRealDev.Post_Address = newAdress;
                // One new point is built at the new address for the customer found above and named
                // after the address text. Name is null when newAdress is null.
                acc_Point p = new acc_Point(dbContext) { Id_Adress = newAdress, Id_cusromer = cust, Name = newAdress?.FullStringAddress };
                // For each old resource, a copy with the same contract and resource type is made
                // on the new point. The devices that sit on that resource and are in
                // currentDevsToMove are repointed to the copy. ToList fixes the set first, since
                // currentDevsToMove is evaluated again on each use.
                foreach (var re in resources)
                {
                    var newRes = new acc_AP_Resurs(dbContext) { Id_acc_Point = p, contract = re.contract, Id_ResursType = re.Id_ResursType };
                    newRes.Save();
                    var movingDevs = re.acc_Devicess.Intersect(currentDevsToMove).ToList();
                    movingDevs.ForEach(dd => dd.Id_AP_Resurs = newRes);
                }
                dbContext.SubmitChanges();
                // теперь зачистка старой иерархии
                if (oldAdress != null)
                {
                    // Old resources left with no devices are removed first, then points left with
                    // no resources. The order matters because a point only counts as empty once
                    // its resources are gone.
                    var currentResToRemove = oldAdress.acc_Points.SelectMany(pp => pp.acc_AP_Resurss).Where(
                        rr =>
                            rr.acc_Devicess.Count() == 0);
                    while (currentResToRemove.Any())
                    {
                        dbContext.Remove(currentResToRemove.First(), true);
                    }
                    var currentPointsToRemove = oldAdress.acc_Points.Where(pp => pp.acc_AP_Resurss.Count == 0);
                    while (currentPointsToRemove.Any())
                    {
                        dbContext.Remove(currentPointsToRemove.First(), true);
                    }
                    dbContext.SubmitChanges();
                }


            }
        }

        private void realDeviceAddressTreeListLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The address is stored as it changes, so the device's "Адрес" cell is set here.
            GetRealDevNodeByCurrentNode(realDevicesTreeList.FocusedNode)?.SetValue(colAddress, CurrentRealDev?.Post_Address?.FullStringAddress ?? "");
        }
        /// <summary>
        /// Показ окошка с данными ВП
        /// </summary>
        private void bDataView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
            // The button toggles the data window. The first click creates it, subscribes its
            // SelectAdapter to RealDevSelect and shows it. A click while it exists closes it, and
            // dataView_Closing then clears the field.
            if (_dataView == null)
            {
                _dataView = new FDataView();
                RealDevSelect += _dataView.SelectAdapter;
                _dataView.Closing += dataView_Closing;
            }
            else
            {
                _dataView.Close();
                return;
            }
            _dataView.Show(this);
            // Raising the event right after Show passes the current device, so the new window
            // starts out showing it.
            OnAdapterSelect(currentRealDev);
        }

        private void dataView_Closing(object sender, CancelEventArgs e)
        {
            // Unsubscribing before the field is cleared stops a closed window from receiving
            // selection events.
            RealDevSelect -= _dataView.SelectAdapter;
            _dataView = null;
        }
        protected virtual void OnAdapterSelect(acc_RealDevice e)
        {
            // The delegate is copied to a local before the null check, so the check and the call
            // use the same handler list.
            EventHandler<AdapterSelectArg> handler = RealDevSelect;
            if (handler != null)
            {
                handler(this, new AdapterSelectArg(e));
            }
        }
        private void bTaskScheduler_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only one FJobs window is kept. A new one is made only while the field is null,
            // otherwise the open one is brought forward, and _frmJobs_FormClosed resets the field.
            if (_frmJobs == null)
            {
                _frmJobs = new FJobs(dbContext);
                _frmJobs.FormClosed += _frmJobs_FormClosed;
                _frmJobs.Show();
            }
            else {
                _frmJobs.Activate();
            }
        }

        private void _frmJobs_FormClosed(object sender, FormClosedEventArgs e)
        {
            _frmJobs = null;
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form frm = new AboutBox();
            frm.ShowDialog();
        }

        private void realDeviceSerialNumberTextEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void realDeviceCodeTextEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Регистрация LoRa устройств
        /// </summary>
        private void mLoraReg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // LoRa registration uses the same single-window pattern, with FrmLoraReg_FormClosed
            // clearing frmLoraReg so the next click creates a new form.
            if (frmLoraReg == null)
            {
                frmLoraReg = new FLoraRegistration(dbContext);
                frmLoraReg.FormClosed += FrmLoraReg_FormClosed;
                frmLoraReg.Show();
            }
            else frmLoraReg.Activate();
        }

        private void FrmLoraReg_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmLoraReg = null;
        }
    }
}
