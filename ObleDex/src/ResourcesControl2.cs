/*
 * Edits the accounting devices (acc_Devices) that belong to one real device, shown as carousel
 * cards in layoutView1 and bound to accDevicesXpCollection. Each card's unbound columns are read
 * and written in gridView1_CustomUnboundColumnData through the device's acc_AP_Resurs and its
 * acc_Point (resource type, address, customer, contract), plus a ", "-joined string of linked
 * reference parameter ids. The constructor fixes each collection's object type and gives them all
 * one shared session, then filters by the real device; SetFilter later moves the control to
 * another device. Parameter choice goes through a popup grid whose checkbox selection is turned
 * into the id string and back, and the address comes from a tree popup. Row validation and row
 * deletion commit the shared session and roll it back when the commit throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CsvHelper;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Xpo.DB;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.Data.Filtering;
using PowerExt;
using ObleDex;
using TagsBindingForms;

using System.Collections;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Data;
using System.Net.Http;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.Utils.Win;




namespace ObleDex
{
    public partial class ResourcesControl2 : ControlTreeView.NodeControl
    {
        /// <summary>
        /// Session shared by every XPCollection on the control, so objects picked in any lookup can
        /// be assigned to a device directly and saved by one CommitChanges.
        /// </summary>
        PowerExt.dbPowerExtDataContext context;



        /// <summary>
        /// Real device whose accounting devices are shown; new cards are attached to it in
        /// accDevGridView_InitNewRow, and template saving needs it to be non-null.
        /// </summary>
        PowerExt.acc_RealDevice singleParentDevice = null;







        private void treeList1_AfterFocusNode(object sender, NodeEventArgs e)
        {
        }

     

        /// <summary>
        /// Handler wired to layoutView1.CustomUnboundColumnData; it routes by column Name. It
        /// expects every row to have Id_AP_Resurs and Id_AP_Resurs.Id_acc_Point set, as
        /// accDevGridView_InitNewRow arranges for new cards.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            
            PowerExt.acc_Devices d = e.Row as PowerExt.acc_Devices;
            if (e.IsGetData)
            {
                switch (e.Column.Name)
                {
                    case "resourceTypeGridColumn":
                    {
                     
                        // Returns the acc_ResursType object itself, which resourceTypeLookUpEdit
                        // matches because its ValueMember is "This".
                        e.Value = d.Id_AP_Resurs.Id_ResursType;
                        break;
                    }
                    case "selectedParamsGridColumn3":
                    {
                        // Id string in the same ", " format that ri_QueryResultValue produces and
                        // ri_QueryDisplayText parses, e.g. "12, 15".
                        e.Value = GetAccDeviceRefParamsString(d);
                        break;
                    }
                    case "accPointAddressGridColumn":
                    {
                        // The acc_PostAdress object;
                        // accPointAddressPopupContainerEdit_QueryDisplayText turns it into text.
                        e.Value = d.Id_AP_Resurs.Id_acc_Point.Id_Adress;
                        break;
                    }
                    case "customerGridColumn":
                    {
                        e.Value = d.Id_AP_Resurs.Id_acc_Point.Id_cusromer;
                        break;
                    }
                    case "contractGridColumn":
                    {
                        e.Value = d.Id_AP_Resurs.contract;
                        break;
                    }

                }
            }
            else
            {
                // Set branch: the edited value is written back into the device's resource and
                // point objects; committing happens in ValidateRow or in the parameter save.
                switch (e.Column.Name)
                {
                    case "resourceTypeGridColumn":
                    {

                        d.Id_AP_Resurs.Id_ResursType = e.Value as acc_ResursType;
                        // Narrows the sub-resource lookup in the popup grid to types whose Parent
                        // is the newly chosen type.
                        UpdateSubResTypeCollectionFilter(d);
                       



                        break;
                        }
                    case "selectedParamsGridColumn3":
                        {
                         
                            // Expects a non-null value, the id string built by
                            // ri_QueryResultValue. Passing newRow=false makes the save commit at
                            // once; RefreshData then re-reads the unbound values from the saved
                            // links.
                            SaveRefParamsSelectionForAccDeviceFix(d, e.Value.ToString(),false);
                            layoutView1.RefreshData();
                            break;
                        }
                    case "accPointAddressGridColumn":
                        {
                            d.Id_AP_Resurs.Id_acc_Point.Id_Adress = e.Value as acc_PostAdress;
                            break;
                        }
                    case "customerGridColumn":
                        {
                            d.Id_AP_Resurs.Id_acc_Point.Id_cusromer = e.Value as customers;
                            break;
                        }
                    case "contractGridColumn":
                        {
                            // Unlinks the contract from other resources first, so after the next
                            // line this resource is the only one holding the contract in memory.
                            CheckIfContractWasAssignedToAnotherResource(d.Id_AP_Resurs, e.Value as contracts);

                            d.Id_AP_Resurs.contract = e.Value as contracts;

                            //Assign current customer to accPoint.Id_customer if its null
                            if (d.Id_AP_Resurs.Id_acc_Point.Id_cusromer == null && d.Id_AP_Resurs.contract != null)
                                d.Id_AP_Resurs.Id_acc_Point.Id_cusromer = d.Id_AP_Resurs.contract.customer;


                            // Refresh so the customer field shows a customer copied from the
                            // contract.
                            layoutView1.RefreshData();

                            break;
                        }
                }
            }

        }
        

        public ResourcesControl2(dbPowerExtDataContext dbContext, acc_RealDevice rd)
        {
            // InitializeComponent must run first, because everything below changes components it
            // creates.
            InitializeComponent();
            //------------------------

            //Указываем типы загружаемых коллекций (дефолтные слишком длинные)
            ((ISupportInitialize)accDevicesXpCollection).BeginInit();
            // Setting the type between BeginInit and EndInit defers the collection's
            // initialization until the type is in place.
            accDevicesXpCollection.ObjectType = typeof(acc_Devices);
            ((ISupportInitialize)accDevicesXpCollection).EndInit();
            ((ISupportInitialize)resTypesXpCollection).BeginInit();
            resTypesXpCollection.ObjectType = typeof(acc_ResursType);
            ((ISupportInitialize)resTypesXpCollection).EndInit();
            ((ISupportInitialize)refParamsXpCollectionOld).BeginInit();
            // Both refParamsXpCollectionOld and refParamsXpCollection hold acc_ref_parameter; the
            // first feeds refParamsCheckedComboBoxEdit, the second feeds popupGridControl2.
            refParamsXpCollectionOld.ObjectType = typeof(acc_ref_parameter);
            ((ISupportInitialize)refParamsXpCollectionOld).EndInit();
            ((ISupportInitialize)levelTypeXpCollection).BeginInit();
            levelTypeXpCollection.ObjectType = typeof(acc_LevelType);
            ((ISupportInitialize)levelTypeXpCollection).EndInit();
            ((ISupportInitialize)postAddressXpCollection).BeginInit();
            postAddressXpCollection.ObjectType = typeof(acc_PostAdress);
            ((ISupportInitialize)postAddressXpCollection).EndInit();
            ((ISupportInitialize)customersXpCollection).BeginInit();
            customersXpCollection.ObjectType = typeof(customers);
            ((ISupportInitialize)customersXpCollection).EndInit();
            ((ISupportInitialize)contractsXpCollection).BeginInit();
            contractsXpCollection.ObjectType = typeof(contracts);
            ((ISupportInitialize)contractsXpCollection).EndInit();
            ((ISupportInitialize)refParamsXpCollection).BeginInit();
            refParamsXpCollection.ObjectType = typeof(acc_ref_parameter);
            ((ISupportInitialize)refParamsXpCollection).EndInit();

            ((ISupportInitialize)subresTypesXpCollection).BeginInit();
            subresTypesXpCollection.ObjectType = typeof(acc_ResursType);
            ((ISupportInitialize)subresTypesXpCollection).EndInit();
            

            ((ISupportInitialize)rDevicesXpCollection).BeginInit();
            rDevicesXpCollection.ObjectType = typeof(acc_RealDevice);
            ((ISupportInitialize)rDevicesXpCollection).EndInit();

            ((ISupportInitialize)adpXpCollection).BeginInit();
            adpXpCollection.ObjectType = typeof(acc_Devices_Parameters);
            ((ISupportInitialize)adpXpCollection).EndInit();

            //------------------------

            //Передаем контекст
            context = dbContext;

            // Kept so new cards and template saving know their parent device.
            singleParentDevice = rd;

            //------------------------------

            layoutView1.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
            // Cards behind the focused one in the carousel are drawn at 80% scale.
            layoutView1.OptionsCarouselMode.BottomCardScale = 0.8f; // Изменение скалирования

            // Every collection gets the same session, so lookups and edited devices live in one
            // unit of work.
            rDevicesXpCollection.Session = context;

            accDevicesXpCollection.Session = context;
            customersXpCollection.Session = context;
            postAddressXpCollection.Session = context;
            refParamsXpCollection.Session = context;
            resTypesXpCollection.Session = context;
            levelTypeXpCollection.Session = context;
            subresTypesXpCollection.Session = context;

            adpXpCollection.Session = context;
            contractsXpCollection.Session = context;

            // Only top-level resource types (no Parent) are offered as a card's resource; child
            // types are listed through subresTypesXpCollection, which is filtered by parent.
            resTypesXpCollection.Filter = new UnaryOperator(UnaryOperatorType.IsNull, "Parent");

            //Запускаем построение UI
            InitPopupContainerEdit();


            // Hooks the same filter, draw and display handlers on treeAddresses that the designer
            // hooks on the lookup tree.
            TreeAddressEvents();
            

            // Replaces the customer column editor with a search lookup that quotes its search
            // text.
            CreateCustomSearchLookUp();

            // When rd is null no device filter is set and the collection stays unfiltered.
            if (rd != null)
            {
                accDevicesXpCollection.Filter = new BinaryOperator("real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal);
                // Parameters of this real device's adapters, excluding those whose used_in_child
                // is true.
                refParamsXpCollection.Filter = new GroupOperator(GroupOperatorType.And, new BinaryOperator("ref_adapters.real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal), new BinaryOperator("used_in_child", true, BinaryOperatorType.NotEqual));

            

                // Focuses the first card and scopes the sub-resource list to its type, so the
                // popup grid is correct before the user moves focus.
                if (layoutView1.RowCount > 0)
                {
                    layoutView1.FocusedRowHandle = 0;
                    UpdateSubResTypeCollectionFilter(layoutView1.GetRow(0) as acc_Devices);
                }
            }
        }

        /// <summary>
        /// Moves the control to another real device with the same filters as the constructor; rd
        /// must not be null because its Id_RealDevice is read.
        /// </summary>
        public void SetFilter(acc_RealDevice rd)
        {

            singleParentDevice = rd;
            accDevicesXpCollection.Filter = new BinaryOperator("real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal);
            refParamsXpCollection.Filter = new GroupOperator(GroupOperatorType.And, new BinaryOperator("ref_adapters.real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal), new BinaryOperator("used_in_child", true, BinaryOperatorType.NotEqual));



            // Clears the address tree's column filters and the contract filter left over from the
            // previous device.
            treeAddresses.ClearColumnsFilter();
            contractsXpCollection.Filter = null;


            // Same first-card focus and sub-resource scoping as in the constructor.
            if (layoutView1.RowCount > 0)
            {
                layoutView1.FocusedRowHandle = 0;
                UpdateSubResTypeCollectionFilter(layoutView1.GetRow(0) as acc_Devices);
            }


        }


        /// <summary>
        /// Re-reads every collection from the session, then refreshes the popup grid so its rows
        /// match the reloaded parameters.
        /// </summary>
        public void UpdateXpCollections()
        {
            rDevicesXpCollection.Reload();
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

        private void InitInnerGrid()
         {
        }

        /// <summary>
        /// Builds the parameter editor at runtime. Its edit value is the ", "-joined id string, and
        /// its popup shows popupGridControl2 with checkbox selection.
        /// </summary>
        private void InitPopupContainerEdit()
        {
            InitInnerGrid();

            

            // Popup and EditValueChanged copy the value into the grid selection, QueryResultValue
            // builds the value from the selection, and QueryDisplayText turns ids into names.
            RepositoryItemPopupContainerEdit ri = new RepositoryItemPopupContainerEdit();
            ri.QueryResultValue += ri_QueryResultValue;
            ri.EditValueChanged += ri_EditValueChanged;
            ri.Popup += ri_Popup;
            ri.QueryPopUp += ri_QueryPopUp;
            ri.QueryDisplayText += ri_QueryDisplayText;
            ri.TextEditStyle = TextEditStyles.Standard;
           
            PopupContainerControl container = new PopupContainerControl();
            // Adding the grid to this container takes it out of popupContainerControl1, where the
            // designer placed it.
            container.Controls.Add(popupGridControl2);
            container.Size = new Size(500,300);

            ri.PopupControl = container;

            // The column is looked up by field name; "refParams3" is selectedParamsGridColumn3.
            layoutView1.Columns["refParams3"].ColumnEdit = ri;
        }

        

     

        /// <summary>
        /// Turns the stored id string into parameter names. For "12, 15" it finds the parameters in
        /// refParamsXpCollection whose id text is "12" or "15" and joins their adapter parameter
        /// names. Ids missing from the current filtered collection drop out of the text, and a null
        /// value shows empty text.
        /// </summary>
        private void ri_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            IEnumerable<acc_ref_parameter> rps = refParamsXpCollection.OfType<acc_ref_parameter>();

            List<string> parNames = new List<string>();

            if (e.EditValue != null)
            {
                string[] ids = e.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.None);
                var data = rps.Where(par => ids.Contains(par.id.ToString()));
                if (data != null)
                {
                    // Names come out in collection order, not in the order of the ids.
                    parNames = data.Select(par => par.adapter_parameters.PARAMETER_NAME).ToList();
                }
            }

            e.DisplayText = string.Join(", ", parNames);
        }

        private void ri_QueryPopUp(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Re-selects the rows that match the current value each time the popup opens; the third
        /// argument picks the id-based overload.
        /// </summary>
        private void ri_Popup(object sender, EventArgs e)
        {
            PopupContainerEdit edit = sender as PopupContainerEdit;
            UpdateSelection(edit, popupGridView2, true);
        }


        /// <summary>
        /// Opens the popup if it is closed and brings the grid selection back into line with the
        /// new value.
        /// </summary>
        private void ri_EditValueChanged(object sender, EventArgs e)
        {
            PopupContainerEdit edit = sender as PopupContainerEdit;
            if (!edit.IsPopupOpen)
                edit.ShowPopup();
            UpdateSelection(edit, popupGridView2,true);
        }

        /// <summary>
        /// Builds the edit value from the checked rows of the popup grid.
        /// </summary>
        void ri_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // May include negative handles for group rows, because the view groups by adapter and
            // shows checkboxes in group rows.
            int[] selection = popupGridView2.GetSelectedRows();

            List<string> ids = new List<string>();
            
          
            foreach (int i in selection)
            {
                // Only data rows, which have non-negative handles, contribute ids. An empty
                // selection gives "", which the save splits into [""] that matches no id, so every
                // parameter is unlinked.
                if (i >= 0)
                ids.Add(popupGridView2.GetRowCellValue(i,refParamIdGridColumn).ToString());
            }

            string value = string.Join(", ", ids);

            e.Value = value;
        }


        /// <summary>
        /// Name-based overload: selects rows whose paramNameGridColumn value equals one of the
        /// comma-separated parts of the edit value. Begin/EndSelection batch the clear and the
        /// reselect.
        /// </summary>
        private void UpdateSelection(PopupContainerEdit edit, GridView view)
        {
            view.BeginSelection();
            view.ClearSelection();

            if (edit != null)
            if (edit.EditValue != null)
            {
                edit.Focus();
                var selection = GetSelection(edit.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.None), paramNameGridColumn, view);
                foreach (int i in selection)
                {
                    view.SelectRow(i);
                }
            }
            view.EndSelection();
        }

        /// <summary>
        /// Id-based overload; the bool only picks this overload and its value is not read.
        /// </summary>
        private void UpdateSelection(PopupContainerEdit edit, GridView view, bool id)
        {
            view.BeginSelection();
            view.ClearSelection();

            if (edit != null)
            if (edit.EditValue != null)
            {
                edit.Focus();
                // Compares each id part with the row's refParamIdGridColumn ("id") cell, e.g. "12,
                // 15" selects the rows whose id is 12 or 15.
                var selection = GetSelectionByIDs(edit.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.None), refParamIdGridColumn, view);
                foreach (int i in selection)
                {
                    view.SelectRow(i);
                }
            }
            view.EndSelection();
        }

        /// <summary>
        /// Loop indices are used as row handles, so only data rows are visited. Unlike the column
        /// overload, this one does not skip null cells. A value listed twice adds its row twice.
        /// </summary>
        private List<int> GetSelection(string[] values, string fieldName, GridView view)
        {
            List<int> ids = new List<int>();
            
            foreach (string i in values)
            {
               
                for (int a = 0; a < view.RowCount; a++)
                {
                    if (view.GetRowCellValue(a, fieldName).ToString() == i)
                        ids.Add(a);
                }
                

            }
            
            return ids;
        }

        /// <summary>
        /// Same scan as above by column, skipping rows whose cell is null; values are compared as
        /// strings.
        /// </summary>
        private List<int> GetSelection(string[] values, GridColumn column, GridView view)
        {
            List<int> ids = new List<int>();

            foreach (string i in values)
            {

                for (int a = 0; a < view.RowCount; a++)
                {
                    if ( view.GetRowCellValue(a, column) != null)
                    if (view.GetRowCellValue(a, column).ToString() == i)
                        ids.Add(a);
                }


            }

            return ids;
        }

        /// <summary>
        /// Reads the id straight from the acc_ref_parameter behind each row; the column and cast
        /// arguments are not read.
        /// </summary>
        private List<int> GetSelectionByIDs(string[] values, GridColumn column, GridView view, bool cast)
        {
            List<int> ids = new List<int>();

            foreach (string i in values)
            {

                for (int a = 0; a < view.RowCount; a++)
                {
                    acc_ref_parameter row = view.GetRow(a) as acc_ref_parameter;

                    if (row != null)
                        if (row.id.ToString() == i)
                            ids.Add(a);
                }


            }

            return ids;
        }

        /// <summary>
        /// Compares the column's cell text with each value and skips null cells.
        /// </summary>
        private List<int> GetSelectionByIDs(string[] values, GridColumn column, GridView view)
        {
            List<int> ids = new List<int>();

            foreach (string i in values)
            {

                for (int a = 0; a < view.RowCount; a++)
                {
                    if ( view.GetRowCellValue(a, column) != null)
                        if (view.GetRowCellValue(a, column).ToString() == i)
                            ids.Add(a);
                }


            }

            return ids;
        }

        /// <summary>
        /// Keeps the helper views in line with the focused card: address tree focus, sub-resource
        /// types and the parameter list.
        /// </summary>
        private void accDevGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
                PowerExt.acc_Devices accDev = layoutView1.GetRow(e.FocusedRowHandle) as PowerExt.acc_Devices;

                if (accDev != null)
                {

                    // The new-item row has no stored address yet, so the tree is not moved for it.
                    if (e.FocusedRowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                    {
                        
                        if (accDev.Id_AP_Resurs.Id_acc_Point.Id_Adress != null)
                        {

                            // Finds the node by Id_PostAdress, which is the tree's KeyFieldName.
                            treeAddresses.FocusedNode = treeAddresses.FindNodeByKeyID(accDev.Id_AP_Resurs.Id_acc_Point.Id_Adress.Id_PostAdress);
                        }
                    }

                    UpdateSubResTypeCollectionFilter(accDev);


                    refParamsXpCollection.Reload();
                    // Initializes the popup grid even though it is hidden, so UpdateSelection can
                    // find its rows when the popup opens.
                    popupGridControl2.ForceInitialize();
                    layoutView1.RefreshData();
                
            }
            
        }

        /// <summary>
        /// Collects the ref parameters linked through acc_Devices_Parameters, drops missing ones,
        /// and joins their ids. Links to parameters 3 and 7 give "3, 7"; no links give an empty
        /// string.
        /// </summary>
        private string GetAccDeviceRefParamsString(acc_Devices accDev)
        {
            string str = string.Empty;

            List<acc_ref_parameter> refParams = accDev.acc_Devices_Parameters.Select(dp => dp.acc_ref_parameter).ToList();
            refParams.RemoveAll(p => p == null);
            
            if (refParams.Any())
            {
               str = string.Join(", ",refParams.Select(par => par.id));
            }

            return str;
        }

        private void SaveRefParamsSelectionForAccDevice(acc_Devices accDev, string value)
        {
        }

        /// <summary>
        /// Makes the device's links match the id string. It walks every parameter of every adapter
        /// of the device's real device: checked ones become linked, and unchecked ones linked to
        /// this device are unlinked. accDev.real_device must be set. The session is committed only
        /// when newRow is false.
        /// </summary>
        private void SaveRefParamsSelectionForAccDeviceFix(acc_Devices accDev, string value, bool newRow)
        {
            acc_RealDevice rd = accDev.real_device;

            //Заполняем acc_devices_parameters
            string[] checks = value.Split(new string[] { ", " }, StringSplitOptions.None);

            foreach (acc_ref_adapters ad in rd.acc_ref_adapterss)
            {
                foreach (acc_ref_parameter p in ad.acc_ref_parameters)
                {
                    // Example: with value "12" and parameters 12 and 15 where 15 is linked to
                    // accDev, 12 becomes linked and 15 is unlinked.
                    if (checks.Contains(p.id.ToString()))
                    {
                        if (p.acc_Devices_Parameterss.Any())
                        {
                            // When the parameter already has link records, the first one is moved
                            // to this device, taking it from whatever device held it.
                            var temp = p.acc_Devices_Parameterss.First();
                            temp.acc_devices = accDev;

                            // Clears the parameter's sub-resource type when it belongs to a
                            // different parent type than the device's resource.
                            CheckSubResourceType(accDev,p);

                       
                            temp.Save();
                        }
                        else
                        {
                            // No link exists yet, so a new one is created in the shared session.
                            acc_Devices_Parameters ap = new acc_Devices_Parameters(context) { acc_devices = accDev,acc_ref_parameter = p };
                            ap.Save();
                        }

                    }
                    else
                    {
                        if (p.acc_Devices_Parameterss.Any(dp => dp.acc_devices == accDev))
                        {


                            // Unlinking also clears the parameter's sub-resource type, so it does
                            // not carry over to another device.
                            var temp = p.acc_Devices_Parameterss.First(dp => dp.acc_devices == accDev);
                            temp.acc_devices = null;
                            p.id_resource_type = null;

               
                            temp.Save();
                            
                        }
                    }
                }
            }

            //Saving

            if (!newRow)
                context.CommitChanges();
        }

        /// <summary>
        /// Keeps a parameter's sub-resource type only when the type has no Parent or its Parent
        /// equals the device's resource type. A sub-type under hot water on a device whose type is
        /// electricity is cleared.
        /// </summary>
        private void CheckSubResourceType(acc_Devices accDev, acc_ref_parameter par)
        {
            if (par.id_resource_type != null)
            {
                if (par.id_resource_type.Parent != null)
                {
                    if (par.id_resource_type.Parent != (accDev.Id_AP_Resurs.Id_ResursType))
                    {
                        par.id_resource_type = null;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to both address trees. While a value is being typed in the auto-filter row
        /// (ActiveEditor is set), it runs TreeAddressFilterNodeOperation over all nodes with that
        /// text, then expands every node so matches are visible.
        /// </summary>
        private void treeAddresses_ColumnFilterChanged(object sender, EventArgs e)
        {

            TreeList list = sender as TreeList;
            if (list.ActiveEditor != null)
            {
                TreeAddressFilterNodeOperation op = new TreeAddressFilterNodeOperation(Convert.ToString((sender as TreeList).ActiveEditor.EditValue));
                list.NodesIterator.DoOperation(op);
                list.ExpandAll();
            }
        }

        /// <summary>
        /// Draws a cell with the name column's auto-filter text highlighted in gold, starting at
        /// the index stored for that column. It expects node.Tag to hold a
        /// List&lt;DrawCellStore&gt;; cells without a matching entry draw normally.
        /// </summary>
        private void treeAddresses_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
                List<DrawCellStore> storeES = e.Node.Tag == null ? null : e.Node.Tag as List<DrawCellStore>;

                if (storeES == null || storeES.Count == 0) return; // Nothing to highlight
                DevExpress.XtraEditors.ViewInfo.TextEditViewInfo textEditViewInfo = e.EditViewInfo as DevExpress.XtraEditors.ViewInfo.TextEditViewInfo;
                if (textEditViewInfo == null) return;

                int highlightIndex = -1;
                foreach (DrawCellStore store in storeES)
                    if (store.Column == e.Column)
                    {
                        highlightIndex = store.Index;
                        break;
                    }
                if (highlightIndex == -1) return; // Current column is not present in the list of columns that are filtered

                if (addressNameTreeListColumn.FilterInfo.AutoFilterRowValue != null)
                {
                    DevExpress.Utils.Paint.XPaint.Graphics.DrawMultiColorString(e.Cache, textEditViewInfo.MaskBoxRect, e.CellText, addressNameTreeListColumn.FilterInfo.AutoFilterRowValue.ToString(),
                        e.Appearance, e.Appearance.ForeColor, Color.Gold, false, highlightIndex);

                }
                else
                {
                    return;
                }

                // Handled stops the default drawing, which would paint over the highlight.
                e.Handled = true;
        }

        /// <summary>
        /// For the node whose Id is -100000, the level-type cell is blanked and gets no editor.
        /// </summary>
        private void treeAddresses_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Node.Id == -100000 && e.Column == levelTypeTreeListColumn)
            {
                e.Node[e.Column] = ""; //редактор все равно очистит
                e.RepositoryItem = null;
            }
        }

        /// <summary>
        /// Shows empty text in the level-type column for the same -100000 node.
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
        /// Wraps non-empty search text in double quotes so the search treats it as one phrase;
        /// typing north plant becomes "north plant" instead of two separate words.
        /// </summary>
        private void customLookUp_UpdateDisplayFilter(object sender, DisplayFilterEventArgs e)
        {
            if (e.FilterText != string.Empty)
            {
                e.FilterText = "\"" + e.FilterText + "\"";
            }
        }

        /// <summary>
        /// Builds the customer editor from the designer's view and data source. The value is the
        /// customers object itself ("This") and FullName is shown. It is registered in the grid's
        /// repository before it becomes the column editor.
        /// </summary>
        private void CreateCustomSearchLookUp()
        {
            RepositoryItemCustomSearchLookUpEdit customLookUp = new RepositoryItemCustomSearchLookUpEdit();
            customLookUp.View = customerSearchLookUpEdit.View;
            customLookUp.ValueMember = "This";
            customLookUp.DisplayMember = "FullName";
            customLookUp.DataSource = customerSearchLookUpEdit.DataSource;
            customLookUp.UpdateDisplayFilter += customLookUp_UpdateDisplayFilter;


            accDevGridControl.RepositoryItems.Add(customLookUp);
            customerGridColumn.ColumnEdit = customLookUp;        
        }

        /// <summary>
        /// The lookup tree gets these handlers from the designer; treeAddresses gets them here.
        /// </summary>
        private void TreeAddressEvents()
        {
            treeAddresses.CustomNodeCellEdit += treeAddresses_CustomNodeCellEdit;
            treeAddresses.GetNodeDisplayValue += treeAddresses_GetNodeDisplayValue;
            treeAddresses.CustomDrawNodeCell += treeAddresses_CustomDrawNodeCell;
            treeAddresses.ColumnFilterChanged += treeAddresses_ColumnFilterChanged;
        }

        /// <summary>
        /// The chosen address is the acc_PostAdress behind the focused tree node.
        /// </summary>
        private void accPointAddressPopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            e.Value = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;

        }

        private void treeAddresses_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node.Id != -100000)
            {
            }
        }
        private void UpdateEditValue()
        {
        }

        /// <summary>
        /// Shows the address as ToFullString(-1) text, or empty text when there is none.
        /// </summary>
        private void accPointAddressPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            e.DisplayText = e.EditValue != null ? (e.EditValue as acc_PostAdress).ToFullString(-1) : string.Empty;

        }

        private void accPointAddressPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            try
            {
                BaseEdit edit = sender as BaseEdit;
                object id = edit.EditValue;
            }
            catch (Exception)
            {

            }
        }

        private void accPointAddressPopupContainerEdit_QueryCloseUp(object sender, CancelEventArgs e)
        {
        }


        private void accPointAddressPopupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A left click on a cell of any node except the -100000 one closes the address popup, so
        /// one click picks the address that QueryResultValue then reads from the focused node.
        /// </summary>
        private void treeAddresses_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hi = treeAddresses.CalcHitInfo(e.Location);
                if (hi.Node != null && hi.Column != null)
                    if (hi.Node.Id != -100000)
                    {
                        // The tree's parent is the popup container; OwnerEdit is the editor that
                        // opened it and is null when no editor has it open.
                        if ((((sender as TreeList).Parent as PopupContainerControl)).OwnerEdit != null)
                        {
                            (((sender as TreeList).Parent as PopupContainerControl)).OwnerEdit.ClosePopup();
                        }
                    }
            }
         
        }

        /// <summary>
        /// A card is valid only with a resource type. A valid card commits the whole session, not
        /// only this row. If the commit throws, the session is rolled back and the message becomes
        /// the row error, so the card stays in edit.
        /// </summary>
        private void accDevGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            acc_Devices accDev = e.Row as acc_Devices;
            e.Valid = accDev.Id_AP_Resurs.Id_ResursType != null;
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
                MessageBox.Show("Не указан тип ресурса!");
        }

        /// <summary>
        /// A new card gets a fresh acc_AP_Resurs and acc_Point in the shared session and is
        /// attached to singleParentDevice, which must not be null here. The point takes the real
        /// device's postal address when it has one.
        /// </summary>
        private void accDevGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
           

            acc_Devices accDev = layoutView1.GetRow(e.RowHandle) as acc_Devices;

            accDev.Id_AP_Resurs = new acc_AP_Resurs(context);
            accDev.Id_AP_Resurs.Id_acc_Point = new acc_Point(context);
            accDev.real_device = singleParentDevice;


            //Присваиваем адрес физического устройства новой точке учета
            if (accDev.real_device.Post_Address != null)
            {
                accDev.Id_AP_Resurs.Id_acc_Point.Id_Adress = accDev.real_device.Post_Address;
            }


            // Reloads parameters so the popup grid lists the device's current ones for the new
            // card.
            refParamsXpCollection.Reload();



            layoutView1.FocusedRowHandle = e.RowHandle;

            layoutView1.FocusedColumn = resourceTypeGridColumn;


            // The editor is opened through BeginInvoke so it runs after the grid finishes setting
            // up the new row.
            this.BeginInvoke(new Action(layoutView1.ShowEditor));
            

        }

        /// <summary>
        /// True only when all adapters of the real device together have exactly one ref parameter,
        /// whose id is returned. One adapter with one parameter id 12 gives "12"; two adapters with
        /// one parameter each give a count of 2 and false.
        /// </summary>
        private bool CheckSingleParam(acc_RealDevice rd, out string paramID)
        {
            paramID = string.Empty;

           var r = rd.acc_ref_adapterss.SelectMany(ad => ad.acc_ref_parameters).ToList();
            if (r.Count == 1)
            {
                paramID = r[0].id.ToString();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// On a data row or the new-item row, the parameter editor is refused until a resource type
        /// is set, because the sub-resource choices depend on that type.
        /// </summary>
        private void accDevGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            LayoutView view = sender as LayoutView;

            if (view.FocusedRowHandle > -1 || view.FocusedRowHandle == GridControl.NewItemRowHandle)
            {
                if (view.FocusedColumn == selectedParamsGridColumn3)
                {
                                     if (view.GetRowCellValue(view.FocusedRowHandle, resourceTypeGridColumn) == null)
                    {
                        MessageBox.Show("Укажите тип ресурса!");
                        e.Cancel = true;
                    }
                }
                else
                    if (view.FocusedColumn == resourceTypeGridColumn)
                {
                    e.Cancel = false;
                }
            }
            
            
            
        }



        
        /// <summary>
        /// Lists the sub-resource types whose Parent equals the given type.
        /// </summary>
        private void UpdateSubResTypeCollectionFilter(acc_ResursType parentRes)
        {

            subresTypesXpCollection.Filter = new BinaryOperator("Parent", parentRes, BinaryOperatorType.Equal);
         
        }

        /// <summary>
        /// Uses the device's resource type as the parent; a device without Id_AP_Resurs leaves the
        /// filter unchanged.
        /// </summary>
        private void UpdateSubResTypeCollectionFilter(acc_Devices accDev)
        {
            if (accDev.Id_AP_Resurs != null)
            {
                acc_ResursType parentRes = accDev.Id_AP_Resurs.Id_ResursType;

                subresTypesXpCollection.Filter = new BinaryOperator("Parent", parentRes, BinaryOperatorType.Equal);
            }
        }

        /// <summary>
        /// Cells of the popup grid can be edited only on checked rows, so a sub-resource can be set
        /// only on a selected parameter.
        /// </summary>
        private void popupGridView2_ShowingEditor(object sender, CancelEventArgs e)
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
        /// Rejects a sub-resource already set on another checked parameter. With parameters 12 and
        /// 15 checked and 12 holding type X, choosing X for 15 gives the error text and an invalid
        /// value.
        /// </summary>
        private void popupGridView2_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView.FocusedColumn == subresGridColumn)
            {
                int[] ints = popupGridView2.GetSelectedRows();

                foreach (int i in ints)
                    if (i != gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle))
                        if (e.Value != null && gridView.GetRowCellValue(i, subresGridColumn) == e.Value)
                        {
                            e.ErrorText = string.Format("Подресурс {0} уже привязан к другому параметру", (e.Value as acc_ResursType).Name);
                            e.Valid = false;
                            break;
                        }
            }
        }

        /// <summary>
        /// When the address tree gets a binding context, moves its currency manager to the focused
        /// card's address so the tree opens there. IndexOf returns -1 when that address is null or
        /// not in the list.
        /// </summary>
        private void treeAddresses_BindingContextChanged(object sender, EventArgs e)
        {
            if (treeAddresses.BindingContext != null)
            {
                System.Windows.Forms.CurrencyManager cm = treeAddresses.BindingContext[treeAddresses.DataSource] as System.Windows.Forms.CurrencyManager;

                if (cm != null)
                {
                    if (layoutView1.RowCount > 0)
                    {
                        acc_Devices accDev = layoutView1.GetRow(layoutView1.FocusedRowHandle) as acc_Devices;

                        if (accDev != null)
                        {

                            acc_PostAdress post = accDev.Id_AP_Resurs.Id_acc_Point.Id_Adress;

                       

                            cm.Position = cm.List.IndexOf(post);
                        }


                    }
                }
            }

        }

        private void accDevGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            LayoutView view = sender as LayoutView;
        }

        private void treeList1_FilterNode(object sender, FilterNodeEventArgs e)
        {
        }

        /// <summary>
        /// Same name-to-icon mapping as the LayoutView overload below, for the
        /// CardCaptionImageEventArgs event.
        /// </summary>
        private void layoutView1_CustomCardCaptionImage(object sender, CardCaptionImageEventArgs e)
        {
            acc_Devices d = layoutView1.GetRow(e.RowHandle) as acc_Devices;
            if (d != null)
            {
                if (d.Id_AP_Resurs != null)
                    if (d.Id_AP_Resurs.Id_ResursType != null)
                    {
                        switch (d.Id_AP_Resurs.Id_ResursType.Name)
                        {
                            case "Электричество": 
                            case "Электроэнергия": e.ImageIndex = 0; break;

                            case "Горячая вода":
                            case "ГВС": e.ImageIndex = 1; break;

                            case "Холодная вода":
                            case "ХВС": e.ImageIndex = 2; break;

                            case "Тепло": e.ImageIndex = 3; break;

                            case "Газ": e.ImageIndex = 4; break;

                            case "Статистика": e.ImageIndex = 5; break;

                            default: e.ImageIndex = 5; break;
                        }

                    }
            }
        }

        /// <summary>
        /// Commits the deletion and the cleanup done in RowDeleting; if the commit fails, the
        /// session is rolled back and no message is shown.
        /// </summary>
        private void layoutView1_RowDeleted(object sender, DevExpress.Data.RowDeletedEventArgs e)
        {
            LayoutView view = sender as LayoutView;
            acc_Devices accDev = e.Row as acc_Devices;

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
        /// Runs before the grid removes the card; the collection has DeleteObjectOnRemove set, so
        /// the device object is deleted and its resource and point must be cleaned up here.
        /// </summary>
        private void layoutView1_RowDeleting(object sender, DevExpress.Data.RowDeletingEventArgs e)
        {
            acc_Devices accDev = e.Row as acc_Devices;

            if (accDev != null)
            {
                OnAccDeviceDeleting(accDev);
            }
        }

        /// <summary>
        /// Deletes the device's resource only when this device is its sole device (count below 2),
        /// and the point only when that resource is its sole resource. A point with resources A and
        /// B, where the device is A's only device, loses A and keeps the point.
        /// </summary>
        public static void OnAccDeviceDeleting(acc_Devices dev)
        {
            acc_AP_Resurs res = dev.Id_AP_Resurs;
            if (res != null)
            {
               
                    if (res.acc_Devicess.Count< 2)
                    {

                        acc_Point p = res.Id_acc_Point;
                        if (p != null)
                        {
                            if (p.acc_AP_Resurss.Count < 2)
                            {
                                p.Delete();
                            }
                        }


                        res.Delete();
                    }
            }
        }

        /// <summary>
        /// A device shown on a card is deleted through the grid so RowDeleting and RowDeleted run
        /// and commit. Otherwise the same cleanup and delete run directly, with no commit.
        /// </summary>
        public void DeleteAccDev(acc_Devices accDev)
        {
            int rhandle = GetRowHandle(accDev);
            if (rhandle != -1)
            {
                layoutView1.DeleteRow(rhandle);
            }
            else
            {
                OnAccDeviceDeleting(accDev);
                accDev.Delete();
            }
        }

        /// <summary>
        /// Linear scan over the card handles; returns -1 when the device is not shown.
        /// </summary>
        public int GetRowHandle(acc_Devices accDev)
        {
            for (int i = 0; i < layoutView1.RowCount; i++)
            {
                acc_Devices s = layoutView1.GetRow(i) as acc_Devices;
                if (s == accDev)
                {
                    return i;
                }
            }

            return -1;
        }
 
        /// <summary>
        /// Asks for a template name and builds a configuration template from singleParentDevice
        /// with TemplateConfigurationLogic.CreateTemplate; any exception is shown as a message.
        /// </summary>
        private void saveTemplateButton_Click(object sender, EventArgs e)
        {
            if (singleParentDevice != null)
            {
                try
                {
                    EnterTemplateNameForm form = new EnterTemplateNameForm(singleParentDevice,true);
                    form.ShowDialog();
                    if (form.DialogResult == DialogResult.OK)
                    {
                        TemplateConfigurationLogic.CreateTemplate(context, singleParentDevice, form.TemplateName, true);

                        MessageBox.Show("Шаблон успешно сохранен!", "Сохранение шаблона", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("При сохранении шаблона конфигурации физического устройства произошла ошибка.\r\n Сообщение: {0}", ex.Message), "Ошибка!");
                }
            }
        }

        private void layoutView1_CustomDrawCardCaption(object sender, CardCaptionCustomDrawEventArgs e)
        {

        }

        /// <summary>
        /// After a resource-type change, a real device with exactly one ref parameter gets it
        /// linked and committed at once. After a customer change, the resource's contract is
        /// reconciled with the customer's contracts.
        /// </summary>
        private void layoutView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == resourceTypeGridColumn)
            {
                string paramID;
                acc_Devices d = layoutView1.GetRow(e.RowHandle) as acc_Devices;
                if (CheckSingleParam(d.real_device, out paramID))
                {
                    SaveRefParamsSelectionForAccDeviceFix(d, paramID,false);
                }
            }
            if (e.Column == customerGridColumn)
            {
                acc_Devices accDev = layoutView1.GetRow(e.RowHandle) as acc_Devices;

                acc_AP_Resurs res = accDev.Id_AP_Resurs;

                customers customer = e.Value as customers;
                // No customer, or a customer without contracts, clears the contract. With several
                // contracts, the current one is kept only if it belongs to the new customer.
                if (customer != null)
                {
                    if (customer.contractsCollection.Any())
                    {
                        if (customer.contractsCollection.Count > 1)
                        {
                            if (res.contract != null)
                                if (res.contract.customer != customer)
                                {
                                    res.contract = null;
                                    
                                }
                        }
                        else
                        {
                            // With exactly one contract: an unlinked contract is assigned; a
                            // contract linked only to a different resource clears this one; a
                            // contract linked to several resources changes nothing.
                            contracts con = customer.contractsCollection.First();
                            if (con.acc_AP_Resurss.Any())
                            {
                                if (con.acc_AP_Resurss.Count > 1)
                                {
                                }
                                else
                                {
                                    if (con.acc_AP_Resurss.First() != res)

                                        res.contract = null;
                                }
                            }
                            else
                            {
                                res.contract = con;
                                
                            }
                        }

                    }
                    else
                    {
                        res.contract = null;
                    }
                }
                else
                {
                    res.contract = null;
                    
                }

                // Refresh so the contract field shows the reconciled value.
                layoutView1.RefreshData();
            }
        }

        /// <summary>
        /// With one linked resource other than currentRes, that resource is unlinked; with two or
        /// more, all of them are unlinked, currentRes included. The caller then assigns the
        /// contract to currentRes.
        /// </summary>
        void CheckIfContractWasAssignedToAnotherResource(acc_AP_Resurs currentRes, contracts contract)
        {
            if (contract != null && contract.acc_AP_Resurss.Any())
            {
                if (contract.acc_AP_Resurss.Count == 1)
                {
                    acc_AP_Resurs r = contract.acc_AP_Resurss.First();
                    if (r != currentRes)
                        r.contract = null;
                }
                else
                {
                    foreach (acc_AP_Resurs r in contract.acc_AP_Resurss)
                        r.contract = null;
                }
            }
        }

        bool CheckIfCustomerHasSingleAndUnassignedContract()
        {
            return true;
        }

        /// <summary>
        /// While the contract editor is open, the contract list shows only the focused card's
        /// customer's contracts, or all contracts when no customer is set.
        /// </summary>
        private void layoutView1_ShownEditor(object sender, EventArgs e)
        {
            if (layoutView1.FocusedColumn == contractGridColumn)
            {
                acc_Devices accDev = layoutView1.GetFocusedRow() as acc_Devices;

                customers cus = accDev.Id_AP_Resurs.Id_acc_Point.Id_cusromer;

                
                if (cus != null)
                {
                    
                    contractsXpCollection.Filter = new BinaryOperator("customer.CustomerID",cus.CustomerID,BinaryOperatorType.Equal);
                }
                else
                {
                    contractsXpCollection.Filter = null;
                }
            }
        }

        /// <summary>
        /// Fills the unbound columns of the contract lookup's grid from each contracts row.
        /// </summary>
        private void gridView1_CustomUnboundColumnData_1(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            contracts con = e.Row as contracts;

            if (con != null)
            {
                if (e.IsGetData)
                {
                    if (e.Column.Name == "contractHasResourceGridColumn")
                    {
                        // True when any resource holds the contract; the view's format rule paints
                        // such rows khaki.
                        e.Value = con.acc_AP_Resurss.Any();
                    }

                    // One linked resource gives its type name with its full address, or a note
                    // that no address is set. Several give an error marker, and none give "not
                    // given".
                    if (e.Column.Name == "assignedResGridColumn")
                    {
                        if (con.acc_AP_Resurss.Any())
                        {
                            if (con.acc_AP_Resurss.Count == 1)
                            {
                                acc_AP_Resurs res = con.acc_AP_Resurss.First();

                                if (res.Id_acc_Point != null && res.Id_acc_Point.Id_Adress != null)
                                    e.Value = string.Format("{0} по адресу {1}", res.Id_ResursType.Name, res.Id_acc_Point.Id_Adress.FullStringAddress);
                                else
                                    e.Value = string.Format("{0} (адрес не указан)", res.Id_ResursType.Name);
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
        }

        /// <summary>
        /// Clears the contract filter when any editor closes, so the next contract lookup starts
        /// unfiltered.
        /// </summary>
        private void layoutView1_HiddenEditor(object sender, EventArgs e)
        {
            contractsXpCollection.Filter = null;
        }

        /// <summary>
        /// Picks the card caption icon from the resource type's name. Some types match two names,
        /// and indexes 0 to 5 follow imageCollection5's keys: electro, hot, cold, heat, gas, stats.
        /// Unknown names use 5, the same as statistics, and cards without a type get no index set.
        /// </summary>
        private void layoutView1_CustomCardCaptionImage(object sender, DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCardCaptionImageEventArgs e)
        {
            acc_Devices d = layoutView1.GetRow(e.RowHandle) as acc_Devices;
            if (d != null)
            {
                if (d.Id_AP_Resurs != null)
                    if (d.Id_AP_Resurs.Id_ResursType != null)
                    {
                        switch (d.Id_AP_Resurs.Id_ResursType.Name)
                        {
                            case "Электричество":
                            case "Электроэнергия": e.ImageIndex = 0; break;

                            case "Горячая вода":
                            case "ГВС": e.ImageIndex = 1; break;

                            case "Холодная вода":
                            case "ХВС": e.ImageIndex = 2; break;

                            case "Тепло": e.ImageIndex = 3; break;

                            case "Газ": e.ImageIndex = 4; break;

                            case "Статистика": e.ImageIndex = 5; break;

                            default: e.ImageIndex = 5; break;
                        }

                    }
            }
        }
    }
}
