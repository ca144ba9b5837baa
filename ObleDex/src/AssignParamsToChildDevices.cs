/*
 * Lets the user hand out the parameters of a parent device's archives (acc_ref_adapters) to its
 * connected devices. The constructor takes the parent's session as the shared context and fills
 * two trees. The left tree shows the parent, its archives and their parameters. The right tree
 * shows connected devices down to two levels, with their archives and parameters. Dragging or the
 * copy buttons create new acc_ref_parameter objects in that context under a target archive, set
 * used_in_child on each source parameter, delete its acc_Devices_Parameterss rows and save it.
 * That flag then decides checkability, drag payload, icons and button state. Save commits the
 * context; Cancel drops its changes and reloads every object shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using PowerExt;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Menu;

namespace ObleDex
{
    public partial class AssignParamsToChildDevices : Form
    {
        /// <summary>
        /// Root of both trees. Its Session supplies the context, and its archives and connected
        /// devices are read again on every fill, copy and reload.
        /// </summary>
        acc_RealDevice ParentDevice;
        acc_RealDevice CertainChild;
        /// <summary>
        /// Single unit of work shared by every object this form creates, deletes or edits. Save
        /// commits it, and Cancel drops it before reloading.
        /// </summary>
        dbPowerExtDataContext context;
        /// <summary>
        /// Hit info recorded by MouseDown. MouseMove reads its node and press point to decide when
        /// a drag starts.
        /// </summary>
        TreeListHitInfo dragStartHitInfo;
        /// <summary>
        /// Lookup that maps each EAdapterType numeric value to its name. It is registered in
        /// childrenTreeList's repository items by CreateAdapterTypeLookUp.
        /// </summary>
        RepositoryItemLookUpEdit adapterTypeLookUp;
        /// <summary>
        /// Order matters here. InitializeComponent must create the trees before they are filled,
        /// and SetButtonAvailability runs last so it reads the filled trees.
        /// </summary>
        public AssignParamsToChildDevices(acc_RealDevice parent, acc_RealDevice child = null)
        {
            InitializeComponent();

            ParentDevice = parent;

            // The as-cast yields null when the session is another type. All creates, removes,
            // commits and drops in this form go through this field.
            context = ParentDevice.Session as dbPowerExtDataContext;
            CreateAdapterTypeLookUp();
            FillParentTree();            
            FillChildrenTree();
            SetButtonAvailability();
        }

        /// <summary>
        /// Builds three levels: the device, its archives and their parameters. Each row holds
        /// [name, logical_id], matching the Name and logical_id columns. State images index the
        /// designer's image list: 0 device, 1 archive, 2 free parameter, 3 parameter already given
        /// to a child.
        /// </summary>
        private void FillParentTree()
        {
            parentTreeList.BeginUnboundLoad();
            // Standard mode lets the tree start its own node drags, which BeforeDragNode and
            // CalcNodeDragImageIndex then restrict.
            parentTreeList.DragNodesMode = TreeListDragNodesMode.Standard;
            // Add родительского устройства
            var node = parentTreeList.AppendNode(
                new object[] { ParentDevice.Name }, null,
                tag: ParentDevice
                );
            node.StateImageIndex = 0;
            // Add адаптеров параметров родительского устройства
            foreach (acc_ref_adapters ad in ParentDevice.acc_ref_adapterss.OrderBy(ad => ad.logical_id))
            {
                // Archives are taken in logical_id order, so sibling rows appear in ascending
                // index order. The node tag is the archive itself, which later handlers test by
                // type.
                var adapterNode = parentTreeList.AppendNode(
                    new object[] { ad.Name, ad.logical_id }, parentNode: null ?? node, ad);
                adapterNode.StateImageIndex = 1;
                // Add параметров родительского устройства
                foreach (acc_ref_parameter par in ad.acc_ref_parameters.OrderBy(par => par.logical_id))
                {
                    // Copied to a local because the lambda in the stale-flag check below captures
                    // it.
                    var refPar = par;

                    // Clears a used_in_child flag that no longer matches a copy. It follows
                    // adapter_parameters to every acc_ref_parameter sharing it, keeps those whose
                    // archive belongs to a direct connected device, and looks for one with the
                    // same logical_id. If none is found, the flag is cleared and saved at once.
                    // Copies under second-level devices are not counted by this check.
                    if(refPar.used_in_child)
                    {
                        // проверяем, что параметр еще привязан к архиву одного из подключенных устройств
                        if (!refPar.adapter_parameters.acc_ref_parameters.Select(ap => ap.ref_adapters).Where(ra => ParentDevice.acc_RealDeviceCollection.Contains(ra.real_device)).SelectMany(ra => ra.acc_ref_parameters).Any(p => p.logical_id == refPar.logical_id))
                        {
                            refPar.used_in_child = false;
                            refPar.Save();
                        }
                    }
                        
                    var paramNode = parentTreeList.AppendNode(
                        new object[] { refPar.adapter_parameters.PARAMETER_NAME, refPar.logical_id }, adapterNode,
                        tag: refPar);
                    // The arrow-down icon marks a parameter already handed to a child.
                    // NodeCellStyle keeps it in step on every repaint.
                    paramNode.StateImageIndex = refPar.used_in_child ? 3 : 2;
                }
            }
            parentTreeList.EndUnboundLoad();
            // Shows only the root level expanded on open.
            parentTreeList.ExpandToLevel(0);
        }

        /// <summary>
        /// Unlike the parent tree, rows here carry only a name value, and archives keep their
        /// collection order. Devices connected below the second level are not added.
        /// </summary>
        private void FillChildrenTree()
        {
            // Add подключенных к родительскому устройству устройств
            childrenTreeList.BeginUnboundLoad();
            foreach (acc_RealDevice real_dev in ParentDevice.acc_RealDeviceCollection)
            {
                // Each row's tag holds the domain object (device, archive or parameter). Delete,
                // copy and validate handlers branch on that tag type.
                var node =
                    childrenTreeList.AppendNode(
                        new object[] { real_dev.Name },
                        null,
                        tag:real_dev
                        );
                node.StateImageIndex = 0;
                // Add архивов
                foreach (acc_ref_adapters arch in real_dev.acc_ref_adapterss)
                {
                    var archNode = 
                        childrenTreeList.AppendNode(
                            new object[] { arch.Name },
                            node,
                            tag: arch
                            );
                    archNode.StateImageIndex = 1;
                    // Add параметров архивов
                    foreach (acc_ref_parameter archPar in arch.acc_ref_parameters)
                    {
                        var paramNode =
                            childrenTreeList.AppendNode(
                                new object[] { archPar.adapter_parameters.PARAMETER_NAME },
                                archNode,
                                tag: archPar
                                );
                        paramNode.StateImageIndex = 2;
                    }
                }
                // Add подключенных устройств 2-го уровня
                foreach (acc_RealDevice child in real_dev.acc_RealDeviceCollection)
                {
                    var child_node =
                        childrenTreeList.AppendNode(
                            new object[] { child.Name },
                            node,
                            tag: child
                            );
                    child_node.StateImageIndex = 0;
                    // Add архивов
                    foreach (acc_ref_adapters child_arch in child.acc_ref_adapterss)
                    {
                        var child_archNode =
                            childrenTreeList.AppendNode(
                                new object[] { child_arch.Name },
                                child_node,
                                tag: child_arch
                                );
                        child_archNode.StateImageIndex = 1;
                        // Add параметров архивов
                        foreach (acc_ref_parameter child_archPar in child_arch.acc_ref_parameters)
                        {
                            var child_paramNode =
                                childrenTreeList.AppendNode(
                                    new object[] { child_archPar.adapter_parameters.PARAMETER_NAME },
                                    child_archNode,
                                    tag: child_archPar
                                    );
                            child_paramNode.StateImageIndex = 2;
                        }
                    }
                }
            }
            childrenTreeList.EndUnboundLoad();
            childrenTreeList.ExpandToLevel(0);
        }

      

        /// <summary>
        /// Records the start point only for a plain left press. Presses with Ctrl or Shift are left
        /// to multi-selection and do not record a new point.
        /// </summary>
        private void parentTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ModifierKeys == Keys.None)
            {
                TreeList tl = sender as TreeList;
                dragStartHitInfo = tl.CalcHitInfo(e.Location);
            }
        }

        /// <summary>
        /// Starts a drag once the pointer leaves a DragSize rectangle centred on the press point,
        /// and only if the pressed node is checked. Example: with a 4x4 DragSize and a press at
        /// (100,50), the rectangle covers x 98..101, so moving to (102,50) starts the drag. The
        /// payload is every checked parameter node that is not used_in_child, not just the pressed
        /// node.
        /// </summary>
        private void parentTreeList_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && dragStartHitInfo != null && dragStartHitInfo.Node != null && dragStartHitInfo.Node.Checked)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(dragStartHitInfo.MousePoint.X - dragSize.Width / 2,
                    dragStartHitInfo.MousePoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(e.Location))
                {
                    ((TreeList)sender).DoDragDrop(parentTreeList.GetAllCheckedNodes().Where(node => node.Tag is acc_ref_parameter).Where(node => !((node.Tag as acc_ref_parameter).used_in_child)).ToList(), DragDropEffects.Move);

                }
            }
        }

        /// <summary>
        /// Returns null when the dragged data is not a List&lt;TreeListNode&gt;, for example files
        /// from outside. Every caller checks for that.
        /// </summary>
        List<TreeListNode> GetDragNodes(IDataObject data)
        {
            return data.GetData(typeof(List<TreeListNode>)) as List<TreeListNode>;
        }

        /// <summary>
        /// Handles a drop onto a connected device's tree. A drop on an archive uses that archive,
        /// and a drop on a parameter uses the parameter's parent archive. Drops on device rows or
        /// empty space do nothing. Each dragged parameter is cloned under the archive, and its
        /// source is flagged and saved as in copySelectedButton_Click.
        /// </summary>
        private void childrenTreeList_DragDrop(object sender, DragEventArgs e)
        {
            var dragNodes = GetDragNodes(e.Data);

            if (dragNodes != null)
            {
                var args = e.GetDXDragEventArgs(childrenTreeList);
                TreeListNode target = args.TargetNode;
                if (target != null)
                {
                    e.Effect = DragDropEffects.None;
                    if (target.Tag is acc_ref_adapters || target.Tag is acc_ref_parameter)
                    {
                        // Because of the type test above, targetNode here is always an archive
                        // row.
                        TreeListNode targetNode = target.Tag is acc_ref_adapters ? target : target.ParentNode;
                        acc_ref_adapters targetArchive = targetNode.Tag as acc_ref_adapters;
                        childrenTreeList.BeginUnboundLoad();
                        foreach (TreeListNode dragNode in dragNodes)
                        {
                            // Создаем clone параметра для переноса в подключенное устройство
                            acc_ref_parameter refParameter = dragNode.Tag as acc_ref_parameter;

                            // The clone shares adapter_parameters and keeps the source logical_id,
                            // so both sides refer to the same parameter definition and index.
                            var child = new acc_ref_parameter(context)
                            {
                                adapter_parameters = refParameter.adapter_parameters,
                                logical_id = refParameter.logical_id,
                                ref_adapters = targetArchive
                            };

                            // param_type is copied only when set, so a null source leaves the
                            // clone's own value untouched.
                            if (refParameter.param_type != null)
                            {
                                child.param_type = refParameter.param_type;
                            }

                            var childNode = childrenTreeList.AppendNode(
                                new object[] { child.adapter_parameters.PARAMETER_NAME }, targetNode,
                                tag: child); childNode.StateImageIndex = 2;

                            // Marking the source used_in_child keeps it out of later drags and
                            // copies. Its per-device parameter rows are deleted before the save so
                            // both changes are saved together.
                            refParameter.used_in_child = true;
                            ClearDeviceParameterCollection(refParameter);
                            refParameter.Save();
                        }
                        childrenTreeList.EndUnboundLoad();
                        // Repaint runs NodeCellStyle again, which switches the moved parameters to
                        // the arrow-down icon and grey background.
                        parentTreeList.Refresh();
                    }
                }
            }
        }

        private void childrenTreeList_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// The parent tree accepts no drops, so parameters only move from left to right.
        /// </summary>
        private void parentTreeList_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
        }

        private void parentTreeList_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// An index of -1 shows no drag image for unchecked nodes. Checked nodes show image 0.
        /// </summary>
        private void parentTreeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
             if (!e.Node.Checked) e.ImageIndex = -1;
             else e.ImageIndex = 0;
                        
        }

        /// <summary>
        /// Limits the tree's own node drag to checked nodes and, among parameters, to those not yet
        /// given to a child. A checked but used parameter is still refused.
        /// </summary>
        private void parentTreeList_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
           
            if (!e.Node.Checked)
            {
                e.CanDrag = false;
            }

            if (e.Node.Tag is acc_ref_parameter )
            {
                acc_ref_parameter targetParameter = e.Node.Tag as acc_ref_parameter;
                if (targetParameter.used_in_child) e.CanDrag = false;
            }
        }

        /// <summary>
        /// The Move effect is offered only for a non-empty node list from this form. Any other data
        /// keeps the default effect, so nothing can be dropped.
        /// </summary>
        private void childrenTreeList_DragEnter(object sender, DragEventArgs e)
        {
            var dragNodes = GetDragNodes(e.Data);
            if (dragNodes != null)
            {
                if (dragNodes.Any()) e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Runs on every cell paint, so it also resyncs icons with used_in_child after any copy or
        /// delete. For a device that is not a registrar, it also forces used parameters unchecked.
        /// Exceptions while styling are swallowed, leaving the cell with default look.
        /// </summary>
        private void parentTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Node.Tag is acc_ref_parameter)
                {
                    acc_ref_parameter param = e.Node.Tag as acc_ref_parameter;
                    if (param.used_in_child)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
                        e.Node.StateImageIndex = 3;
                        // Registrar devices may keep a used parameter checked. This matches
                        // BeforeCheckNode, which lets only registrars check such parameters.
                        if (!param.ref_adapters.real_device.IsRegistrar())
                            e.Node.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        e.Node.StateImageIndex = 2;
                    }
                }
            }
            catch { }
            
        }

        /// <summary>
        /// The designer wires this handler to the delete button of both repositoryItemButtonEdit1
        /// and repositoryItemButtonEdit2. It acts on the focused node, not on the button's owner.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var node = childrenTreeList.FocusedNode;

            // When an archive with children is removed, its parameter rows are cleared but the
            // archive row stays on screen. An empty archive row is deleted outright. used_in_child
            // on the parent's matching parameters is not changed in this branch.
            if (node.Tag is acc_ref_adapters)
            {
                var arch = node.Tag as acc_ref_adapters;
                if (node.HasChildren)
                {
                    context.Remove(arch, true);
                    node.Nodes.Clear();
                }
                else
                {
                    context.Remove(arch, true);
                    childrenTreeList.DeleteNode(node);
                }
            }
            else if (node.Tag is acc_ref_parameter)
            {
                var par = node.Tag as acc_ref_parameter;
                // Matches the parent's parameter by shared adapter_parameters only, taking the
                // first hit. The cleared flag is not saved here; it is persisted only when the
                // context is committed.
                var oParentNode = ParentDevice.acc_ref_adapterss.SelectMany(ad => ad.acc_ref_parameters).FirstOrDefault(p => p.adapter_parameters == par.adapter_parameters);
                if (oParentNode != null)
                    oParentNode.used_in_child = false;
                context.Remove(par, true);
                childrenTreeList.DeleteNode(node);     
            }

            parentTreeList.Refresh();
        }
        
        /// <summary>
        /// Device names become read-only text. Archive names get repositoryItemButtonEdit2, whose
        /// text stays editable and is written back in childrenTreeList_ValidateNode. Parameter rows
        /// keep the column's repositoryItemButtonEdit1, which allows delete only.
        /// </summary>
        private void childrenTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            //устройства
            if (e.Node.Tag is acc_RealDevice && e.Column == childrenNameColumn)
            {
                e.RepositoryItem = repositoryItemTextEdit1;
            }
            //архивы
            if (e.Node.Tag is acc_ref_adapters && e.Column == childrenNameColumn)
            {
                e.RepositoryItem = repositoryItemButtonEdit2;
            }
        }

        /// <summary>
        /// Copies checked, still-free parent parameters into the focused archive. If the focused
        /// device has no archives, one is created first and used as the target. If the focus is on
        /// a device that already has archives, or on a parameter row, nothing is copied.
        /// </summary>
        private void copySelectedButton_Click(object sender, EventArgs e)
        {
            var NodesToCopyFrom = parentTreeList.GetAllCheckedNodes().Where(node => node.Tag is acc_ref_parameter).Where(node => !((node.Tag as acc_ref_parameter).used_in_child)).ToList();

            var destination = childrenTreeList.FocusedNode;

            if (NodesToCopyFrom != null && destination != null)
            {
                //если фокус на устройстве без архивов, создаем для него новый архив
                if (destination.Tag is acc_RealDevice)
                {
                    var dev = destination.Tag as acc_RealDevice;
                    if (dev != null && dev.acc_ref_adapterss.Count == 0)
                    {
                        // The archive takes the original device's name only when that device has
                        // exactly one adapter. A null OriginalDev makes null == 1 false, so "Новый
                        // архив" is used.
                        var ad_name = dev.OriginalDev?.adapters.Count == 1 ? dev.OriginalDev?.adapters[0].ADAPTER_NAME : "Новый архив";
                        var ad = new acc_ref_adapters(dev.Session) { real_device = dev, Name = ad_name };
                        // This new archive is saved at once and its row replaces the destination,
                        // so the copy loop below targets it.
                        ad.Save();
                        destination = childrenTreeList.AppendNode(new object[] { ad.Name }, destination, tag: ad);
                        destination.ExpandAll();
                    }
                }

                // NodesToCopyFrom comes from ToList and is never null; an empty list skips the
                // copy.
                if (NodesToCopyFrom.Any() && destination.Tag is acc_ref_adapters)
                {
                    var ad = destination.Tag as acc_ref_adapters;
                    childrenTreeList.BeginUnboundLoad();
                    foreach (var node in NodesToCopyFrom)
                    {
                        // Создаем clone параметра для переноса в подключенное устройство
                        acc_ref_parameter refParameter = node.Tag as acc_ref_parameter;

                        var child = new acc_ref_parameter(context)
                        {
                            adapter_parameters = refParameter.adapter_parameters,
                            logical_id = refParameter.logical_id,
                            ref_adapters = ad,
                        };

                        if (refParameter.param_type != null)
                        {
                            child.param_type = refParameter.param_type;
                        }

                        var childNode = childrenTreeList.AppendNode(
                            new object[] { child.adapter_parameters.PARAMETER_NAME }
                            , destination, tag: child
                            ); childNode.StateImageIndex = 2;

                        refParameter.used_in_child = true;
                        ClearDeviceParameterCollection(refParameter);
                        refParameter.Save();
                    }
                    // Expands the target archive so the new parameter rows are visible after the
                    // unbound load ends.
                    destination.ExpandAll();
                    childrenTreeList.EndUnboundLoad();
                    parentTreeList.Refresh();
                }


            }
        }

        /// <summary>
        /// For each checked parent archive, creates an archive with the same name under the focused
        /// device and copies all of that archive's free parameters into it, checked or not. A
        /// device that already has an archive with that name is skipped entirely. The archive's
        /// logical_id is not carried over.
        /// </summary>
        private void copyAdapterButton_Click(object sender, EventArgs e)
        {
            // This is a deferred query, so it is run again by Any and by foreach, each time over
            // the current check state.
            var AdaptersToCopyFrom = parentTreeList.GetAllCheckedNodes().Where(node => node.Tag is acc_ref_adapters);
            var destination = childrenTreeList.FocusedNode;

            if (AdaptersToCopyFrom != null && destination != null)
            {
                //если фокуса на устройстве и имеются выделенные архивы, добавление архивов
                if (AdaptersToCopyFrom.Any() && destination.Tag is acc_RealDevice)
                {
                    var dev = destination.Tag as acc_RealDevice;
                    childrenTreeList.BeginUnboundLoad();
                    foreach (var node in AdaptersToCopyFrom)
                    {
                        var destAd = node.Tag as acc_ref_adapters;
                        // Archive names act as the duplicate key, so pressing the button twice
                        // does not create a second copy of the same archive.
                        if (!dev.acc_ref_adapterss.Any(ra => ra.Name == destAd.Name))
                        {
                            // The archive is created in the context without its own Save call
                            // here; it is stored when the context is committed.
                            var newArchive = new acc_ref_adapters(context)
                            {
                                Name = destAd.Name,
                                real_device = dev
                            };
                            var newArchNode = childrenTreeList.AppendNode(
                                    new object[] { newArchive.Name }
                                    , destination, tag: newArchive
                                    ); newArchNode.StateImageIndex = 1;                           

                            foreach (var destPar in destAd.acc_ref_parameters)
                            {
                                // Parameters already given to a child stay with their current
                                // holder, so the new archive can end up with fewer rows than its
                                // source.
                                if (!destPar.used_in_child)
                                {
                                    var child = new acc_ref_parameter(context)
                                    {
                                        adapter_parameters = destPar.adapter_parameters,
                                        logical_id = destPar.logical_id,
                                        ref_adapters = newArchive
                                    };

                                    if (destPar.param_type != null)
                                    {
                                        child.param_type = destPar.param_type;
                                    }

                                    var childNode = childrenTreeList.AppendNode(
                                new object[] { child.adapter_parameters.PARAMETER_NAME }
                                , newArchNode, tag: child
                                ); childNode.StateImageIndex = 2;

                                    destPar.used_in_child = true;
                                    ClearDeviceParameterCollection(destPar);
                                    destPar.Save();
                                }
                                

                            }
                            newArchNode.ExpandAll();
                        }                      
                    }
                    childrenTreeList.EndUnboundLoad();
                    parentTreeList.Refresh();
                }

            }
        }

        /// <summary>
        /// Like copyAdapterButton_Click, but over every parent archive regardless of checks. It
        /// needs a device row in focus and also skips archives whose name the device already has.
        /// </summary>
        private void copyAllButton_Click(object sender, EventArgs e)
        {
            
            var destination = childrenTreeList.FocusedNode;

            if (destination != null && destination.Tag is acc_RealDevice)
            {
                var dev = destination.Tag as acc_RealDevice;             
                childrenTreeList.BeginUnboundLoad();
                foreach (var ad in ParentDevice.acc_ref_adapterss)
                {
                    if (!dev.acc_ref_adapterss.Any(ra => ra.Name == ad.Name))
                    {
                        var destAd = new acc_ref_adapters(context)
                        {
                            Name = ad.Name,
                            real_device = dev
                        };
                        var newArchNode = childrenTreeList.AppendNode(
                                new object[] { destAd.Name }
                                , destination, tag: destAd
                                ); newArchNode.StateImageIndex = 1;

                        foreach (var par in ad.acc_ref_parameters)
                        {
                            if (!par.used_in_child)
                            {
                                var child = new acc_ref_parameter(context)
                                {
                                    adapter_parameters = par.adapter_parameters,
                                    logical_id = par.logical_id,
                                    ref_adapters = destAd
                                };

                                if (par.param_type != null)
                                {
                                    child.param_type = par.param_type;
                                }

                                var childNode = childrenTreeList.AppendNode(
                            new object[] { child.adapter_parameters.PARAMETER_NAME }
                            , newArchNode, tag: child
                            ); childNode.StateImageIndex = 2;

                                par.used_in_child = true;
                                ClearDeviceParameterCollection(par);
                                par.Save();
                            }


                        }
                        newArchNode.ExpandAll();
                    }
                }
                childrenTreeList.EndUnboundLoad();
                parentTreeList.Refresh();
            }
        }

        private void copyStructureButton_Click(object sender, EventArgs e)
        {
        }

        private void copyStructureForAllButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Also called from AfterCheckNode and AfterFocusNode. The copy-selected button needs only
        /// checked free parameters, because its handler can create a target archive itself. The
        /// copy-archives and copy-all buttons need a device in focus. Both structure buttons stay
        /// disabled.
        /// </summary>
        private void SetButtonAvailability()
        {
            copySelectedParamsButton.Enabled = ParentHasCheckedParams;
            copyAdapterButton.Enabled = ParentHasCheckedAdapters && ChildrenHasFocusedDevice;
            copyAllButton.Enabled = ChildrenHasFocusedDevice;
            copyStructureButton.Enabled = false; copyStructureForAllButton.Enabled = false;
        }

        /// <summary>
        /// Same filter as the drag payload and copy-selected: checked parameter nodes that are not
        /// used_in_child.
        /// </summary>
        bool ParentHasCheckedParams
        {
            get
            {
                return parentTreeList.GetAllCheckedNodes().Any(node => node.Tag is acc_ref_parameter && !(node.Tag as acc_ref_parameter).used_in_child);
            }         
        }

        /// <summary>
        /// True when any archive row in the parent tree is checked.
        /// </summary>
        bool ParentHasCheckedAdapters
        {
            get
            {
                return parentTreeList.GetAllCheckedNodes().Any(node => node.Tag is acc_ref_adapters);
            }
        }

        bool ChildrenHasFocusedAdapter
        {
            get
            {
                if (childrenTreeList.FocusedNode != null)
                {
                    if (childrenTreeList.FocusedNode.Tag is acc_ref_adapters)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only when the focused row's tag is a device. Archive and parameter rows give false.
        /// </summary>
        bool ChildrenHasFocusedDevice
        {
            get
            {
                if (childrenTreeList.FocusedNode != null)
                {
                    if (childrenTreeList.FocusedNode.Tag is acc_RealDevice) return true;
                }
                return false;
            }
        }

        private void parentTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            SetButtonAvailability();
        }

        private void childrenTreeList_AfterFocusNode(object sender, NodeEventArgs e)
        {
            SetButtonAvailability();
        }


        /// <summary>
        /// добавление меню добавления архива
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void childrenTreeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {          
            // Setting FocusedNode also raises AfterFocusNode, which updates button state for the
            // right-clicked row.
            if (e.Menu is DevExpress.XtraTreeList.Menu.TreeListNodeMenu)
            {
                childrenTreeList.FocusedNode = (e.Menu as DevExpress.XtraTreeList.Menu.TreeListNodeMenu).Node; //DXPopupMenu не имеет аргумента node, поэтому этот момент приходится обрабатывать дополнительно
                if (childrenTreeList.FocusedNode.Tag is acc_RealDevice)
                {
                    e.Menu.Items.Add(new DXMenuItem("Добавить новый архив", AddNewJournal_ItemClick));
                }
            }
        }

        /// <summary>
        /// Runs from the context menu, so the focused node is the device row set in
        /// childrenTreeList_PopupMenuShowing. Moving focus to the new archive lets the next
        /// copy-selected press target it directly.
        /// </summary>
        private void AddNewJournal_ItemClick(object sender, EventArgs e)
        {
            var node = childrenTreeList.FocusedNode;
            var dev = node.Tag as acc_RealDevice;
            var ad_name = "Новый архив";
            var ad = new acc_ref_adapters(context) { real_device = dev, Name = ad_name };
            var adNode = childrenTreeList.AppendNode(new object[] { ad.Name }, node, tag: ad); adNode.StateImageIndex = 1;
            ad.Save();
            childrenTreeList.FocusedNode = adNode;
        }

        /// <summary>
        /// Create the LookUpEdit control.
        /// </summary>
        private void CreateAdapterTypeLookUp()
        {
            // Create the LookUpEdit control.
            adapterTypeLookUp = new RepositoryItemLookUpEdit();
            // Call the BeginInit() method before setting all of the control's properties.
            adapterTypeLookUp.BeginInit();
            // Specify the data source.
            adapterTypeLookUp.DataSource = CreateAdapterTypeDictionary();
            // Assign the desired display and value members.
            adapterTypeLookUp.DisplayMember = "Value";
            // Stores the enum's numeric value as the edit value and shows its name.
            adapterTypeLookUp.ValueMember = "Key";
            // Add a "key" column to the LookUp's column collection.
            LookUpColumnInfo column_key = new LookUpColumnInfo("Key", "Key", 0);
            column_key.Visible = false;
            adapterTypeLookUp.Columns.Add(column_key);
            // Add additional columns if they are needed by LookUp users.
            LookUpColumnInfo column_name = new LookUpColumnInfo("Value", "Тип", 0);
            adapterTypeLookUp.Columns.Add(column_name);
            // Add a drop-down button that completely embraces the LookUpEdit editor.
            adapterTypeLookUp.Buttons.Add(new EditorButton() { Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Combo });
            // Allows the cell to be cleared back to null.
            adapterTypeLookUp.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            // Call the EndInit() method after setting all of the control's properties.
            adapterTypeLookUp.EndInit();

            // Add the LookUp control to the tree list's RepositoryItems collection.
            childrenTreeList.RepositoryItems.Add(adapterTypeLookUp);

        }  


        /// <summary>
        /// Create the data source to fill the LookUp control.
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, string> CreateAdapterTypeDictionary()
        {
            // One entry per EAdapterType member. Dictionary.Add throws if two members share a
            // numeric value.
            Dictionary<int, string> data = new Dictionary<int, string>();
            foreach (EAdapterType adapterType in Enum.GetValues(typeof(EAdapterType)))
            {
                data.Add((int)adapterType, adapterType.ToString());
            }      
            return data;
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK. When the form is shown modally, it
        /// closes after this handler whether or not the commit succeeded.
        /// </summary>
        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            try
            {
                context.CommitChanges();
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back and the message shown only if it is
                // non-empty.
                context.RollbackTransaction();
                if (ex.Message.Length > 0) MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel. DropChanges discards the pending work, and
        /// ReloadAll then refreshes every object the form touched.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            context.DropChanges();
            //перезагрузить все объекты
            ReloadAll();
        }

        /// <summary>
        /// Reloads each parameter, then its archive, then the archive's parameter collection, and
        /// then the owner's archive collection. It covers the parent, direct connected devices and
        /// their connected devices, the same two levels the right-hand tree shows.
        /// </summary>
        void ReloadAll()
        {
            foreach (var ad in ParentDevice.acc_ref_adapterss)
            {
                foreach (var p in ad.acc_ref_parameters)
                {
                    p.Reload();
                }
                ad.Reload();
                ad.acc_ref_parameters.Reload();
            }
            ParentDevice.acc_ref_adapterss.Reload();

            foreach (var dev in ParentDevice.acc_RealDeviceCollection)
            {
                foreach (var cdev in dev.acc_RealDeviceCollection)
                {
                    foreach (var cad in cdev.acc_ref_adapterss)
                    {
                        foreach (var cp in cad.acc_ref_parameters)
                        {
                            cp.Reload();
                        }
                        cad.Reload();
                        cad.acc_ref_parameters.Reload();
                    }
                    cdev.acc_ref_adapterss.Reload();
                    cdev.Reload();
                }

                foreach (var cad in dev.acc_ref_adapterss)
                {
                    foreach (var cp in cad.acc_ref_parameters)
                    {
                        cp.Reload();
                    }
                    cad.Reload();
                    cad.acc_ref_parameters.Reload();
                }
                dev.acc_ref_adapterss.Reload();
                dev.Reload();
            }

            ParentDevice.Reload();
        }

        private void repositoryItemButtonEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// Used parameters cannot be checked unless their device is a registrar, which keeps them
        /// out of the copy and drag sets.
        /// </summary>
        private void parentTreeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            if (e.Node.Tag is acc_ref_parameter)
            {
                acc_ref_parameter currentParameter = e.Node.Tag as acc_ref_parameter;
                if (!currentParameter.ref_adapters.real_device.IsRegistrar() && currentParameter.used_in_child)
                {
                    e.CanCheck = false;
                }
            }
        }

        /// <summary>
        /// Writes an edited archive name back to its acc_ref_adapters. If the conversion fails, the
        /// node's ErrorText is shown when non-empty.
        /// </summary>
        private void childrenTreeList_ValidateNode(object sender, ValidateNodeEventArgs e)
        {
            try
            {
                if (e.Node.Tag is acc_ref_adapters)
                {
                    acc_ref_adapters arch = (acc_ref_adapters)e.Node.Tag;
                    // Column 0 is childrenNameColumn, so this reads the edited name text.
                    arch.Name = e.Node[0].ToString();
                }
            }
            catch
            {
                if (e.ErrorText.Length > 0) MessageBox.Show(e.ErrorText);
            }

        }

        /// <summary>
        /// Device rows get the read-only text editor in the index column. Archive and parameter
        /// rows get a fresh lookup each time, built from their current siblings, so the offered
        /// indexes track added or moved items. Exceptions leave the default editor in place.
        /// </summary>
        private void parentTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            try
            {
                if (e.Column == logicalIdColumn)
                {
                    if (e.Node.Tag is acc_RealDevice)
                    {
                        e.RepositoryItem = deviceRepositoryItemTextEdit;
                    }
                    else if (e.Node.Tag is acc_ref_adapters || e.Node.Tag is acc_ref_parameter)
                    {
                        e.RepositoryItem = new RepositoryItemLookUpEdit();
                        (e.RepositoryItem as RepositoryItemLookUpEdit).DataSource = GetLogicalIdListForLookUp(e.Node);
                        (e.RepositoryItem as RepositoryItemLookUpEdit).DisplayMember = "Value";
                        (e.RepositoryItem as RepositoryItemLookUpEdit).ValueMember = "Value";
                    }

                }
            }
            catch { }
            
        }

        private void parentTreeList_ValidateNode(object sender, ValidateNodeEventArgs e)
        {
            
        }

        
        
        /// <summary>
        /// Generates a list of available logical indexes
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        BindingList<LogicalId> GetLogicalIdListForLookUp(TreeListNode node)
        {
            // Offers indexes 0 up to the larger of the sibling count and the highest sibling index
            // plus one. Example: archives with logical_id 0, 1 and 5 give max(3, 6) = 6, so
            // indexes 0..5. Archives are compared within their device, and parameters within their
            // archive.
            var available_indexes = new List<int>();
            var bindingList = new BindingList<LogicalId>();
            
            if (node.Tag is acc_ref_adapters)
            {
                var ra = node.Tag as acc_ref_adapters;
                available_indexes = Enumerable.Range(0, Math.Max(ra.real_device.acc_ref_adapterss.Count, ra.real_device.acc_ref_adapterss.Max(r => r.logical_id) + 1)).ToList();
            }
            else
            {
                var refPar = node.Tag as acc_ref_parameter;
                available_indexes = Enumerable.Range(0, Math.Max(refPar.ref_adapters.acc_ref_parameters.Count, refPar.ref_adapters.acc_ref_parameters.Max(rp => rp.logical_id) + 1)).ToList();
            }
            foreach (var i in available_indexes)
            {
                bindingList.Add(new LogicalId(i));
            }
            return bindingList;
        }

        private void parentTreeList_ShownEditor(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Changing an index swaps it with a sibling. If exactly one sibling already holds the new
        /// value, it takes the old value and its row is updated, then the edited item takes the new
        /// value. Example: archive A at 2 set to 0 while B holds 0 gives B = 2 and A = 0. If two or
        /// more siblings share the value, none is swapped.
        /// </summary>
        private void parentTreeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == logicalIdColumn)
            {
                // The lookup's value member is LogicalId.Value and the column is unbound Integer,
                // so the cell holds a boxed int.
                var newValue = (int)e.Value;
                if (e.Node.Tag is acc_ref_adapters)
                {
                    var ra = e.Node.Tag as acc_ref_adapters;
                    var old_logical_id = ra.logical_id;
                    var adapters = ra.real_device.acc_ref_adapterss.Where(ad => ad.logical_id == newValue).ToList();
                    // Picking the item's own current index finds only the item itself, so its
                    // value is set to the old one and then back, leaving it unchanged.
                    if (adapters.Count == 1)
                    {
                        adapters[0].logical_id = old_logical_id;
                        adapters[0].Save();
                        // Only the edited row's siblings are searched. Archive rows sit under the
                        // device row, and parameter rows under their archive row.
                        var oldNode = e.Node.ParentNode.Nodes.FirstOrDefault(n => n.Tag == adapters[0]);
                        if (oldNode != null)
                            oldNode.SetValue(logicalIdColumn, old_logical_id);
                    }
                    ra.logical_id = newValue;
                    ra.Save();
                }

                else if (e.Node.Tag is acc_ref_parameter)
                {
                    var rp = e.Node.Tag as acc_ref_parameter;
                    var old_logical_id = rp.logical_id;
                    var parameters = rp.ref_adapters.acc_ref_parameters.Where(par => par.logical_id == newValue).ToList();
                    if (parameters.Count == 1)
                    {
                        parameters[0].logical_id = old_logical_id;
                        parameters[0].Save();
                        var oldNode = e.Node.ParentNode.Nodes.FirstOrDefault(n => n.Tag == parameters[0]);
                        if (oldNode != null)
                            oldNode.SetValue(logicalIdColumn, old_logical_id);
                    }
                    rp.logical_id = newValue;
                    rp.Save();
                }


            }
        }

        private void saveTemplateButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// очищает коллекцию acc_Devices_Parameters у параметра 
        /// необходимо при перемещении параметра на нижний уровень
        /// </summary>
        /// <param name="par"></param>
        private void ClearDeviceParameterCollection(acc_ref_parameter par)
        {
            // Copies the collection into a list first, so the loop does not walk a collection that
            // Delete may change.
            par.acc_Devices_Parameterss.ToList().ForEach(adp => adp.Delete());
        }



    }


}
