/*
 * Drives the device tree of the main form: it shows a selected real device's stored data and
 * available operations, adds top and child devices, deletes devices with or without their data,
 * saves and applies configuration templates, copies address and dates down to child devices, and
 * opens the dictionary editors. Tree nodes carry either an acc_RealDevice, an acc_ref_adapters, or
 * a string tag marking a group node, and the handlers branch on those tags and on
 * CurrentRealDevLevel. All edits go through the shared dbContext and are written with
 * CommitChanges, or dropped with DropChanges when a delete is refused. After each change the tree
 * nodes are added or removed by hand to match, then parameter status and the resources control are
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json.Linq;
using PowerExt;
using System.Xml.Linq;
using Newtonsoft.Json;
using DevExpress.XtraBars;
using System.Security.Principal;
using DevExpress.Images;
using System.Net.Http;
using DevExpress.XtraGrid;

namespace ObleDex
{
    public partial class Main3 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fills the two property grids and the two text boxes for one real device and its data
        /// device, pretty-printing stored text that looks like JSON or XML.
        /// </summary>
        private void ShowData(acc_RealDevice realDev, devices dev)
        {
            // Both objects are reloaded first so the grids and text boxes show what storage holds
            // now rather than values cached in the objects.
            realDev.Reload();
            dev.Reload();

            propertyReal.SelectedObject = new RealData(realDev);
            propertyDevice.SelectedObject = new DeviceData(realDev);

            // A null Data becomes "", which matches neither branch and leaves the box empty. Only
            // the first character after trimming picks the format: for example, "{\"a\":1}" comes
            // out as indented multi-line JSON, while plain text is shown unchanged.
            var format = realDev.Data?.Trim() ?? "";
            if (format.Length > 0 && format[0] == '{')
            {
                // JObject.Parse throws on text that starts with '{' but is not a valid JSON
                // object; nothing here catches that, so the exception leaves ShowData.
                var chunkJson = JObject.Parse(format);
                format = chunkJson.ToString(Newtonsoft.Json.Formatting.Indented);
            }
            else if (format.Length > 0 && format[0] == '<')
            {
                // XDocument.Parse likewise throws on malformed XML, and ToString(SaveOptions.None)
                // re-indents the document.
                var doc = XDocument.Parse(format);
                format = doc.ToString(SaveOptions.None);
            }
            textRealData.Text = format;

            // The data device's DEVICE_DATA goes through the same trim and format choice as the
            // real device's Data above.
            format = dev.DEVICE_DATA?.Trim() ?? "";
            if (format.Length > 0 && format[0] == '{')
            {
                var chunkJson = JObject.Parse(format);
                format = chunkJson.ToString(Newtonsoft.Json.Formatting.Indented);
            }
            else if (format.Length > 0 && format[0] == '<')
            {
                var doc = XDocument.Parse(format);
                format = doc.ToString(SaveOptions.None);
            }
            textDeviceData.Text = format;
        }

        /// <summary>
        /// Builds the operations list for a device by creating the device object registered under
        /// the data device's DEVICE_CLSID, initialising it with the stored device record, and
        /// listing its actions with each action kept in the item's Tag.
        /// </summary>
        private void ShowOperations(acc_RealDevice realDev)
        {
            var dev = realDev.OriginalDev;
            var st = _tdb.ExtStorage;
            PowerCommon.IDeviceObject obj = null;

            try
            {
                // DEVICE_CLSID must be a Guid string; a bad string or a failing Init end in the
                // catch below.
                obj = StorageNetExt.CreateInstance(Type.GetTypeFromCLSID(new Guid(dev.DEVICE_CLSID)), true) as PowerCommon.IDeviceObject;
                obj.Init(_tdb.DBStorage.Devices.ByID(dev.DEVICE_ID));
                var actions = obj.Actions;

                // The list and the operation panel are cleared once the device object is
                // initialised (or in the catch); a device with no actions leaves both empty.
                devOpsListView.Items.Clear();
                splitContainerControl4.Panel2.Controls.Clear();

                if (actions == null)
                    return;

                // Actions are read by index from 0 to Count - 1; each item shows the action name
                // and carries the action object itself in Tag.
                for (int i = 0; i < actions.Count; i++)
                {
                    var action = actions.ByIndex(i);
                    var item = new ListViewItem()
                    {
                        Text = action.Name,
                        Tag = action
                    };
                    devOpsListView.Items.Add(item);
                }

                // Clearing the selection before adding index 0 leaves exactly the first operation
                // selected; with no actions nothing is selected.
                if (devOpsListView.Items.Count > 0)
                {
                    devOpsListView.SelectedItems.Clear();
                    devOpsListView.SelectedIndices.Add(0);
                }
            }
            catch (Exception ex)
            {
                devOpsListView.Items.Clear(); // no action of the previous device is left to run
                splitContainerControl4.Panel2.Controls.Clear();
                Feedback(ex);
            }
        }

        /// <summary>
        /// Creates the resources editor for the current real device and docks it into the left
        /// panel of splitContainerControl3.
        /// </summary>
        private EditAccResourcesControl CreateAccResourcesControl(bool first)
        {
            // The editor is a form, so TopLevel must be false before Parent is set; a top-level
            // form cannot be placed inside another control. The initializer sets these properties
            // in the order written.
            var control = new EditAccResourcesControl(dbContext, CurrentRealDev)
            {
                TopLevel = false,
                Parent = splitContainerControl3.Panel1,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
            };
            control.Show();

            // When this is not the first creation, the tree's focus handler is run again for the
            // node that is already focused, so the new editor goes through the same path as after
            // a focus change.
            if (!first)
            {
                realDevTreeList_FocusedNodeChanged(null, new FocusedNodeChangedEventArgs(null, realDevicesTreeList.FocusedNode));
            }
            return control;
        }

        /// <summary>
        /// Adds a new top-level real device from the add dialog, opened with no parent device.
        /// </summary>
        private void addNewDeviceBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new AddNewRealDeviceForm(dbContext, null);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The device node goes under the first root node of the tree. Its Tag is the new
                // device; its columns are the name and an empty second value.
                var child = realDevicesTreeList.AppendNode(new object[] { form.RealDeviceName, "" }, realDevicesTreeList.Nodes[0], form.NewDevice);
                child.StateImageIndex = 18;

                // The data group node is tagged with the string "dataRootNode". String tags are
                // how the other handlers tell group nodes from device nodes, so these exact
                // strings must match the ones they look for.
                var c1 = realDevicesTreeList.AppendNode(new object[] { "База данных" }, child, "dataRootNode");
                c1.StateImageIndex = 17;
                InitAdaptersAndParams(c1);

                // The child-device group node is tagged "childrenRootNode".
                // addChildDeviceButton_Click finds it by this string and creates it when it is
                // missing.
                var c2 = realDevicesTreeList.AppendNode(new object[] { "Подчиненные устройства" }, child, "childrenRootNode");
                c2.StateImageIndex = 15;

                realDevicesTreeList.FocusedNode = child;
            }
        }

        /// <summary>
        /// Adds a device under the current real device, using the add dialog opened with that
        /// device as parent.
        /// </summary>
        private void addChildDeviceButton_Click(object sender, EventArgs e)
        {
            var form = new AddNewRealDeviceForm(dbContext, CurrentRealDev);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The focused node is used directly only when it is a device node below level 0; a
                // group node (string Tag), or any node at level 0, is resolved to its real-device
                // node first.
                TreeListNode focusedNode = CurrentRealDevLevel != 0 && !(realDevicesTreeList.FocusedNode.Tag is string)
                    ? realDevicesTreeList.FocusedNode
                    : GetRealDevNodeByCurrentNode(realDevicesTreeList.FocusedNode);
                // At level 0 the new device goes under the device's "childrenRootNode" group,
                // which is created when absent. At level 1 the device node itself becomes the
                // parent, so second-level devices have no group node.
                TreeListNode childrenNode = focusedNode.Nodes.FirstOrDefault(a => a.Tag is string && a.Tag as string == "childrenRootNode");
                if (childrenNode == null && CurrentRealDevLevel == 0)
                {
                    childrenNode = realDevicesTreeList.AppendNode(new object[] { "Подчиненные устройства" }, focusedNode, "childrenRootNode");
                }
                else if (CurrentRealDevLevel == 1)
                {
                    childrenNode = focusedNode;
                }

                // The third column shows the type name, or "" when the new device has no
                // DeviceType.
                var child = realDevicesTreeList.AppendNode(new object[] { form.RealDeviceName, "", form.NewDevice.DeviceType?.TYPE_NAME ?? "" }, childrenNode, form.NewDevice);
                child.StateImageIndex = 18;

                realDevicesTreeList.FocusedNode = child;
            }
        }

        /// <summary>
        /// Opens the parameter assignment dialog for the current device's parent, or for the device
        /// itself when it has none. Afterwards the parameter status from the root is recomputed and
        /// the focused node is shown again.
        /// </summary>
        private void assignParamsToChildrenButton_Click(object sender, EventArgs e)
        {
            var form2 = new AssignParamsToChildDevices(CurrentRealDev.Parent == null ? currentRealDev : currentRealDev.Parent, null);
            form2.ShowDialog();

            UpdateParamsStatus(CurrentRealDevRoot);
            realDevTreeList_FocusedNodeChanged(null, new FocusedNodeChangedEventArgs(null, realDevicesTreeList.FocusedNode));
        }

        /// <summary>
        /// Deletes every selected tree node that holds a real device, asks how much data to remove,
        /// and commits device by device.
        /// </summary>
        private void deleteRealBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The three-choice dialog is used only when at least one selected node is at tree
            // level 1.
            var childOfChildSel = false;
            foreach (TreeListNode node in realDevicesTreeList.Selection)
                if (node.Level == 1)
                    childOfChildSel = true;

            // In the three-choice dialog, Yes removes everything, No keeps the received data and
            // drops only the extra data and resource links, and Cancel aborts. In the two-choice
            // dialog, No aborts and Yes goes on with the full delete. Either way the default
            // button is the second one.
            DialogResult result = childOfChildSel ? MessageBox.Show($"Уверены, что хотите удалить {realDevicesTreeList.Selection.Count} устройств?\n" +
                "Да - удаление со всеми данными. ОПЕРАЦИЯ БЕЗВОЗВРАТНАЯ!!!\n" +
                "Нет - удаление только дополнительных данных и привязок ресурсов, полученные от ПУ данные сохраняются и\n" +
                "в дальнейшем можно снова подключить дополнительные данные.",
                "Удаление устройства", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) :
                MessageBox.Show($"Уверены, что хотите удалить {realDevicesTreeList.Selection.Count} устройств?",
                "Удаление устройства", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // For example, with a level-1 node selected and No pressed, the delete goes on keeping
            // data; without such a node, No stops at once.
            if (childOfChildSel && result == DialogResult.Cancel || !childOfChildSel && result == DialogResult.No)
                return;

            // The copy is used only as a counter: every pass removes one entry or returns, so
            // there is at most one pass per originally selected node.
            var list = new List<TreeListNode>();

            foreach (TreeListNode node in realDevicesTreeList.Selection)
            {
                list.Add(node);
            }

            // Each pass takes whatever node is first in the selection now; deleting a node takes
            // it out of the tree, so the next pass sees the next one.
            while (list.Count > 0 && realDevicesTreeList.Selection.Count > 0)
            {
                var node = realDevicesTreeList.Selection[0];
                var rDev = node.Tag as acc_RealDevice;
                if (rDev == null)
                {
                    realDevicesTreeList.Selection.Remove(node); // the next pass takes the next selected node
                    list.RemoveAt(0);
                    continue;
                }
                // Usually the ancestors start at the device's parent. A node deeper than level 1
                // whose device has no Parent starts with the device itself, so its own parameters
                // are also reset.
                var parent = node.Level > 1 && rDev.Parent == null ? rDev : rDev.Parent;
                if (parent != null)
                {
                    var pRefParamList = new List<acc_ref_parameter>();
                    while (parent != null)
                    {
                        // Collects the reference parameters of every ancestor by following Parent
                        // until it is null.
                        pRefParamList.AddRange(parent.acc_ref_adapterss.SelectMany(a => a.acc_ref_parameters));
                        parent = parent.Parent;
                    }
                    var refParamList = rDev.acc_ref_adapterss.SelectMany(a => a.acc_ref_parameters);
                    foreach (var rpp in pRefParamList)
                    {
                        // An ancestor parameter whose id also appears among the deleted device's
                        // parameters is no longer marked as used in a child. For example, if the
                        // parent's parameter 7 is linked in the child, its used_in_child becomes
                        // false.
                        if (refParamList.Any(a => a.id == rpp.id))
                            rpp.used_in_child = false;
                    }
                }

                // When the delete is refused, every pending change for this device is dropped and
                // the loop stops. Devices handled in earlier passes stay deleted, because each of
                // them was already committed.
                if (!OnRealDeviceDeleting(rDev, result, node.Level > 1))
                {
                    dbContext.DropChanges();
                    return;
                }
                dbContext.CommitChanges();

                //до этого момента транзакция не сохраняется

                list.RemoveAt(0);
                // The tree node is removed only after the commit, and then the parameter status is
                // recomputed from the deleted device.
                realDevicesTreeList.DeleteNode(node);
                UpdateParamsStatus(rDev);
            }
            // A final commit and a repaint cover the passes that only skipped nodes with no
            // device.
            dbContext.CommitChanges();
            realDevicesTreeList.Refresh();
        }
        /// <summary>
        /// Removes a real device and its whole subtree from dbContext without committing; returns
        /// false only when the user cancelled the root-level delete.
        /// </summary>
        private bool OnRealDeviceDeleting(acc_RealDevice realDev, DialogResult ret, bool child = false)
        {
            // Children are removed depth-first. The loop keeps taking the first child and ends
            // only when the collection is empty or a child's delete is refused.
            while (realDev.acc_RealDeviceCollection.Count > 0)
            {
                var chrDev = realDev.acc_RealDeviceCollection[0];
                if (!OnRealDeviceDeleting(chrDev, ret, true))
                    return false;
            }

            // This branch is for devices that have a parent, or whose type has an empty Type_Guid.
            // They lose their resource devices, adapter links and tree nodes without regard to the
            // dialog answer, and the call returns true.
            if ((realDev.DeviceType != null && string.IsNullOrEmpty(realDev.DeviceType.Type_Guid)) || realDev.Parent != null)
            {
                foreach (var accDev in realDev.acc_Devicess.ToList())
                {
                    accResControl.OnAccDeviceDeleting(accDev);
                }

                // Each adapter link's tree node is searched for before the link is removed,
                // because the search matches on the link's id_ref_adapters. A link with no node is
                // only removed from storage.
                foreach (var ref_adap in realDev.acc_ref_adapterss.ToList())
                {
                    var refNode = realDevicesTreeList.FindNode(a => a.Tag is acc_ref_adapters && (a.Tag as acc_ref_adapters)?.id_ref_adapters == ref_adap.id_ref_adapters);
                    dbContext.Remove(ref_adap, true);

                    if (refNode == null) continue;

                    realDevicesTreeList.DeleteNode(refNode);
                }

                var parent = realDev.Parent;
                dbContext.Remove(realDev, true);

                // When the parent's type Guid is a registrar, the parent's own adapter links are
                // pruned: a link whose adapter no longer appears in any link of the parent's
                // remaining children is removed together with its node. For example, if the parent
                // links adapters A, B and C and the children still link A and B, the link to C is
                // removed.
                if (!string.IsNullOrEmpty(parent?.DeviceType?.Type_Guid) && StorageNetExt.isRegistrar(new Guid(parent.DeviceType.Type_Guid)))
                {
                    var children = parent.acc_RealDeviceCollection.SelectMany(a => a.acc_ref_adapterss).
                        Select(a => a.adapter).Distinct().ToList();

                    var refs = parent.acc_ref_adapterss.Where(a => !children.Any(b => b.ID_ADAPTER == a.adapter.ID_ADAPTER)).ToList();
                    foreach (var ref_adap in refs.ToList())
                    {
                        var refNode = realDevicesTreeList.FindNode(a => a.Tag is acc_ref_adapters && (a.Tag as acc_ref_adapters)?.id_ref_adapters == ref_adap.id_ref_adapters);
                        dbContext.Remove(ref_adap, true);

                        if (refNode == null) continue;
                        realDevicesTreeList.DeleteNode(refNode);
                    }
                }

                return true;
            }
            // From here on, the device is one with no parent and either no type or a type with a
            // non-empty Type_Guid, so the dialog answer decides: Cancel refuses, Yes also removes
            // data devices, and any other answer keeps them.
            if (ret == DialogResult.Cancel)
                return false;
            else
            {
                if (ret == DialogResult.Yes)
                {
                    foreach (var accDev in realDev.acc_Devicess.ToList())
                    {
                        accResControl.DeleteAccDev(accDev);
                    }

                    // The data devices behind this device are those of its adapter links plus its
                    // own OriginalDev, deduplicated; a missing one (null) is left out, so with no
                    // links the list is empty and nothing more is removed.
                    var devList = realDev.acc_ref_adapterss.Select(a => a.devices).Distinct().ToList();
                    devList.Add(realDev.OriginalDev);
                    devList = devList.Where(d => d != null).Distinct().ToList();

                    // The real device is removed before its data devices, and the list built above
                    // still holds the data devices it pointed to.
                    dbContext.Remove(realDev, true);

                    // With exactly one data device, it is removed too. With two or more, nothing
                    // more is removed and a message lists their group names joined with no
                    // separator. For example, links to D1 and D2 plus OriginalDev D1 dedupe to two
                    // devices, so the message branch runs.
                    if (devList.Count() == 1)
                    {
                        if (devList.First() != null)
                            dbContext.Remove(devList.First(), true);
                    }
                    else if (devList.Count() > 1)
                    {
                        var grs = devList.Select(a => a.DEVICE_GROUP.DGRP_NAME).ToArray();
                        var id = string.Join("", grs);
                        MessageBox.Show("Устройство содержит не одно подключение к данным.\n" +
                            "Для полного удаления данных воспользуйтесь программой \"IxveTec.exe\"\n" + id);
                        return true;
                    }
                }
                else
                {
                    // Keeping data: only the resource devices and the real device record are
                    // removed.
                    foreach (var accDev in realDev.acc_Devicess.ToList())
                    {
                        accResControl.DeleteAccDev(accDev);
                    }

                    dbContext.Remove(realDev, true);
                }
                return true;
            }
        }

        /// <summary>
        /// Saves the current real device's configuration as a named template. The flag for whether
        /// its parent real device has resources is passed both to the name dialog and to template
        /// creation.
        /// </summary>
        private void saveTemplateButton_Click(object sender, EventArgs e)
        {
            if (CurrentRealDev != null)
            {
                try
                {
                    var hasResources = ParentRealDeviceHasResources(CurrentRealDev);

                    var tmpSaveForm = new EnterTemplateNameForm(CurrentRealDev, hasResources);
                    tmpSaveForm.ShowDialog();
                    if (tmpSaveForm.DialogResult == DialogResult.OK)
                    {
                        TemplateConfigurationLogic.CreateTemplate(this.dbContext, CurrentRealDev, tmpSaveForm.TemplateName, hasResources);
                        MessageBox.Show($"Шаблон успешно сохранен!", "Сохранение шаблона", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while saving is reported through Feedback and then shown with
                    // its message; nothing is committed here.
                    Feedback(ex);
                    MessageBox.Show($"При сохранении шаблона конфигурации физического устройства произошла ошибка.\r\n Сообщение: {ex.Message}", "Ошибка!");
                }
            }
        }

        /// <summary>
        /// Applies a chosen template to the current real device. The template list is filtered by
        /// the device's type name and level, and the tree is extended with the devices the template
        /// added.
        /// </summary>
        private void applyTemplateButton_Click(object sender, EventArgs e)
        {
            if (CurrentRealDev != null)
            {
                var tmpSelectForm = new SelectTemplateForm(dbContext, false, CurrentRealDev.DeviceType?.TYPE_NAME, CurrentRealDev.Level);
                tmpSelectForm.ShowDialog();
                if (tmpSelectForm.DialogResult == DialogResult.OK)
                {
                    var selected = tmpSelectForm.SelectedTemplate as template;
                    if (selected != null)
                    {
                        try
                        {
                            var childrenList = new List<acc_RealDevice>();
                            // The list receives the devices created by the template. Below, only
                            // devices in this list get new tree nodes, while existing devices keep
                            // their nodes. When the result is false, nothing is refreshed and no
                            // message is shown.
                            var applyAllowed = TemplateConfigurationLogic.ApplyTemplate(this.dbContext, CurrentRealDev, selected, true, childrenList);
                            if (applyAllowed)
                            {
                                if (CurrentRealDev.acc_RealDeviceCollection.Any())
                                {
                                    // At level 0 the subtree has two levels. New first-level
                                    // devices go under the group node; existing ones are found by
                                    // Id_RealDevice. New second-level devices are appended under
                                    // whichever of those nodes their parent has.
                                    if (CurrentRealDev.Level == 0)
                                    {
                                        foreach (var child in CurrentRealDev.acc_RealDeviceCollection)
                                        {
                                            TreeListNode newParent;
                                            //1-й уровень новый
                                            if (childrenList.Contains(child))
                                            {
                                                // New first-level children go under the device
                                                // node's children group node, created when missing.
                                                newParent = realDevicesTreeList.AppendNode(new object[]
                                                {
                                                        child.Name, ""
                                                }, ChildrenRootNode(GetRealDevNodeByCurrentNode(realDevicesTreeList.FocusedNode)), child);
                                                newParent.StateImageIndex = 18;
                                            }
                                            //1-й уровень не изменился
                                            else
                                            {
                                                newParent = realDevicesTreeList.FindNode(a => 
                                                    a.Tag != null && (a.Tag as acc_RealDevice)?.Id_RealDevice == child.Id_RealDevice);
                                            }

                                            // Only second-level devices in the created list are
                                            // appended, so those that already had nodes are not
                                            // shown twice.
                                            foreach (var subChild in child.acc_RealDeviceCollection)
                                            {
                                                if (!childrenList.Contains(subChild))
                                                    continue;
                                                var subChildNode = realDevicesTreeList.AppendNode(new object[]
                                                     {
                                                        subChild.Name, ""
                                                     }, newParent, subChild);
                                                subChildNode.StateImageIndex = 18;
                                            }
                                        }

                                        UpdateParamsStatus(CurrentRealDev);
                                    }
                                    else
                                    {
                                        // Below level 0, new children are appended directly under
                                        // the focused device node, and the parameter status is
                                        // recomputed from the parent device.
                                        var parentNode = realDevicesTreeList.FocusedNode;
                                        foreach (var child in CurrentRealDev.acc_RealDeviceCollection)
                                        {
                                            if (!childrenList.Contains(child))
                                                continue;
                                            var childNode = realDevicesTreeList.AppendNode(new object[]
                                                     {
                                                        child.Name, ""
                                                     }, parentNode, child);
                                            childNode.StateImageIndex = 18;
                                        }
                                        UpdateParamsStatus(CurrentRealDev.Parent);
                                    }
                                }
                                // The resources control reloads its collections so that resources
                                // added by the template show up.
                                accResControl.UpdateXpCollections();
                                accResControl.Refresh();
                                MessageBox.Show($"Шаблон конфигурации успешно применен к указанному физическому устройству.", "Применение шаблона", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch (Exception ex)
                        {
                            Feedback(ex);
                            MessageBox.Show($"При применении шаблона конфигурации физического устройства произошла ошибка.\r\n Сообщение: {ex.Message}", "Ошибка!");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the current device's postal address to its children, and at level 0 also to their
        /// children; each device is saved and one commit writes them all.
        /// </summary>
        private void setAddressToChildrenButton_Click(object sender, EventArgs e)
        {
            if (CurrentRealDev != null)
            {
                if (CurrentRealDev.Post_Address != null)
                {
                    var addr = CurrentRealDev.Post_Address;
                    foreach (var child in CurrentRealDev.acc_RealDeviceCollection)
                    {
                        child.Post_Address = addr;
                        if (CurrentRealDevLevel == 0)
                        {
                            foreach (var child2 in child.acc_RealDeviceCollection)
                            {
                                child2.Post_Address = addr;
                                child2.Save();
                            }
                        }
                        child.Save();
                    }
                    // The tree is updated afterwards: every node whose device address compares
                    // equal to the copied one, including the current device's own node, gets its
                    // address column rewritten.
                    dbContext.CommitChanges();
                    // The children's "Адрес" cells show the copied address.
                    realDevicesTreeList.NodesIterator.Do(node => { if ((node.Tag as acc_RealDevice)?.Post_Address == addr) node.SetValue(colAddress, addr.FullStringAddress); });
                }
            }
        }

        /// <summary>
        /// Takes the parent's postal address for the current device, shows it in the address
        /// editor, saves and commits. Nothing happens when there is no parent or the parent has no
        /// address.
        /// </summary>
        private void getAddressFromParentButton_Click(object sender, EventArgs e)
        {
            if (CurrentRealDev != null)
            {
                if (CurrentRealDev.Parent != null)
                {
                    if (CurrentRealDev.Parent.Post_Address != null)
                    {
                        CurrentRealDev.Post_Address = CurrentRealDev.Parent.Post_Address;
                        realDeviceAddressTreeListLookUpEdit.EditValue = CurrentRealDev.Post_Address;
                        CurrentRealDev.Save();
                        dbContext.CommitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the current device's production date to its children, and at level 0 also to
        /// their children, then commits once. An unset date copies nothing. Unlike the address
        /// copy, no tree column is updated.
        /// </summary>
        private void setProduceDateToChildrenButton_Click(object sender, EventArgs e)
        {
            if (CurrentRealDev != null)
            {
                if (CurrentRealDev.PRODUCT_DATE.HasValue)
                {
                    var date = CurrentRealDev.PRODUCT_DATE;
                    foreach (var child in CurrentRealDev.acc_RealDeviceCollection)
                    {
                        child.PRODUCT_DATE = date;
                        if (CurrentRealDevLevel == 0)
                        {
                            foreach (var child2 in child.acc_RealDeviceCollection)
                            {
                                child2.PRODUCT_DATE = date;
                                child2.Save();
                            }
                        }
                        child.Save();
                    }
                    dbContext.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern for the check date: children, plus grandchildren at level 0, are saved one
        /// by one and a single commit follows.
        /// </summary>
        private void setCheckDateToChildrenButton_Click(object sender, EventArgs e)
        {
            if (CurrentRealDev != null)
            {
                if (CurrentRealDev.CHECK_DATE.HasValue)
                {
                    var date = CurrentRealDev.CHECK_DATE;
                    foreach (var child in CurrentRealDev.acc_RealDeviceCollection)
                    {
                        child.CHECK_DATE = date;
                        if (CurrentRealDevLevel == 0)
                        {
                            foreach (var child2 in child.acc_RealDeviceCollection)
                            {
                                child2.CHECK_DATE = date;
                                child2.Save();
                            }
                        }
                        child.Save();
                    }
                    dbContext.CommitChanges();
                }
            }
        }

        /// <summary>
        /// The dictionary handlers from here on open a modal editor on the shared dbContext, then
        /// reload whatever this form shows from that dictionary.
        /// </summary>
        private void devTypesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new EditDeviceClassAndTypesDictionary(dbContext);
            form.ShowDialog();
        }

        private void addressesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new FStreetsNew(dbContext);
            form.ShowDialog();
            // The address collection behind the address lookups is reloaded so that streets edited
            // in the dialog appear.
            postAddressXpCollection.Reload();

            // accResControl may not exist yet; the resources control is refreshed only when it
            // does.
            if (accResControl != null)
            {
                accResControl.UpdateXpCollections();
                accResControl.Refresh();
            }
        }

        private void customersBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new FCustomers(dbContext);
            form.ShowDialog();

            if (accResControl != null)
            {
                accResControl.UpdateXpCollections();
                accResControl.Refresh();
            }
        }

        private void addressTypesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new FAddressTypes(dbContext);
            form.ShowDialog();
            levelTypeXpCollection.Reload();

            if (accResControl != null)
            {
                accResControl.UpdateXpCollections();
                accResControl.Refresh();
            }
        }

        private void resTypesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new FResursTypes(dbContext);
            form.ShowDialog();

            if (accResControl != null) {
                accResControl.UpdateXpCollections();
                accResControl.Refresh();
            }
        }

        private void rdUserFieldsDescriptionsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new DevicesUserFieldDescriptionForm(dbContext);
            form.ShowDialog();
            // The device user-field grid is reloaded after the descriptions dialog because it
            // shows those fields. The value dialogs below do the same.
            deviceUserFieldsXtraGrid.ReloadAll();
        }

        private void rdUserFieldsValuesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new DevicesUserFieldValuesForm(dbContext);
            form.ShowDialog();
            deviceUserFieldsXtraGrid.ReloadAll();
        }

        /// <summary>
        /// Customer user-field dialogs change nothing this form shows, so nothing is reloaded after
        /// them.
        /// </summary>
        private void customersUserFieldDescriptionsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new CustomersUserFieldDescriptionForm(dbContext);
            form.ShowDialog();
        }

        private void customersUserFieldValuesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new CustomersUserFieldValuesForm(dbContext);
            form.ShowDialog();
        }

        private void contractsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new EditContractsDictionary(dbContext, null, false);
            form.ShowDialog();

            if (accResControl != null)
            {
                accResControl.UpdateXpCollections();
                accResControl.Refresh();
            }
        }

        private void editUserAccountsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditUserAccountsForm form = new EditUserAccountsForm(dbContext);
            form.ShowDialog();
        }

        private void templatesDictionaryBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditTemplatesDictionaryForm dictForm = new EditTemplatesDictionaryForm(dbContext);
            dictForm.ShowDialog();
        }

        private void applyTemplatesToManyDevsButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait form is open only while the bulk-apply form is being constructed, and is
            // closed before that form is shown modally.
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowDefaultWaitForm(TagsBindingForms.NewWaitForm.WaitFormCaption, TagsBindingForms.NewWaitForm.WaitFormDescription_LoadData);
            ApplyTemplatesToRealDevicesForm form = new ApplyTemplatesToRealDevicesForm(dbContext);
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultWaitForm();
            form.ShowDialog();
        }

        private void rdUserFieldsValuesWithAdditionsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new DevicesUserFieldValuesFormWithAddition(dbContext);
            form.ShowDialog();
            deviceUserFieldsXtraGrid.ReloadAll();
        }
    }
}
