/*
 * Edits the resource cards attached to one acc_RealDevice. Each card is an acc_Devices object in
 * an XPO collection shown by a CardView. Its unbound columns read and write the card's
 * acc_AP_Resurs, acc_Point, customer and contract. Every XPCollection uses the one session held in
 * context, which the constructor or SetFilter sets and which every commit and rollback goes
 * through. The parameter column opens a popup grid: its checked rows become a comma-space list of
 * parameter ids, and SaveRefParamsSelectionForAccDeviceFix turns that list back into
 * acc_Devices_Parameters links. Changes to resource type, customer or contract trigger follow-up
 * rules that filter sub-resource types, assign or clear contracts and split shared account points;
 * rows are committed on validation and deletion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PowerExt;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraEditors.Controls;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using TagsBindingForms;

namespace ObleDex
{
    public class EditAccResourcesControl : Form
    {
        /// <summary>
        /// Marker Id for a tree-list node that is treated specially. Its level-type cell shows
        /// empty text and gets no editor, and clicks on it do not close the address popup.
        /// </summary>
        private const int FILTER_NODE_ID = -100000;

        /// <summary>
        /// Session shared by every XPCollection on the form. New objects are created in it, and
        /// ValidateRow, RowDeleted and SaveRefParamsSelectionForAccDeviceFix commit or roll back
        /// through it.
        /// </summary>
        dbPowerExtDataContext context;
        /// <summary>
        /// Customer of the focused card, captured when the contract editor is shown. New contracts
        /// added to contractsXpCollection get this customer, and the contract dictionary dialog is
        /// opened for it. It is null when the card has no customer.
        /// </summary>
        customers CurrentCustomer;
        /// <summary>
        /// Device whose cards are listed. New cards are attached to it in InitNewRow, and template
        /// saving is skipped while it is null.
        /// </summary>
        acc_RealDevice singleParentDevice = null;

        /// <summary>
        /// Both the session and the device are needed before any collection loads. When rd is null,
        /// the device and parameter collections keep no filter, and singleParentDevice stays null.
        /// </summary>
        public EditAccResourcesControl(dbPowerExtDataContext dbContext, acc_RealDevice rd)
        {
            InitializeComponent();
            ((System.ComponentModel.ISupportInitialize)levelTypeXpCollection).BeginInit();
            levelTypeXpCollection.ObjectType = typeof(acc_LevelType);
            ((System.ComponentModel.ISupportInitialize)levelTypeXpCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)postAddressXpCollection).BeginInit();
            postAddressXpCollection.ObjectType = typeof(acc_PostAdress);
            ((System.ComponentModel.ISupportInitialize)postAddressXpCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)refParamsXpCollection).BeginInit();
            refParamsXpCollection.ObjectType = typeof(acc_ref_parameter);
            ((System.ComponentModel.ISupportInitialize)refParamsXpCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)subresTypesXpCollection).BeginInit();
            subresTypesXpCollection.ObjectType = typeof(acc_ResursType);
            ((System.ComponentModel.ISupportInitialize)subresTypesXpCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)accDevicesXpCollection).BeginInit();
            accDevicesXpCollection.ObjectType = typeof(acc_Devices);
            ((System.ComponentModel.ISupportInitialize)accDevicesXpCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)resTypesXpCollection).BeginInit();
            resTypesXpCollection.ObjectType = typeof(acc_ResursType);
            ((System.ComponentModel.ISupportInitialize)resTypesXpCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)customersXpCollection).BeginInit();
            customersXpCollection.ObjectType = typeof(customers);
            ((System.ComponentModel.ISupportInitialize)customersXpCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)contractsXpCollection).BeginInit();
            contractsXpCollection.ObjectType = typeof(contracts);
            ((System.ComponentModel.ISupportInitialize)contractsXpCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)adpXpCollection).BeginInit();
            adpXpCollection.ObjectType = typeof(acc_Devices_Parameters);
            ((System.ComponentModel.ISupportInitialize)adpXpCollection).EndInit();
            context = dbContext;
            singleParentDevice = rd;

            // Every collection must share the one session, so that objects picked in lookups can
            // be assigned to the card's objects and committed together.
            accDevicesXpCollection.Session = context;
            customersXpCollection.Session = context;
            postAddressXpCollection.Session = context;
            refParamsXpCollection.Session = context;
            resTypesXpCollection.Session = context;
            levelTypeXpCollection.Session = context;
            subresTypesXpCollection.Session = context;
            adpXpCollection.Session = context;
            contractsXpCollection.Session = context;
            // Only root resource types, those with no Parent, are offered in the card's resource
            // lookup. Their children are offered per card through subresTypesXpCollection.
            resTypesXpCollection.Filter = new UnaryOperator(UnaryOperatorType.IsNull, "Parent");
            // Must run after the designer has created cardView1, because it replaces the editor of
            // the "refParams3" column.
            InitPopupContainerEdit();
            
            TreeAddressEvents();
            CreateCustomSearchLookUp();
            if (rd != null)
            {
                // Restricts the cards to those whose real_device is rd, compared by Id_RealDevice.
                accDevicesXpCollection.Filter = new BinaryOperator("real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal);
                // The parameter popup lists the parameters of rd's adapters, minus those whose
                // used_in_child equals true.
                refParamsXpCollection.Filter = new GroupOperator(GroupOperatorType.And,
                    new BinaryOperator("ref_adapters.real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal),
                    new BinaryOperator("used_in_child",true,BinaryOperatorType.NotEqual));
                // Focusing the first card and filtering its sub-resource types here gives the
                // popup a valid list before any focus change fires.
                if (cardView1.RowCount > 0)
                {
                    cardView1.FocusedRowHandle = 0;
                    UpdateSubResTypeCollectionFilter(cardView1.GetRow(0) as acc_Devices);
                }
            }
        }

        /// <summary>
        /// Rebinds the form to another device. The session is taken from the device itself, so that
        /// the form and the device's objects share one session afterwards. The cast fails with an
        /// exception if that session is not a dbPowerExtDataContext.
        /// </summary>
        public void SetFilter(acc_RealDevice rd)
        {
            singleParentDevice = rd;
            context = (dbPowerExtDataContext)rd.Session;
            accDevicesXpCollection.Session = context;
            customersXpCollection.Session = context;
            postAddressXpCollection.Session = context;
            refParamsXpCollection.Session = context;
            resTypesXpCollection.Session = context;
            levelTypeXpCollection.Session = context;
            subresTypesXpCollection.Session = context;
            adpXpCollection.Session = context;
            contractsXpCollection.Session = context;

            accDevicesXpCollection.Filter = new BinaryOperator("real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal);
            refParamsXpCollection.Filter = new GroupOperator(GroupOperatorType.And,
                new BinaryOperator("ref_adapters.real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal),
                new BinaryOperator("used_in_child", true, BinaryOperatorType.NotEqual));

            // Drops the address tree's column filters and the contract filter left over from the
            // previous device.
            treeAddresses.ClearColumnsFilter();
            contractsXpCollection.Filter = null;
            if (cardView1.RowCount > 0)
            {
                cardView1.FocusedRowHandle = 0;
                UpdateSubResTypeCollectionFilter(cardView1.GetRow(0) as acc_Devices);
            }
        }

        /// <summary>
        /// Re-reads every collection from the session. The popup grid is refreshed explicitly
        /// because it shows refParamsXpCollection through its own view.
        /// </summary>
        public void UpdateXpCollections()
        {
            accDevicesXpCollection.Reload();
            customersXpCollection.Reload();
            postAddressXpCollection.Reload();
            refParamsXpCollection.Reload();
            resTypesXpCollection.Reload();
            levelTypeXpCollection.Reload();
            subresTypesXpCollection.Reload();
            adpXpCollection.Reload();
            contractsXpCollection.Reload();
            popupGridView2.RefreshData();
        }

        private void treeList1_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }

        /// <summary>
        /// Supplies and stores the card's unbound columns. Reads take values from the card's
        /// acc_AP_Resurs and its acc_Point, and writes push edited values back into them. The
        /// parameter column's value is the comma-space id string built by
        /// GetAccDeviceRefParamsString.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            acc_Devices dev = e.Row as acc_Devices;
            // Cards without a resource yield no value and accept no write for any column.
            if (dev.Id_AP_Resurs == null) return;
            if (e.IsGetData)
            {
                switch (e.Column.Name)
                {
                    case "resourceTypeGridColumn":
                        e.Value = dev.Id_AP_Resurs.Id_ResursType;
                        break;
                    case "selectedParamsGridColumn3":
                        e.Value = GetAccDeviceRefParamsString(dev);
                        break;
                    case "accPointAddressGridColumn":
                        e.Value = dev.Id_AP_Resurs.Id_acc_Point.Id_Adress;
                        break;
                    case "customerGridColumn":
                        e.Value = dev.Id_AP_Resurs.Id_acc_Point.Id_cusromer;
                        break;
                    case "contractGridColumn":
                        e.Value = dev.Id_AP_Resurs.contract;
                        break;
                }
            }
            else
            {
                // Write branch: the grid posts an edited value, keyed by column name.
                switch (e.Column.Name)
                {
                    case "resourceTypeGridColumn":
                        // A non-resource-type value becomes null through the as cast. The
                        // sub-resource list is then refiltered so the popup offers children of the
                        // new type.
                        dev.Id_AP_Resurs.Id_ResursType = e.Value as acc_ResursType;
                        UpdateSubResTypeCollectionFilter(dev);
                        break;
                    case "selectedParamsGridColumn3":
                        // The value is the id list produced by ri_QueryResultValue, for example
                        // "12, 40". Passing false makes the save commit at once, and the refresh
                        // re-reads the stored links for display.
                        SaveRefParamsSelectionForAccDeviceFix(dev, e.Value.ToString(),false);
                        cardView1.RefreshData();
                        break;
                    case "accPointAddressGridColumn":
                        dev.Id_AP_Resurs.Id_acc_Point.Id_Adress = e.Value as acc_PostAdress;
                        break;
                    case "customerGridColumn":
                        dev.Id_AP_Resurs.Id_acc_Point.Id_cusromer = e.Value as customers;
                        break;
                    case "contractGridColumn":
                        // Other resources holding the chosen contract are detached first, so that
                        // the contract moves to this card's resource.
                        CheckIfContractWasAssignedToAnotherResource(dev.Id_AP_Resurs, e.Value as contracts);                       
                        dev.Id_AP_Resurs.contract = e.Value as contracts;
                        // An account point without a customer inherits the contract's customer. A
                        // null contract leaves it null.
                        if (dev.Id_AP_Resurs.Id_acc_Point.Id_cusromer == null) dev.Id_AP_Resurs.Id_acc_Point.Id_cusromer = dev.Id_AP_Resurs.contract?.customer;
                        cardView1.RefreshData();
                        break;
                }
            }
        }

        private void InitInnerGrid()
        {
        }

        /// <summary>
        /// Builds the popup editor for the parameter column. The editor stores the selected
        /// parameter ids as text, shows their names, and keeps the popup grid's check boxes in step
        /// with the stored value.
        /// </summary>
        void InitPopupContainerEdit()
        {
            InitInnerGrid();
            RepositoryItemPopupContainerEdit ri = new RepositoryItemPopupContainerEdit();
            ri.QueryResultValue += ri_QueryResultValue;
            ri.EditValueChanged += ri_EditValueChanged;
            ri.Popup += ri_Popup;
            ri.QueryPopUp += ri_QueryPopUp;
            ri.QueryDisplayText += ri_QueryDisplayText;
            // The text box cannot be typed into, so values only come from the popup's selection.
            ri.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            DevExpress.XtraEditors.PopupContainerControl popupControl = new PopupContainerControl();
            // The popup grid is moved out of its designer container into the new popup control,
            // which the editor opens at 500×300.
            popupControl.Controls.Add(popupGridControl2);
            popupControl.Size = new Size(500, 300);
            ri.PopupControl = popupControl;
            // Looks the column up by its field name "refParams3", so this editor replaces the one
            // the designer assigned to selectedParamsGridColumn3.
            cardView1.Columns["refParams3"].ColumnEdit = ri;
        }

        /// <summary>
        /// Turns the stored id list into parameter names. For "3, 7", objects 3 and 7 are fetched
        /// by key and the text shows their PARAMETER_NAME values joined with ", ".
        /// </summary>
        private void ri_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            List<string> textValues = new List<string>();
            if (e.EditValue != null) 
            {
                // Empty entries are dropped, so an empty value gives no ids and an empty display
                // text. int.Parse expects each entry to be a whole number.
                int[] ids = e.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.Parse(s)).ToArray();
                var res = (from qq in context.GetObjectsByKey(context.GetClassInfo<acc_ref_parameter>(), ids, true).Cast<acc_ref_parameter>() select qq.adapter_parameters.PARAMETER_NAME).ToList();
                textValues = res;
            }
            
            e.DisplayText = string.Join(", ", textValues);
        }

        private void ri_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Opening the popup re-checks the grid rows that match the ids in the editor's current
        /// value.
        /// </summary>
        private void ri_Popup(object sender, EventArgs e)
        {
            PopupContainerEdit edit = sender as PopupContainerEdit;
            UpdateSelection(edit, popupGridView2, true);
        }

        private void ri_EditValueChanged(object sender, EventArgs e)
        {
            PopupContainerEdit edit = sender as PopupContainerEdit;
            // Any value change reopens the popup if it is closed, then resyncs the check boxes
            // with the new value.
            if (!edit.IsPopupOpen) edit.ShowPopup();
            UpdateSelection(edit, popupGridView2, true);
        }

        /// <summary>
        /// Builds the edit value that the popup returns when it closes. Checked rows with ids 12
        /// and 40 give "12, 40"; with nothing checked, the value is an empty string.
        /// </summary>
        private void ri_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            int[] selectedRows = popupGridView2.GetSelectedRows();
            List<string> ids = new List<string>();
            // The view is grouped by adapter, and group rows can be checked too. Their handles are
            // negative, so the check skips them and keeps only parameter rows.
            foreach (int row in selectedRows)            
                if (row >= 0) ids.Add(popupGridView2.GetRowCellValue(row, refParamIdGridColumn).ToString());
            string editValue = string.Join(", ", ids);
            e.Value = editValue;
        }

        void UpdateSelection(PopupContainerEdit edit, GridView view)
        {
            view.BeginSelection();
            view.ClearSelection();
            if (edit != null)
                if (edit.EditValue != null)
                {
                    edit.Focus();
                    List<int> rowsList = GetSelection(edit.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.None), paramNameGridColumn, view);
                    foreach (int row in rowsList)
                    {
                        view.SelectRow(row);
                    }
                }
            view.EndSelection();
        }

        /// <summary>
        /// Overload used by the popup handlers. It matches rows on refParamIdGridColumn, the
        /// parameter id, and the bool argument only selects this overload.
        /// </summary>
        void UpdateSelection(PopupContainerEdit edit, GridView view,bool id)
        {
            // BeginSelection and EndSelection batch the clear and the re-selects, so the view
            // handles selection changes once instead of per row.
            view.BeginSelection();
            view.ClearSelection();
            if (edit != null)
                if (edit.EditValue != null)
                {
                    edit.Focus();
                    // The split keeps empty entries, so an empty value gives [""], which matches
                    // no row and leaves nothing selected.
                    List<int> rowsList = GetSelectionByIDs(edit.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.None), refParamIdGridColumn, view);
                    foreach (int row in rowsList)
                    {
                        view.SelectRow(row);
                    }
                }
            view.EndSelection();
        }

        List<int> GetSelection(string[] values,string fieldName,GridView view)
        {
            List<int> rowsList = new List<int>();            
            foreach (string value in values)
            {
                for (int i = 0; i < view.RowCount; i++)
                {
                    if (view.GetRowCellValue(i, fieldName).ToString() == value)
                        rowsList.Add(i);
                }
            }
            return rowsList;
        }

        List<int> GetSelection(string[] values, GridColumn column, GridView view)
        {
            List<int> rowsList = new List<int>();
            foreach (string value in values)
            {
                for (int i = 0; i < view.RowCount; i++)
                {
                    if (view.GetRowCellValue(i, column) != null)
                        if (view.GetRowCellValue(i, column).ToString() == value)
                            rowsList.Add(i);
                }
            }
            return rowsList;
        }

        List<int> GetSelectionByIDs(string[] values, GridColumn column, GridView view, bool cast)
        {
            List<int> rowsList = new List<int>();
            foreach (string value in values)
            {
                for (int i = 0; i < view.RowCount; i++)
                {
                    acc_ref_parameter par = view.GetRow(i) as acc_ref_parameter;
                    if (par != null)
                        if (par.id.ToString() == value)
                            rowsList.Add(i);
                }
            }
            return rowsList;
        }
        
        /// <summary>
        /// Returns every data row whose cell value in column, as text, equals one of values; rows
        /// with a null cell are skipped. Each value scans all rows, so the cost is values × rows,
        /// and a value listed twice yields its row twice.
        /// </summary>
        List<int> GetSelectionByIDs(string[] values, GridColumn column, GridView view)
        {
            List<int> rowsList = new List<int>();
            foreach (string value in values)
            {
                for (int i = 0; i < view.RowCount; i++)
                {                    
                    if (view.GetRowCellValue(i, column) != null)
                        if (view.GetRowCellValue(i, column).ToString() == value)
                            rowsList.Add(i);
                }
            }
            return rowsList;
        }

        /// <summary>
        /// Keeps the address tree, the sub-resource filter and the parameter popup in step with the
        /// newly focused card. Cards without a resource or point are ignored.
        /// </summary>
        private void accDevGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            acc_Devices accDev = cardView1.GetRow(e.FocusedRowHandle) as acc_Devices;

            if (accDev != null)
            if (accDev.Id_AP_Resurs != null)
            if (accDev.Id_AP_Resurs.Id_acc_Point != null)
            {             
                // The new-item row has no saved address yet, so the tree focus is only moved for
                // existing cards.
                if (e.FocusedRowHandle != GridControl.NewItemRowHandle)
                {
                    if (accDev.Id_AP_Resurs.Id_acc_Point.Id_Adress != null)
                    {
                        TreeListNode treeNode = treeAddresses.FindNodeByKeyID(accDev.Id_AP_Resurs.Id_acc_Point.Id_Adress.Id_PostAdress);
                        
                        treeAddresses.FocusedNode = treeNode;
                    }
                }

                // Refilters sub-resource types for this card, then reloads the parameters.
                // ForceInitialize makes the popup grid build its view before it is first shown.
                UpdateSubResTypeCollectionFilter(accDev);
                refParamsXpCollection.Reload();
                popupGridControl2.ForceInitialize();
                cardView1.RefreshData();

            }

        }

        /// <summary>
        /// Builds the parameter column value: ids of the acc_ref_parameter objects linked through
        /// acc_Devices_Parameters, joined with ", ". Links with no parameter are dropped, and with
        /// none left the result is an empty string.
        /// </summary>
        private string GetAccDeviceRefParamsString(acc_Devices accDev)
        {
            string str = string.Empty;
            List<acc_ref_parameter> parList = accDev.acc_Devices_Parameters.Select(dp => dp.acc_ref_parameter).ToList();
            parList.RemoveAll(p => p == null);
            if (parList.Any())
            {
                str = string.Join(", ", parList.Select(par => par.id));
            }
            return str;
        }

        private void SaveRefParamsSelectionForAccDevice(acc_Devices accDev, string value)
        {
           
        }
        
        /// <summary>
        /// Makes the device's links match the id list. Every parameter of every adapter of the
        /// device's real device is visited. A listed parameter gets a link to accDev: its first
        /// existing link is re-pointed, or a new one is created. An unlisted parameter linked to
        /// accDev is unlinked and loses its sub-resource type. For example, "3, 7" over parameters
        /// 3, 5 and 7 links 3 and 7 and unlinks 5. With newRow true the changes stay uncommitted.
        /// </summary>
        private void SaveRefParamsSelectionForAccDeviceFix(acc_Devices accDev, string value,bool newRow)
        {
            acc_RealDevice rd = accDev.real_device;
            string[] valueArr = value.Split(new string[] { ", " }, StringSplitOptions.None);
            foreach (acc_ref_adapters adapter in rd.acc_ref_adapterss)
            {
                foreach (acc_ref_parameter parameter in adapter.acc_ref_parameters)
                {
                    // Matching is by id text, so "3" matches only id 3 and not 30.
                    if (valueArr.Contains(parameter.id.ToString()))
                    {
                        if (parameter.acc_Devices_Parameterss.Any())
                        {
                            // Only the first link is used, and it is re-pointed to accDev whatever
                            // device it named before.
                            acc_Devices_Parameters devPars = parameter.acc_Devices_Parameterss.First();
                            devPars.acc_devices = accDev;

                            // The sub-resource type is checked only on this branch. A newly
                            // created link leaves the parameter's type as it is.
                            CheckSubResourceType(accDev, parameter);

                            devPars.Save();
                        }
                        else
                        {
                            acc_Devices_Parameters devPars = new acc_Devices_Parameters(context);
                            devPars.acc_devices = accDev;
                            devPars.acc_ref_parameter = parameter;
                            devPars.Save();
                        }
                    }
                    else
                    {
                        // Only a link to this very device is cleared. Links to other devices are
                        // left alone.
                        if (parameter.acc_Devices_Parameterss.Any(dp => dp.acc_devices == accDev))
                        {
                            acc_Devices_Parameters devPar = parameter.acc_Devices_Parameterss.First(dp => dp.acc_devices == accDev);
                            devPar.acc_devices = null;
                            parameter.id_resource_type = null;
                            devPar.Save();
                        }
                    }
                }
            }

            // One commit covers every link change above. A failure there propagates to the caller.
            if (!newRow) context.CommitChanges();
        }

        /// <summary>
        /// Clears a parameter's sub-resource type when that type is the child of a different
        /// resource type than the device's. A parameter with no type, or a root type, is left
        /// alone.
        /// </summary>
        private void CheckSubResourceType(acc_Devices accDev, acc_ref_parameter par)
        {
            if (par.id_resource_type != null)
                if (par.id_resource_type.Parent != null)
                    if (par.id_resource_type.Parent != accDev.Id_AP_Resurs.Id_ResursType)
                    {
                        par.id_resource_type = null;
                    }
        }

        /// <summary>
        /// Runs when an auto-filter cell changes. The filter operation built from the typed text is
        /// applied to every node, then the tree is expanded so that matches inside collapsed
        /// branches are visible. Nothing runs when no editor is active.
        /// </summary>
        private void treeAddresses_ColumnFilterChanged(object sender, EventArgs e)
        {
            TreeList treeList = sender as TreeList;
            if (treeList.ActiveEditor != null)
            {
                // The editor's value is converted with Convert.ToString, so a null value becomes
                // an empty string.
                TreeAddressFilterNodeOperation op = new TreeAddressFilterNodeOperation(Convert.ToString((sender as TreeList).ActiveEditor.EditValue));
                treeList.NodesIterator.DoOperation(op);
                treeList.ExpandAll();
            }
        }

        /// <summary>
        /// Highlights the filter text inside address names. Node.Tag may hold DrawCellStore entries
        /// giving, per column, the start index of the match. The cell is drawn by the library, with
        /// the text from that index in gold, only when such an entry exists and the address-name
        /// auto-filter has a value.
        /// </summary>
        private void treeAddresses_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // A Tag that is not a List<DrawCellStore> yields null and leaves default drawing.
            List<DrawCellStore> drawData = e.Node.Tag == null ? null : e.Node.Tag as List<DrawCellStore>;
            if (drawData == null || drawData.Count == 0) return;
            TextEditViewInfo ee = e.EditViewInfo as TextEditViewInfo;
            if (ee == null) return;
            int index = -1;
            foreach (DrawCellStore data in drawData)
                if (data.Column == e.Column)
                {
                    index = data.Index;
                    break;
                }
            if (index == -1) return;
            if (addressNameTreeListColumn.FilterInfo.AutoFilterRowValue != null)
                DevExpress.Utils.Paint.XPaint.Graphics.DrawMultiColorString(e.Cache, ee.MaskBoxRect, e.CellText, addressNameTreeListColumn.FilterInfo.AutoFilterRowValue.ToString(), e.Appearance, e.Appearance.ForeColor, Color.Gold, false, index);
            else
                return;
            // Handled is set only after custom drawing, so every early return falls back to the
            // default cell painting.
            e.Handled = true;
        }

        /// <summary>
        /// The marker node gets a blank level-type value and no editor, so no lookup is shown in
        /// that cell.
        /// </summary>
        private void treeAddresses_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Node.Id == FILTER_NODE_ID && e.Column == levelTypeTreeListColumn)
            {
                e.Node.SetValue(e.Column, string.Empty);
                e.RepositoryItem = null;
            }
        }

        /// <summary>
        /// Matches the blank cell from CustomNodeCellEdit by showing empty text for the marker
        /// node's level type.
        /// </summary>
        private void treeAddresses_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Node != null)
            {
                if (e.Node.Id == FILTER_NODE_ID && e.Column == levelTypeTreeListColumn)
                {
                    e.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Wraps non-empty filter text in double quotes, so it is passed on as one quoted string
        /// rather than split into words.
        /// </summary>
        private void customLookUp_UpdateDisplayFilter(object sender, DisplayFilterEventArgs e)
        {
            if (e.FilterText != String.Empty)
            {
                e.FilterText = "\"" + e.FilterText + "\"";
            }
        }

        private void CreateCustomSearchLookUp()
        {
        }

        private void TreeAddressEvents()
        {
            treeAddresses.CustomNodeCellEdit += treeAddresses_CustomNodeCellEdit;
            treeAddresses.GetNodeDisplayValue += treeAddresses_GetNodeDisplayValue;
            treeAddresses.CustomDrawNodeCell += treeAddresses_CustomDrawNodeCell;
            treeAddresses.ColumnFilterChanged += treeAddresses_ColumnFilterChanged;
        }

        /// <summary>
        /// The address popup's result is the record behind the focused tree node, or null if it is
        /// not an acc_PostAdress.
        /// </summary>
        private void accPointAddressPopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            e.Value = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
        }

        private void treeAddresses_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node.Id != FILTER_NODE_ID)
            {
                
            }
        }

        void UpdateEditValue()
        {
        }

        /// <summary>
        /// A null value shows empty text; any other value must be an acc_PostAdress, and its full
        /// address string is shown.
        /// </summary>
        private void accPointAddressPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            e.DisplayText = e.EditValue != null ? (e.EditValue as acc_PostAdress).ToFullString(-1) : String.Empty;
        }

        private void accPointAddressPopupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                BaseEdit be = sender as BaseEdit;
                object value = be.EditValue;
            }
            catch(Exception)
            {
  
            }
        }

        private void accPointAddressPopupContainerEdit_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        
        private void accPointAddressPopupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A left click on a cell of a real address node closes the popup that hosts the tree.
        /// Closing makes the editor take the focused address as its value through QueryResultValue.
        /// </summary>
        private void treeAddresses_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hitInfo = treeAddresses.CalcHitInfo(e.Location);
                if (hitInfo.Node != null)
                if (hitInfo.Column != null)
                if (!(hitInfo.Node.Id == FILTER_NODE_ID))
                {
                    // The tree's Parent is expected to be a PopupContainerControl; an OwnerEdit is
                    // present only while an editor owns the popup.
                    if ((((sender as TreeList).Parent) as PopupContainerControl).OwnerEdit != null)
                    {
                        ((((sender as TreeList).Parent) as PopupContainerControl).OwnerEdit).ClosePopup();
                    }
                   
                }
            }
        }

        /// <summary>
        /// Saves a card when the grid leaves it. A card without a resource type is rejected with a
        /// message. Otherwise the whole session is committed; on failure the transaction is rolled
        /// back and the exception's message is shown as the row error.
        /// </summary>
        private void accDevGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            acc_Devices accDev = e.Row as acc_Devices;

            // The row is read as acc_Devices with a resource, which InitNewRow guarantees for new
            // cards.
            e.Valid = (accDev.Id_AP_Resurs.Id_ResursType != null);

            if (e.Valid)
            {
                try
                {
                    context.CommitChanges();
                }
                catch (Exception ex)
                {
                    context.RollbackTransaction();
                    e.Valid = false;
                    e.ErrorText = ex.Message;
                }
            }
            else
            {
                MessageBox.Show("Не указан тип ресурса!");
            }
        }

        /// <summary>
        /// Builds a new card's object graph: a new acc_AP_Resurs and acc_Point in the shared
        /// session, with the card tied to singleParentDevice. The point copies the device's post
        /// address and its full address string as its name. The method needs singleParentDevice to
        /// be set.
        /// </summary>
        private void accDevGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            acc_Devices accDev = cardView1.GetRow(e.RowHandle) as acc_Devices;
            accDev.Id_AP_Resurs = new acc_AP_Resurs(context);
            accDev.Id_AP_Resurs.Id_acc_Point = new acc_Point(context);
            accDev.real_device = singleParentDevice;

            if (accDev.real_device.Post_Address != null)
            {
                accDev.Id_AP_Resurs.Id_acc_Point.Id_Adress = accDev.real_device.Post_Address;
                accDev.Id_AP_Resurs.Id_acc_Point.Name = accDev.real_device.Post_Address.FullStringAddress;
            }

            refParamsXpCollection.Reload();
            cardView1.FocusedRowHandle = e.RowHandle;
            cardView1.FocusedColumn = resourceTypeGridColumn;
            // The editor is opened through BeginInvoke, so it shows after the grid has finished
            // adding the row, on the resource-type field.
            BeginInvoke(new Action(cardView1.ShowEditor));
        }

        /// <summary>
        /// Returns true with that parameter's id as text only when the device's adapters hold
        /// exactly one parameter in total. With zero or several, paramID stays empty.
        /// </summary>
        private bool CheckSingleParam(acc_RealDevice rd, out string paramID)
        {
            paramID = string.Empty;
            List<acc_ref_parameter> parms = rd.acc_ref_adapterss.SelectMany(ad => ad.acc_ref_parameters).ToList();
            if (parms.Count == 1)
            {
                paramID = parms[0].id.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a card field may be edited. The parameter field is refused until a
        /// resource type is set. For the customer field on a point shared by other resources or
        /// devices, the user chooses: Yes keeps the shared point, so the new customer applies to
        /// all of them; No moves this resource to a fresh point at the same address; Cancel stops
        /// the edit.
        /// </summary>
        private void accDevGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CardView view = sender as CardView;
            // Row handles above -1 are data rows, and the new-item row is allowed too. Group or
            // invalid handles skip every check.
            if (view.FocusedRowHandle > -1 || view.FocusedRowHandle == GridControl.NewItemRowHandle)
                if (view.FocusedColumn == selectedParamsGridColumn3)
                    if (view.GetRowCellValue(view.FocusedRowHandle, resourceTypeGridColumn) == null)
                    {
                        MessageBox.Show("Укажите тип ресурса!");
                        e.Cancel = true;
                    }
                    else
                    {

                    }
                else
                if (view.FocusedColumn == resourceTypeGridColumn)
                {
                    e.Cancel = false;
                }
                else
                if (view.FocusedColumn == customerGridColumn)
                {
                    acc_Devices dev = view.GetRow(view.FocusedRowHandle) as acc_Devices;
                    // Without a current customer there is nothing to hand over, so editing
                    // proceeds with no prompt.
                    if (dev == null || dev.Id_AP_Resurs == null || dev.Id_AP_Resurs.Id_acc_Point == null || dev.Id_AP_Resurs.Id_acc_Point.Id_cusromer == null) return;
                    acc_Point accPoint = dev.Id_AP_Resurs.Id_acc_Point;
                    // Prompts when the point has two or more resources, or its resources share two
                    // or more distinct devices. One resource holding two devices therefore also
                    // triggers the prompt.
                    if (accPoint.acc_AP_Resurss.Count > 1 || accPoint.acc_AP_Resurss.SelectMany(r => r.acc_Devicess).Distinct().Count() > 1)
                    {
                        DialogResult res = MessageBox.Show("По текущему адресу у клиента: " + dev.Id_AP_Resurs.Id_acc_Point.Id_cusromer.FullName + " подключены ещё ресурсы.\nВы хотите, чтобы все подключенные ресурсы перешли к новому клиенту?", "Внимание", MessageBoxButtons.YesNoCancel);

                        if (res == System.Windows.Forms.DialogResult.No)
                        {
                            // The new point reuses the address and its full string as its name.
                            // SubmitChanges saves this before the customer is edited, so only this
                            // resource changes customer.
                            accPoint = new acc_Point(context) { Id_Adress = accPoint.Id_Adress, Name = accPoint.Id_Adress.FullStringAddress };
                            dev.Id_AP_Resurs.Id_acc_Point = accPoint;
                            context.SubmitChanges();
                            view.RefreshData();
                        }
                        else
                            if (res == System.Windows.Forms.DialogResult.Cancel)
                            {
                                e.Cancel = true;
                            }
                            else
                            {

                            }
                    }
                }
        }
        
        /// <summary>
        /// Limits the sub-resource lookup to types whose Parent is the given type.
        /// </summary>
        private void UpdateSubResTypeCollectionFilter(acc_ResursType parentRes)
        {
            subresTypesXpCollection.Filter = new BinaryOperator("Parent", parentRes, BinaryOperatorType.Equal);
        }

        /// <summary>
        /// Same filter, taken from the card's resource type. A card with no resource leaves the
        /// current filter in place.
        /// </summary>
        private void UpdateSubResTypeCollectionFilter(acc_Devices accDev)
        {
            if (accDev.Id_AP_Resurs != null)
            {
                acc_ResursType Id_AP_Resurs = accDev.Id_AP_Resurs.Id_ResursType;
                
                subresTypesXpCollection.Filter = new BinaryOperator("Parent", Id_AP_Resurs, BinaryOperatorType.Equal);
            }
        }

        /// <summary>
        /// A parameter row's cells, such as the sub-resource, can be edited only while that row is
        /// checked in the popup.
        /// </summary>
        private void popupGridView2_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView view = sender as GridView;
            if (view.FocusedRowHandle > -1)
            {
                if (!view.IsRowSelected(view.FocusedRowHandle))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Rejects a sub-resource already set on another checked parameter. If rows 2 and 5 are
        /// checked and row 2 holds type X, choosing X on row 5 fails. The comparison is by object
        /// reference, and a null value is always accepted.
        /// </summary>
        private void popupGridView2_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView view = sender as GridView;
            if (view.FocusedColumn == subresGridColumn)
            {
                int[] handles = popupGridView2.GetSelectedRows();
                foreach (int handle in handles)
                {                  
                    if (handle == view.FocusedRowHandle) continue;
                    if (e.Value != null && view.GetRowCellValue(handle,subresGridColumn) == e.Value)
                    {
                        e.ErrorText = string.Format("Подресурс {0} уже привязан к другому параметру", (e.Value as acc_ResursType).Name);
                        e.Valid = false;
                        break;
                    }
                }                
            }
        }

        /// <summary>
        /// When the address tree gets its binding context, its current-item position is moved to
        /// the focused card's address. IndexOf gives -1 when that address is not in the list.
        /// </summary>
        private void treeAddresses_BindingContextChanged(object sender, EventArgs e)
        {
            if (treeAddresses.BindingContext != null)
            {
                CurrencyManager list = treeAddresses.BindingContext[treeAddresses.DataSource] as CurrencyManager;
                if (list != null)
                {
                    if (cardView1.RowCount > 0)
                    {
                        acc_Devices dev = cardView1.GetRow(cardView1.FocusedRowHandle) as acc_Devices;
                        if (dev != null)
                        {
                            acc_PostAdress item = dev.Id_AP_Resurs.Id_acc_Point.Id_Adress;
                            list.Position = list.List.IndexOf(item);
                        }
                    }
                }
            }
        }

        private void accDevGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
           CardView view = sender as CardView;
        }

        private void treeList1_FilterNode(object sender, DevExpress.XtraTreeList.FilterNodeEventArgs e)
        {
        }

        /// <summary>
        /// Picks the card caption image from imageCollection5 by the resource type's name. Names
        /// are matched exactly; two spellings map to each of indexes 0 to 2, and single names to 3
        /// and 4.
        /// </summary>
        private void cardView1_CustomCardCaptionImage(object sender, CardCaptionImageEventArgs e)
        {
            acc_Devices currentCardResourceType = cardView1.GetRow(e.RowHandle) as acc_Devices;
            if (currentCardResourceType != null)
            {
                if (currentCardResourceType.Id_AP_Resurs != null)
                    if (currentCardResourceType.Id_AP_Resurs.Id_ResursType != null)
                    switch (currentCardResourceType.Id_AP_Resurs.Id_ResursType.Name)
                    {
                        case "Электричество":
                        case "Электроэнергия": e.ImageIndex = 0; break;
                        case "Горячая вода":
                        case "ГВС": e.ImageIndex = 1; break;
                        case "Холодная вода":
                        case "ХВС": e.ImageIndex = 2; break;
                        case "Тепло": e.ImageIndex = 3; break;
                        case "Газ": e.ImageIndex = 4; break;
                        // Any other name uses image 5. A card with no resource or type keeps the
                        // default image.
                        default: e.ImageIndex = 5; break;
                    }
            }
        }

        /// <summary>
        /// Commits the removals made in RowDeleting. On failure the transaction is rolled back and
        /// the card stays deleted from the view.
        /// </summary>
        private void cardView1_RowDeleted(object sender, DevExpress.Data.RowDeletedEventArgs e)
        {
            CardView view = sender as CardView;
            acc_Devices dev = e.Row as acc_Devices;        
            
            try
            {
                context.CommitChanges();
            }
            catch
            {
                context.RollbackTransaction();
            }
        }

        /// <summary>
        /// The related objects are removed by OnAccDeviceDeleting; the grid then drops the card
        /// and RowDeleted commits.
        /// </summary>
        private void cardView1_RowDeleting(object sender, DevExpress.Data.RowDeletingEventArgs e)
        {
            acc_Devices dev = e.Row as acc_Devices;
            if (dev != null)
            {
                OnAccDeviceDeleting(dev);
            }
        }

        /// <summary>
        /// Removes a card's objects from the session without committing. The device always goes.
        /// Its resource also goes when no other device uses it. Its point goes in place of the
        /// resource when the point holds fewer than two resources. The Remove flag passed is true
        /// in each call.
        /// </summary>
        public void OnAccDeviceDeleting(acc_Devices dev)
        {
            acc_AP_Resurs resource = dev.Id_AP_Resurs;
            if (resource != null)
                if (resource.acc_Devicess.Count < 2)
                {
                    acc_Point point = resource.Id_acc_Point;
                    // If the point is null or still holds another resource, only the resource is
                    // removed and the point is kept.
                    if (point != null && point.acc_AP_Resurss.Count < 2)
                        {
                            context.Remove(point, true);                            
                        }
                        else context.Remove(resource, true);
                }
            context.Remove(dev, true);
        }

        /// <summary>
        /// Public path for deleting a card outside the grid's delete command. It removes the
        /// objects and refreshes the cards, but does not commit.
        /// </summary>
        public void DeleteAccDev(acc_Devices accDev)
        {
            OnAccDeviceDeleting(accDev);
            cardView1.RefreshData();
        }

        /// <summary>
        /// Scans the cards in view order and returns the index of the one that is the same object
        /// as accDev, or -1. The index is used as a row handle.
        /// </summary>
        public int GetRowHandle(acc_Devices accDev)
        {
            for (int i = 0; i < cardView1.RowCount; i++)
            {
                acc_Devices dev = cardView1.GetRow(i) as acc_Devices;                
                    if (dev == accDev)
                    {
                        return i;
                    }                
            }
            return -1;
        }

        /// <summary>
        /// Saves the device's configuration as a named template. It does nothing without a device.
        /// Cancelling the name dialog saves nothing, and any error from the dialog or the save is
        /// shown in a message box.
        /// </summary>
        private void saveTemplateButton_Click(object sender, EventArgs e)
        {
            if (singleParentDevice != null)
            {
                try
                {
                    EnterTemplateNameForm enterTemplateNameForm = new EnterTemplateNameForm(singleParentDevice, true);
                    enterTemplateNameForm.ShowDialog();
                    if (enterTemplateNameForm.DialogResult == DialogResult.OK)
                    {
                        TemplateConfigurationLogic.CreateTemplate(context, singleParentDevice, enterTemplateNameForm.TemplateName, true);
                        MessageBox.Show("Шаблон успешно сохранен!", "Сохранение шаблона", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("При сохранении шаблона конфигурации физического устройства произошла ошибка.\r\n Сообщение: {0}", ex.Message), "Ошибка!");
                }
            }
        }

        private void cardView1_CustomDrawCardCaption(object sender, DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventArgs e)
        {

        }

        private void cardView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == customerGridColumn)
            {
            }
        }
                
        /// <summary>
        /// Follow-up rules after an edit is stored. A new resource type auto-links the device's
        /// only parameter when exactly one exists. A new customer decides what happens to the
        /// resource's contract.
        /// </summary>
        private void cardView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == resourceTypeGridColumn)
            {
                string paramID;
                acc_Devices accDev = cardView1.GetRow(e.RowHandle) as acc_Devices;
                // Auto-linking commits through SaveRefParamsSelectionForAccDeviceFix with newRow
                // false.
                if (CheckSingleParam(accDev.real_device, out paramID))
                {
                    SaveRefParamsSelectionForAccDeviceFix(accDev, paramID, false);
                }
            }

            // Customer rules: null customer or no contracts clears the contract. With several
            // contracts, the current one is kept only if it is the new customer's. With exactly
            // one contract: if it has no resources it is assigned, if its single resource is
            // another one this contract is cleared, and if it has several resources nothing
            // changes.
            if (e.Column == customerGridColumn)
            {
                acc_Devices dev = cardView1.GetRow(e.RowHandle) as acc_Devices;
                acc_AP_Resurs resource = dev.Id_AP_Resurs;
                customers newCust = e.Value as customers;
                if (newCust != null)
                {
                    if (newCust.contractsCollection.Any())
                    {
                        if (newCust.contractsCollection.Count > 1)
                        {
                            // A null contract is left as is; a contract of another customer is
                            // cleared.
                            if (resource.contract != null)
                                if (resource.contract.customer != newCust)
                                {
                                    resource.contract = null;
                                }
                        }

                        else
                        {
                            contracts firstContract = newCust.contractsCollection.First();
                            // Here firstContract is the customer's only contract.
                            if (firstContract.acc_AP_Resurss.Any())
                            {
                                if (firstContract.acc_AP_Resurss.Count > 1)
                                {
                                }
                                else
                                {
                                    if (firstContract.acc_AP_Resurss.First() != resource)
                                    {
                                        resource.contract = null;
                                    }

                                }
                            }
                            else
                            {
                                // A free single contract is assigned to the resource
                                // automatically.
                                resource.contract = firstContract;                                
                            }                       
                        }
                    }
                    else
                    {
                        resource.contract = null;
                    }
                }
                else
                {
                    resource.contract = null;
                }
                cardView1.RefreshData();
            }
        }

        /// <summary>
        /// Detaches a contract from other resources before it is assigned. One other holder is
        /// cleared. With several holders, every holder is cleared, including currentRes, which the
        /// caller then assigns again. A null or unused contract changes nothing.
        /// </summary>
        private void CheckIfContractWasAssignedToAnotherResource(acc_AP_Resurs currentRes, contracts contract)
        {
            if (contract?.acc_AP_Resurss.Any() == true)
            {
                if (contract.acc_AP_Resurss.Count == 1)
                {                                                                                            
                    acc_AP_Resurs res = contract.acc_AP_Resurss.First();
                    if (res != currentRes)
                    {
                        res.contract = null;
                    }                    
                }
                else
                {
                    foreach (acc_AP_Resurs res in contract.acc_AP_Resurss)
                    {
                        res.contract = null;
                    }
                }
            }
        }

        private bool CheckIfCustomerHasSingleAndUnassignedContract()
        {
            return true;
        }

        /// <summary>
        /// Every editor opening resets CurrentCustomer. Only the contract editor sets it and
        /// filters the contract list to that customer, matched by CustomerID; without a customer,
        /// all contracts are listed.
        /// </summary>
        private void cardView1_ShownEditor(object sender, EventArgs e)
        {
            CurrentCustomer = null;
            if (cardView1.FocusedColumn == contractGridColumn)
            {
                acc_Devices devRes = cardView1.GetFocusedRow() as acc_Devices;                
                CurrentCustomer = devRes.Id_AP_Resurs.Id_acc_Point.Id_cusromer;
                if (CurrentCustomer != null)
                {
                    contractsXpCollection.Filter = new BinaryOperator("customer.CustomerID", CurrentCustomer.CustomerID, BinaryOperatorType.Equal);
                }
                else
                {
                    contractsXpCollection.Filter = null;
                }
            }
        }
        
        private void gridView1_CustomUnboundColumnData_1(object sender, CustomColumnDataEventArgs e)
        {
            contracts contract = e.Row as contracts;
            if (contract == null) return;
            if (e.IsGetData)
            {

                if (e.Column.Name == "contractHasResourceGridColumn")
                {
                    e.Value = contract.acc_AP_Resurss.Any();
                }
                if (e.Column.Name == "assignedResGridColumn")
                {
                    if (contract.acc_AP_Resurss.Any())
                    {
                        if (contract.acc_AP_Resurss.Count == 1)
                        {
                            acc_AP_Resurs res = contract.acc_AP_Resurss.First();
                            if (res.Id_acc_Point != null && res.Id_acc_Point.Id_Adress != null)
                            {
                                e.Value = string.Format("{0} по адресу {1}", res.Id_ResursType.Name, res.Id_acc_Point.Id_Adress.FullStringAddress);
                            }
                            else
                            {
                                e.Value = string.Format("{0} (адрес не указан)", res.Id_ResursType.Name);
                            }
                        }
                        else
                        {
                            e.Value = "Ошибка!";
                        }
                    }
                    else
                    {
                        e.Value = "Не указано";
                    }
                }
            }
        }

        /// <summary>
        /// Closing any editor removes the customer filter so the contract list is complete again.
        /// </summary>
        private void cardView1_HiddenEditor(object sender, EventArgs e)
        {
            contractsXpCollection.Filter = null;
        }

        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
        }
        
        private void gridView1_EditFormPrepared(object sender, EditFormPreparedEventArgs e)
        {
           
        }

        private void gridView1_EditFormShowing(object sender, EditFormShowingEventArgs e)
        {

        }

        /// <summary>
        /// A contract added to the collection gets CurrentCustomer before the add, which may be
        /// null when no contract editor is open.
        /// </summary>
        private void contractsXpCollection_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            if (e.CollectionChangedType == XPCollectionChangedType.BeforeAdd)
            {
                contracts contract = (contracts)e.ChangedObject;
                contract.customer = CurrentCustomer;

            }
        }

        private void contractsXpCollection_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {

        }

        /// <summary>
        /// Only the combo button acts. It opens the contract dictionary for CurrentCustomer, and on
        /// OK reloads the contracts so the lookup can show a newly created one, then assigns the
        /// chosen contract to the focused card's resource.
        /// </summary>
        private void repositoryItemLookUpEdit3_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Combo) return;
            EditContractsDictionary ed = new EditContractsDictionary(context, CurrentCustomer, true);
            if (ed.ShowDialog() == DialogResult.OK)
            {
                contractsXpCollection.Reload();
                acc_Devices accDev = cardView1.GetFocusedRow() as acc_Devices;
                // Assigns the chosen contract directly, without
                // CheckIfContractWasAssignedToAnotherResource.
                accDev.Id_AP_Resurs.contract = ed.SelectedContract; 
                cardView1.RefreshData();
            }


        }

        /// <summary>
        /// Clicking the editor has the same effect as the combo button, since the lookup's own
        /// drop-down is set never to show.
        /// </summary>
        private void repositoryItemLookUpEdit3_Click(object sender, EventArgs e)
        {
            EditContractsDictionary ed = new EditContractsDictionary(context, CurrentCustomer, true);
            if (ed.ShowDialog() == DialogResult.OK)
            {
                acc_Devices accDev = cardView1.GetFocusedRow() as acc_Devices;
                contractsXpCollection.Reload();
                accDev.Id_AP_Resurs.contract = ed.SelectedContract;
                cardView1.RefreshData();
            }
        }

        /// <summary>
        /// Reloads customers after a customer is picked in the lookup.
        /// </summary>
        private void customersTreeLookUp_EditValueChanged(object sender, EventArgs e)
        {
            customersXpCollection.Reload();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the XPCollections and image collections
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The card grid shows accDevicesXpCollection with five unbound
        /// fields wired to the card handlers. The address tree lives in popupContainerControl2 for
        /// the address editor. The parameter grid in popupContainerControl1 is grouped by adapter
        /// with check-box multi-select.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAccResourcesControl));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeAddresses = new DevExpress.XtraTreeList.TreeList();
            this.addressNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.levelTypeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryLevelType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.levelTypeXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.latitudeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.longitudeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fullNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.postAddressXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.popupGridControl2 = new DevExpress.XtraGrid.GridControl();
            this.refParamsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.popupGridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.refAdapterNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paramNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paramUSTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.refParamIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subresGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.subresTypesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.accDevGridControl = new DevExpress.XtraGrid.GridControl();
            this.accDevicesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.resourceTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.resourceTypeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.resTypesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.selectedParamsGridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.refParamsPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.accPointAddressGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.accPointAddressPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.customerGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.customersTreeLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit();
            this.customersXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.custTreeListView = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.contractGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.contractsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.imageCollection5 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCloseDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageCollection3 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.adpXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.imageCollection4 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl2)).BeginInit();
            this.popupContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLevelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAddressXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subresTypesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDevGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDevicesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceTypeLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resTypesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsPopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPointAddressPopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersTreeLookUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custTreeListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adpXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection4)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.popupContainerControl2);
            this.splitContainerControl1.Panel2.Controls.Add(this.popupContainerControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.accDevGridControl);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.splitContainerControl1.Size = new System.Drawing.Size(844, 398);
            this.splitContainerControl1.SplitterPosition = 67;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // popupContainerControl2
            // 
            this.popupContainerControl2.AutoSize = true;
            this.popupContainerControl2.Controls.Add(this.treeAddresses);
            this.popupContainerControl2.Location = new System.Drawing.Point(340, 78);
            this.popupContainerControl2.Margin = new System.Windows.Forms.Padding(2);
            this.popupContainerControl2.Name = "popupContainerControl2";
            this.popupContainerControl2.Size = new System.Drawing.Size(299, 186);
            this.popupContainerControl2.TabIndex = 8;
            // 
            // treeAddresses
            // 
            this.treeAddresses.AllowDrop = true;
            this.treeAddresses.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.addressNameTreeListColumn,
            this.treeListColumn2,
            this.levelTypeTreeListColumn,
            this.treeListColumn6,
            this.latitudeTreeListColumn,
            this.longitudeTreeListColumn,
            this.fullNameTreeListColumn});
            this.treeAddresses.DataSource = this.postAddressXpCollection;
            this.treeAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAddresses.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Standard;
            this.treeAddresses.KeyFieldName = "Id_PostAdress";
            this.treeAddresses.Location = new System.Drawing.Point(0, 0);
            this.treeAddresses.Name = "treeAddresses";
            this.treeAddresses.OptionsBehavior.AutoPopulateColumns = false;
            this.treeAddresses.OptionsBehavior.Editable = false;
            this.treeAddresses.OptionsBehavior.EnableFiltering = true;
            this.treeAddresses.OptionsBehavior.SmartMouseHover = false;
            this.treeAddresses.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.treeAddresses.OptionsFind.AlwaysVisible = true;
            this.treeAddresses.OptionsFind.FindMode = DevExpress.XtraTreeList.FindMode.Always;
            this.treeAddresses.OptionsFind.ShowFindButton = false;
            this.treeAddresses.OptionsLayout.AddNewColumns = false;
            this.treeAddresses.OptionsNavigation.AutoFocusNewNode = true;
            this.treeAddresses.OptionsNavigation.UseBandsAdvVertNavigation = false;
            this.treeAddresses.OptionsView.ShowAutoFilterRow = true;
            this.treeAddresses.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.treeAddresses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryLevelType});
            this.treeAddresses.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.treeAddresses.Size = new System.Drawing.Size(299, 186);
            this.treeAddresses.TabIndex = 1;
            this.treeAddresses.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeAddresses_FocusedNodeChanged);
            this.treeAddresses.BindingContextChanged += new System.EventHandler(this.treeAddresses_BindingContextChanged);
            this.treeAddresses.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeAddresses_MouseUp);
            // 
            // addressNameTreeListColumn
            // 
            this.addressNameTreeListColumn.Caption = "Наименование";
            this.addressNameTreeListColumn.FieldName = "Name";
            this.addressNameTreeListColumn.Name = "addressNameTreeListColumn";
            this.addressNameTreeListColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.addressNameTreeListColumn.Visible = true;
            this.addressNameTreeListColumn.VisibleIndex = 0;
            this.addressNameTreeListColumn.Width = 86;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.FieldName = "Parent_Id!Key";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Width = 86;
            // 
            // levelTypeTreeListColumn
            // 
            this.levelTypeTreeListColumn.Caption = "Уровень";
            this.levelTypeTreeListColumn.ColumnEdit = this.repositoryLevelType;
            this.levelTypeTreeListColumn.FieldName = "LevelType_Id!";
            this.levelTypeTreeListColumn.Name = "levelTypeTreeListColumn";
            this.levelTypeTreeListColumn.OptionsFilter.AllowAutoFilter = false;
            this.levelTypeTreeListColumn.Visible = true;
            this.levelTypeTreeListColumn.VisibleIndex = 1;
            this.levelTypeTreeListColumn.Width = 86;
            // 
            // repositoryLevelType
            // 
            this.repositoryLevelType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryLevelType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Имя")});
            this.repositoryLevelType.DataSource = this.levelTypeXpCollection;
            this.repositoryLevelType.DisplayMember = "Name";
            this.repositoryLevelType.Name = "repositoryLevelType";
            this.repositoryLevelType.NullText = "[не указано]";
            this.repositoryLevelType.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.repositoryLevelType.ShowFooter = false;
            this.repositoryLevelType.ShowHeader = false;
            this.repositoryLevelType.ValueMember = "This";
            // 
            // levelTypeXpCollection
            // 
            this.levelTypeXpCollection.DisplayableProperties = "This;Id_LevelType;Name;Socr;LevelType";
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.FieldName = "LevelType_Id!Key";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Width = 86;
            // 
            // latitudeTreeListColumn
            // 
            this.latitudeTreeListColumn.Caption = "Широта";
            this.latitudeTreeListColumn.FieldName = "Latitude";
            this.latitudeTreeListColumn.Name = "latitudeTreeListColumn";
            this.latitudeTreeListColumn.OptionsFilter.AllowAutoFilter = false;
            this.latitudeTreeListColumn.Visible = true;
            this.latitudeTreeListColumn.VisibleIndex = 2;
            this.latitudeTreeListColumn.Width = 86;
            // 
            // longitudeTreeListColumn
            // 
            this.longitudeTreeListColumn.Caption = "Долгота";
            this.longitudeTreeListColumn.FieldName = "Longitude";
            this.longitudeTreeListColumn.Name = "longitudeTreeListColumn";
            this.longitudeTreeListColumn.OptionsFilter.AllowAutoFilter = false;
            this.longitudeTreeListColumn.Visible = true;
            this.longitudeTreeListColumn.VisibleIndex = 3;
            this.longitudeTreeListColumn.Width = 86;
            // 
            // fullNameTreeListColumn
            // 
            this.fullNameTreeListColumn.Caption = "treeListColumn1";
            this.fullNameTreeListColumn.FieldName = "FullStringAddress";
            this.fullNameTreeListColumn.Name = "fullNameTreeListColumn";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.popupGridControl2);
            this.popupContainerControl1.Location = new System.Drawing.Point(27, 173);
            this.popupContainerControl1.Margin = new System.Windows.Forms.Padding(2);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(299, 186);
            this.popupContainerControl1.TabIndex = 7;
            // 
            // popupGridControl2
            // 
            this.popupGridControl2.DataSource = this.refParamsXpCollection;
            this.popupGridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupGridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.popupGridControl2.Location = new System.Drawing.Point(0, 0);
            this.popupGridControl2.MainView = this.popupGridView2;
            this.popupGridControl2.Margin = new System.Windows.Forms.Padding(2);
            this.popupGridControl2.Name = "popupGridControl2";
            this.popupGridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.popupGridControl2.Size = new System.Drawing.Size(299, 186);
            this.popupGridControl2.TabIndex = 0;
            this.popupGridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.popupGridView2});
            // 
            // popupGridView2
            // 
            this.popupGridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.refAdapterNameGridColumn,
            this.paramNameGridColumn,
            this.paramUSTypeGridColumn,
            this.refParamIdGridColumn,
            this.gridColumn1,
            this.subresGridColumn});
            this.popupGridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.popupGridView2.GridControl = this.popupGridControl2;
            this.popupGridView2.GroupCount = 1;
            this.popupGridView2.Name = "popupGridView2";
            this.popupGridView2.OptionsBehavior.AutoExpandAllGroups = true;
            this.popupGridView2.OptionsCustomization.AllowGroup = false;
            this.popupGridView2.OptionsDetail.ShowDetailTabs = false;
            this.popupGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.popupGridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.popupGridView2.OptionsSelection.MultiSelect = true;
            this.popupGridView2.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.popupGridView2.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.popupGridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.popupGridView2.OptionsView.ShowDetailButtons = false;
            this.popupGridView2.OptionsView.ShowGroupPanel = false;
            this.popupGridView2.OptionsView.ShowIndicator = false;
            this.popupGridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.refAdapterNameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.popupGridView2.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.popupGridView2_ShowingEditor);
            this.popupGridView2.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.popupGridView2_ValidatingEditor);
            // 
            // refAdapterNameGridColumn
            // 
            this.refAdapterNameGridColumn.Caption = "Архив";
            this.refAdapterNameGridColumn.FieldName = "ref_adapters.Name";
            this.refAdapterNameGridColumn.FieldNameSortGroup = "ref_adapters.id_ref_adapters";
            this.refAdapterNameGridColumn.Name = "refAdapterNameGridColumn";
            this.refAdapterNameGridColumn.OptionsColumn.AllowEdit = false;
            this.refAdapterNameGridColumn.Visible = true;
            this.refAdapterNameGridColumn.VisibleIndex = 1;
            // 
            // paramNameGridColumn
            // 
            this.paramNameGridColumn.Caption = "Параметр";
            this.paramNameGridColumn.FieldName = "adapter_parameters.PARAMETER_NAME";
            this.paramNameGridColumn.FieldNameSortGroup = "ref_adapters.id_ref_adapters";
            this.paramNameGridColumn.Name = "paramNameGridColumn";
            this.paramNameGridColumn.OptionsColumn.AllowEdit = false;
            this.paramNameGridColumn.Visible = true;
            this.paramNameGridColumn.VisibleIndex = 1;
            // 
            // paramUSTypeGridColumn
            // 
            this.paramUSTypeGridColumn.Caption = "gridColumn1";
            this.paramUSTypeGridColumn.FieldName = "us_resource_params1";
            this.paramUSTypeGridColumn.Name = "paramUSTypeGridColumn";
            // 
            // refParamIdGridColumn
            // 
            this.refParamIdGridColumn.Caption = "gridColumn1";
            this.refParamIdGridColumn.FieldName = "id";
            this.refParamIdGridColumn.Name = "refParamIdGridColumn";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "id_resource_type!Key";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // subresGridColumn
            // 
            this.subresGridColumn.Caption = "Подресурс";
            this.subresGridColumn.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.subresGridColumn.FieldName = "id_resource_type!";
            this.subresGridColumn.Name = "subresGridColumn";
            this.subresGridColumn.Visible = true;
            this.subresGridColumn.VisibleIndex = 2;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Тип ресурса", 43, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DataSource = this.subresTypesXpCollection;
            this.repositoryItemLookUpEdit1.DisplayMember = "Name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "This";
            // 
            // accDevGridControl
            // 
            this.accDevGridControl.DataSource = this.accDevicesXpCollection;
            this.accDevGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accDevGridControl.EmbeddedNavigator.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accDevGridControl.EmbeddedNavigator.Appearance.Options.UseFont = true;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Next.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Prev.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.accDevGridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.accDevGridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.accDevGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.accDevGridControl.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.accDevGridControl.Location = new System.Drawing.Point(0, 0);
            this.accDevGridControl.MainView = this.cardView1;
            this.accDevGridControl.Margin = new System.Windows.Forms.Padding(2);
            this.accDevGridControl.Name = "accDevGridControl";
            this.accDevGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.resourceTypeLookUpEdit,
            this.refParamsPopupContainerEdit,
            this.accPointAddressPopupContainerEdit,
            this.customersTreeLookUp,
            this.repositoryItemLookUpEdit3});
            this.accDevGridControl.Size = new System.Drawing.Size(844, 398);
            this.accDevGridControl.TabIndex = 0;
            this.accDevGridControl.UseEmbeddedNavigator = true;
            this.accDevGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView1});
            // 
            // accDevicesXpCollection
            // 
            this.accDevicesXpCollection.DeleteObjectOnRemove = true;
            this.accDevicesXpCollection.DisplayableProperties = resources.GetString("accDevicesXpCollection.DisplayableProperties");
            // 
            // cardView1
            // 
            this.cardView1.Appearance.CardCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.cardView1.Appearance.CardCaption.Options.UseFont = true;
            this.cardView1.Appearance.CardCaption.Options.UseTextOptions = true;
            this.cardView1.Appearance.CardCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cardView1.Appearance.FieldCaption.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.cardView1.Appearance.FieldCaption.ForeColor = System.Drawing.Color.FromArgb(6, 1, 97);
            this.cardView1.Appearance.FieldCaption.Options.UseFont = true;
            this.cardView1.Appearance.FieldCaption.Options.UseForeColor = true;
            this.cardView1.Appearance.FieldValue.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.cardView1.Appearance.FieldValue.Options.UseFont = true;
            this.cardView1.Appearance.FocusedCardCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.cardView1.Appearance.FocusedCardCaption.Options.UseFont = true;
            this.cardView1.Appearance.SelectedCardCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.cardView1.Appearance.SelectedCardCaption.Options.UseFont = true;
            this.cardView1.CardCaptionFormat = "{1} : {3}";
            this.cardView1.CardWidth = 400;
            this.cardView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.resourceTypeGridColumn,
            this.selectedParamsGridColumn3,
            this.accPointAddressGridColumn,
            this.customerGridColumn,
            this.contractGridColumn});
            this.cardView1.FocusedCardTopFieldIndex = 0;
            this.cardView1.GridControl = this.accDevGridControl;
            this.cardView1.Images = this.imageCollection5;
            this.cardView1.Name = "cardView1";
            this.cardView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.cardView1.OptionsBehavior.AutoFocusNewCard = true;
            this.cardView1.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.cardView1.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.cardView1.CustomCardCaptionImage += new DevExpress.XtraGrid.Views.Card.CardCaptionImageEventHandler(this.cardView1_CustomCardCaptionImage);
            this.cardView1.CustomDrawCardCaption += new DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
            this.cardView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.accDevGridView_ShowingEditor);
            this.cardView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.accDevGridView_InitNewRow);
            this.cardView1.HiddenEditor += new System.EventHandler(this.cardView1_HiddenEditor);
            this.cardView1.ShownEditor += new System.EventHandler(this.cardView1_ShownEditor);
            this.cardView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.accDevGridView_FocusedRowChanged);
            this.cardView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.cardView1_CellValueChanged);
            this.cardView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.cardView1_CellValueChanging);
            this.cardView1.RowDeleting += new DevExpress.Data.RowDeletingEventHandler(this.cardView1_RowDeleting);
            this.cardView1.RowDeleted += new DevExpress.Data.RowDeletedEventHandler(this.cardView1_RowDeleted);
            this.cardView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.accDevGridView_ValidateRow);
            this.cardView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.cardView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.accDevGridView_ValidatingEditor);
            // 
            // resourceTypeGridColumn
            // 
            this.resourceTypeGridColumn.Caption = "Ресурс";
            this.resourceTypeGridColumn.ColumnEdit = this.resourceTypeLookUpEdit;
            this.resourceTypeGridColumn.FieldName = "rType";
            this.resourceTypeGridColumn.Name = "resourceTypeGridColumn";
            this.resourceTypeGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.resourceTypeGridColumn.Visible = true;
            this.resourceTypeGridColumn.VisibleIndex = 0;
            this.resourceTypeGridColumn.Width = 119;
            // 
            // resourceTypeLookUpEdit
            // 
            this.resourceTypeLookUpEdit.AutoHeight = false;
            this.resourceTypeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.resourceTypeLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Ресурс", 43, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.resourceTypeLookUpEdit.DataSource = this.resTypesXpCollection;
            this.resourceTypeLookUpEdit.DisplayMember = "Name";
            this.resourceTypeLookUpEdit.Name = "resourceTypeLookUpEdit";
            this.resourceTypeLookUpEdit.NullText = "[не указано]";
            this.resourceTypeLookUpEdit.ValueMember = "This";
            // 
            // resTypesXpCollection
            // 
            this.resTypesXpCollection.DisplayableProperties = "This;Id_Resurs;Name;Parent!;Parent!Key;Parent;ParentID";
            // 
            // selectedParamsGridColumn3
            // 
            this.selectedParamsGridColumn3.Caption = "Набор параметров";
            this.selectedParamsGridColumn3.ColumnEdit = this.refParamsPopupContainerEdit;
            this.selectedParamsGridColumn3.FieldName = "refParams3";
            this.selectedParamsGridColumn3.Name = "selectedParamsGridColumn3";
            this.selectedParamsGridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.selectedParamsGridColumn3.Visible = true;
            this.selectedParamsGridColumn3.VisibleIndex = 1;
            this.selectedParamsGridColumn3.Width = 502;
            // 
            // refParamsPopupContainerEdit
            // 
            this.refParamsPopupContainerEdit.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.refParamsPopupContainerEdit.AutoHeight = false;
            this.refParamsPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.refParamsPopupContainerEdit.Name = "refParamsPopupContainerEdit";
            this.refParamsPopupContainerEdit.NullText = "[не указано]";
            // 
            // accPointAddressGridColumn
            // 
            this.accPointAddressGridColumn.Caption = "Адрес точки учета";
            this.accPointAddressGridColumn.ColumnEdit = this.accPointAddressPopupContainerEdit;
            this.accPointAddressGridColumn.FieldName = "address";
            this.accPointAddressGridColumn.Name = "accPointAddressGridColumn";
            this.accPointAddressGridColumn.OptionsColumn.AllowEdit = false;
            this.accPointAddressGridColumn.OptionsColumn.ReadOnly = true;
            this.accPointAddressGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.accPointAddressGridColumn.Width = 376;
            // 
            // accPointAddressPopupContainerEdit
            // 
            this.accPointAddressPopupContainerEdit.AutoHeight = false;
            this.accPointAddressPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.accPointAddressPopupContainerEdit.Name = "accPointAddressPopupContainerEdit";
            this.accPointAddressPopupContainerEdit.NullText = "[не указано]";
            this.accPointAddressPopupContainerEdit.PopupControl = this.popupContainerControl2;
            this.accPointAddressPopupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.accPointAddressPopupContainerEdit_QueryResultValue);
            this.accPointAddressPopupContainerEdit.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.accPointAddressPopupContainerEdit_QueryDisplayText);
            this.accPointAddressPopupContainerEdit.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.accPointAddressPopupContainerEdit_QueryCloseUp);
            this.accPointAddressPopupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.accPointAddressPopupContainerEdit_QueryPopUp);
            this.accPointAddressPopupContainerEdit.EditValueChanged += new System.EventHandler(this.accPointAddressPopupContainerEdit_EditValueChanged);
            // 
            // customerGridColumn
            // 
            this.customerGridColumn.Caption = "Потребитель";
            this.customerGridColumn.ColumnEdit = this.customersTreeLookUp;
            this.customerGridColumn.FieldName = "Id_AP_Resurs.Id_acc_Point.Id_cusromer";
            this.customerGridColumn.Name = "customerGridColumn";
            this.customerGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.customerGridColumn.Visible = true;
            this.customerGridColumn.VisibleIndex = 2;
            this.customerGridColumn.Width = 218;
            // 
            // customersTreeLookUp
            // 
            this.customersTreeLookUp.AutoHeight = false;
            this.customersTreeLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.customersTreeLookUp.DataSource = this.customersXpCollection;
            this.customersTreeLookUp.DisplayMember = "FullName";
            this.customersTreeLookUp.Name = "customersTreeLookUp";
            this.customersTreeLookUp.ShowNullValuePromptWhenFocused = true;
            this.customersTreeLookUp.TreeList = this.custTreeListView;
            this.customersTreeLookUp.ValueMember = "This";
            this.customersTreeLookUp.EditValueChanged += new System.EventHandler(this.customersTreeLookUp_EditValueChanged);
            // 
            // custTreeListView
            // 
            this.custTreeListView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.custTreeListView.DataSource = this.customersXpCollection;
            this.custTreeListView.KeyFieldName = "This";
            this.custTreeListView.Location = new System.Drawing.Point(0, 0);
            this.custTreeListView.Name = "custTreeListView";
            this.custTreeListView.OptionsBehavior.EnableFiltering = true;
            this.custTreeListView.OptionsView.ShowIndentAsRowStyle = true;
            this.custTreeListView.ParentFieldName = "Parent";
            this.custTreeListView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit2});
            this.custTreeListView.Size = new System.Drawing.Size(400, 200);
            this.custTreeListView.TabIndex = 0;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Потребитель";
            this.treeListColumn1.FieldName = "FullName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ADDIN_PARAMS", "ADDIN_PARAMS", 102, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TableName", "Table Name", 66, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Storage", "Storage", 48, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id", 20, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Full Name", 56, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Is_Group", "Is_Group", 54, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Parent", "Parent", 42, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerID", "Customer ID", 70, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Surname", "Surname", 52, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Patronymic", "Patronymic", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("IsPerson", "Is Person", 55, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Street!", "Street", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Street!Key", "Street", 40, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("INN", "INN", 28, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("okonh!", "okonh", 39, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("okonh!Key", "okonh", 39, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Property!", "Property", 52, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Property!Key", "Property", 52, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("isGroup", "is Group", 49, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("parent!", "parent", 42, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("parent!Key", "parent", 42, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Addin_Params", "Addin_Params", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupID", "Group ID", 53, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("contacts", "contacts", 51, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("contract_number", "contract_number", 92, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit2.DataSource = this.customersXpCollection;
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            // 
            // contractGridColumn
            // 
            this.contractGridColumn.Caption = "Лицевой счет";
            this.contractGridColumn.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.contractGridColumn.FieldName = "Id_AP_Resurs.contract";
            this.contractGridColumn.Name = "contractGridColumn";
            this.contractGridColumn.OptionsEditForm.ColumnSpan = 3;
            this.contractGridColumn.OptionsEditForm.StartNewRow = true;
            this.contractGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.contractGridColumn.Visible = true;
            this.contractGridColumn.VisibleIndex = 3;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DataSource = this.contractsXpCollection;
            this.repositoryItemLookUpEdit3.DisplayMember = "Name";
            this.repositoryItemLookUpEdit3.DropDownRows = 1;
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemLookUpEdit3.ValueMember = "This";
            this.repositoryItemLookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit3_ButtonClick);
            this.repositoryItemLookUpEdit3.Click += new System.EventHandler(this.repositoryItemLookUpEdit3_Click);
            // 
            // contractsXpCollection
            // 
            this.contractsXpCollection.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.contractsXpCollection_ListChanged);
            this.contractsXpCollection.CollectionChanged += new DevExpress.Xpo.XPCollectionChangedEventHandler(this.contractsXpCollection_CollectionChanged);
            // 
            // imageCollection5
            // 
            this.imageCollection5.ImageSize = new System.Drawing.Size(64, 64);
            this.imageCollection5.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection5.ImageStream")));
            this.imageCollection5.Images.SetKeyName(0, "new_electro - копия.png");
            this.imageCollection5.Images.SetKeyName(1, "new_hot - копия.png");
            this.imageCollection5.Images.SetKeyName(2, "new_cold - копия.png");
            this.imageCollection5.Images.SetKeyName(3, "new_heat - копия.png");
            this.imageCollection5.Images.SetKeyName(4, "new_gas - копия.png");
            this.imageCollection5.Images.SetKeyName(5, "new_stats - копия.png");
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "customer.FullName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsEditForm.ColumnSpan = 3;
            this.gridColumn5.OptionsEditForm.StartNewRow = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            // 
            // colName1
            // 
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            this.colName1.OptionsEditForm.StartNewRow = true;
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 1;
            // 
            // colContractDate1
            // 
            this.colContractDate1.FieldName = "ContractDate";
            this.colContractDate1.Name = "colContractDate1";
            this.colContractDate1.OptionsEditForm.StartNewRow = true;
            this.colContractDate1.Visible = true;
            this.colContractDate1.VisibleIndex = 2;
            // 
            // colCloseDate1
            // 
            this.colCloseDate1.FieldName = "CloseDate";
            this.colCloseDate1.Name = "colCloseDate1";
            this.colCloseDate1.OptionsEditForm.StartNewRow = true;
            this.colCloseDate1.Visible = true;
            this.colCloseDate1.VisibleIndex = 3;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Name = "gridColumn4";
            // 
            // imageCollection3
            // 
            this.imageCollection3.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollection3.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection3.ImageStream")));
            this.imageCollection3.Images.SetKeyName(0, "electro.png");
            this.imageCollection3.Images.SetKeyName(1, "hot_water.png");
            this.imageCollection3.Images.SetKeyName(2, "cold_water.png");
            this.imageCollection3.Images.SetKeyName(3, "heat.png.jpg");
            this.imageCollection3.Images.SetKeyName(4, "gas.png");
            this.imageCollection3.Images.SetKeyName(5, "stats.png");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "electro.png");
            this.imageCollection1.Images.SetKeyName(1, "hot_water.png");
            this.imageCollection1.Images.SetKeyName(2, "cold_water.png");
            this.imageCollection1.Images.SetKeyName(3, "heat.png.jpg");
            this.imageCollection1.Images.SetKeyName(4, "gas.png");
            this.imageCollection1.Images.SetKeyName(5, "stats.png");
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageSize = new System.Drawing.Size(64, 64);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(0, "electro.png");
            this.imageCollection2.Images.SetKeyName(1, "hot_water.png");
            this.imageCollection2.Images.SetKeyName(2, "cold_water.png");
            this.imageCollection2.Images.SetKeyName(3, "heat.png.jpg");
            this.imageCollection2.Images.SetKeyName(4, "gas.png");
            this.imageCollection2.Images.SetKeyName(5, "stats.png");
            // 
            // imageCollection4
            // 
            this.imageCollection4.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollection4.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection4.ImageStream")));
            this.imageCollection4.Images.SetKeyName(0, "new_electro.png");
            this.imageCollection4.Images.SetKeyName(1, "new_hot.png");
            this.imageCollection4.Images.SetKeyName(2, "new_cold.png");
            this.imageCollection4.Images.SetKeyName(3, "new_heat.png");
            this.imageCollection4.Images.SetKeyName(4, "new_gas.png");
            this.imageCollection4.Images.SetKeyName(5, "new_stats.png");
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Потребитель";
            this.gridColumn2.FieldName = "customer.FullName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.OptionsEditForm.StartNewRow = true;
            this.gridColumn2.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 305;
            // 
            // colContractDescription
            // 
            this.colContractDescription.Caption = "Описание";
            this.colContractDescription.FieldName = "Description";
            this.colContractDescription.Name = "colContractDescription";
            this.colContractDescription.OptionsEditForm.ColumnSpan = 2;
            this.colContractDescription.OptionsEditForm.StartNewRow = true;
            this.colContractDescription.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            this.colContractDescription.OptionsEditForm.VisibleIndex = 4;
            this.colContractDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colContractDescription.Visible = true;
            this.colContractDescription.VisibleIndex = 2;
            this.colContractDescription.Width = 102;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.FieldName = "customer!Key";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // EditAccResourcesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 398);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainerControl1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "EditAccResourcesControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl2)).EndInit();
            this.popupContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLevelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelTypeXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAddressXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subresTypesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDevGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDevicesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceTypeLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resTypesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refParamsPopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPointAddressPopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersTreeLookUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custTreeListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adpXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection4)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Card source. DeleteObjectOnRemove is set, so removing an item from the collection also
        /// deletes the object in the session.
        /// </summary>
        private DevExpress.Xpo.XPCollection accDevicesXpCollection;
        private DevExpress.Xpo.XPCollection resTypesXpCollection;
        private DevExpress.XtraGrid.GridControl accDevGridControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit resourceTypeLookUpEdit;
        private DevExpress.Xpo.XPCollection postAddressXpCollection;
        private DevExpress.Xpo.XPCollection customersXpCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit refParamsPopupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraGrid.GridControl popupGridControl2;
        /// <summary>
        /// Parameter popup view. Group rows can be checked, so selected handles include negative
        /// group handles that callers must skip.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView popupGridView2;
        private DevExpress.XtraGrid.Columns.GridColumn paramNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn paramUSTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn refAdapterNameGridColumn;
        private DevExpress.Xpo.XPCollection levelTypeXpCollection;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraTreeList.TreeList treeAddresses;
        private DevExpress.XtraTreeList.Columns.TreeListColumn addressNameTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn levelTypeTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLevelType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn latitudeTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn longitudeTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit accPointAddressPopupContainerEdit;
        private DevExpress.XtraGrid.Columns.GridColumn refParamIdGridColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn fullNameTreeListColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn subresGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.Xpo.XPCollection subresTypesXpCollection;
        /// <summary>
        /// Card view over the devices. Its unbound columns are served by
        /// gridView1_CustomUnboundColumnData, and new cards are prepared in
        /// accDevGridView_InitNewRow.
        /// </summary>
        private DevExpress.XtraGrid.Views.Card.CardView cardView1;
        private DevExpress.XtraGrid.Columns.GridColumn resourceTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn selectedParamsGridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn accPointAddressGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn customerGridColumn;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.Xpo.XPCollection adpXpCollection;
        /// <summary>
        /// Parameters of the current device's adapters, filtered in the constructor or SetFilter
        /// and reloaded on every card focus change.
        /// </summary>
        private DevExpress.Xpo.XPCollection refParamsXpCollection;
        private DevExpress.Utils.ImageCollection imageCollection4;
        /// <summary>
        /// Caption images for the cards; its six entries line up with indexes 0 to 5 set in
        /// cardView1_CustomCardCaptionImage.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection5;
        private DevExpress.XtraGrid.Columns.GridColumn contractGridColumn;
        /// <summary>
        /// Contract lookup source. It is filtered per customer while the contract editor is open
        /// and cleared when any editor closes.
        /// </summary>
        private DevExpress.Xpo.XPCollection contractsXpCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit customersTreeLookUp;
        private DevExpress.XtraTreeList.TreeList custTreeListView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colCloseDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
    }
}
