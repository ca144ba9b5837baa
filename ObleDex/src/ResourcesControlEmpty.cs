/*
 * Shows one physical device as a single read-only card listing, per adapter, the names of the
 * parameters not marked as used in a child, and links those parameters to accounting devices. All
 * XPO collections share one session passed to the constructor, which filters the card collection
 * and the parameter collection to that device; SetFilter later retargets the parameter collection.
 * A popup grid with check-box row selection turns between selected rows and an edit value that is
 * a ", "-joined list of parameter ids, with the text display mapping the ids back to parameter
 * names. Deleting an accounting device can also delete its resource and the resource's point when
 * nothing else uses them.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ControlTreeView;
using PowerExt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TagsBindingForms;

namespace ObleDex
{
    public partial class ResourcesControlEmpty : NodeControl
    {
        /// <summary>
        /// Session shared by every XPO collection on this control and used to create new
        /// device-parameter links and commit changes.
        /// </summary>
        private dbPowerExtDataContext context;
        /// <summary>
        /// Device the template is saved for; set by the constructor and replaced by SetFilter.
        /// </summary>
        private acc_RealDevice singleParentDevice = null;
        private List<acc_RealDevice> rdList = new List<acc_RealDevice>();

        /// <summary>
        /// The session is assigned to each collection before any filter is set, so each collection
        /// loads from the shared session. When rd is null, the card and parameter collections stay
        /// unfiltered.
        /// </summary>
        public ResourcesControlEmpty(dbPowerExtDataContext dbContext, acc_RealDevice rd)
        {
            InitializeComponent();
            context = dbContext;
            singleParentDevice = rd;
            rdList.Add(rd);

            rDevicesXpCollection.Session = context;
            // Limits the cards to the one physical device, so the layout view shows a single card.
            if (rd != null)
                rDevicesXpCollection.Filter = new BinaryOperator("Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal);

            customersXpCollection.Session = context;
            postAddressXpCollection.Session = context;
            refParamsXpCollection.Session = context;
            resTypesXpCollection.Session = context;
            levelTypeXpCollection.Session = context;
            subresTypesXpCollection.Session = context;
            adpXpCollection.Session = context;
            contractsXpCollection.Session = context;

            // Resource types with no Parent are the top-level types; child types go to the
            // sub-resource lookup instead.
            resTypesXpCollection.Filter = new UnaryOperator(UnaryOperatorType.IsNull, "Parent");

            InitPopupContainerEdit();
            if (rd != null)
            {
                // Keeps only parameters of adapters belonging to this device, excluding those
                // flagged used_in_child, the same rule the card text uses.
                refParamsXpCollection.Filter = new GroupOperator(GroupOperatorType.And,
                    new BinaryOperator("ref_adapters.real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal),
                    new BinaryOperator("used_in_child", true, BinaryOperatorType.NotEqual));
                // Focusing handle 0 makes the only card current before the sub-resource filter is
                // derived from the first row.
                if (layoutView1.RowCount > 0)
                {
                    layoutView1.FocusedRowHandle = 0;
                    UpdateSubResTypeCollectionFilter(layoutView1.GetRow(0) as acc_Devices);
                }
            }
        }

        /// <summary>
        /// Only the parameter and contract collections are refiltered here; the card collection
        /// keeps the filter set in the constructor.
        /// </summary>
        public void SetFilter(acc_RealDevice rd)
        {
            singleParentDevice = rd;
            refParamsXpCollection.Filter = new GroupOperator(GroupOperatorType.And,
                   new BinaryOperator("ref_adapters.real_device.Id_RealDevice", rd.Id_RealDevice, BinaryOperatorType.Equal),
                   new BinaryOperator("used_in_child", true, BinaryOperatorType.NotEqual));
            // Null removes any contract filter, so every contract in the session is listed.
            contractsXpCollection.Filter = null;
            if (layoutView1.RowCount > 0)
            {
                layoutView1.FocusedRowHandle = 0;
                UpdateSubResTypeCollectionFilter(layoutView1.GetRow(0) as acc_Devices);
            }
        }

        /// <summary>
        /// Reloads every collection from the session, then refreshes the popup grid so its
        /// selectable rows match the reloaded parameters.
        /// </summary>
        public void UpdateXpCollections()
        {
            rDevicesXpCollection.Reload();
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

        /// <summary>
        /// Supplies values for unbound columns, matched by column Name so other columns are
        /// untouched; only reads are served, and edits to the read-only column are not stored.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            acc_RealDevice rd = e.Row as acc_RealDevice;
            if (e.IsGetData)
            {
                switch (e.Column.Name)
                {
                    case "selectedParamsGridColumn3":
                        // For a device whose adapters carry no eligible parameters this yields an
                        // empty string, and the card shows an empty memo.
                        e.Value = GetAccDeviceRefParamsString(rd);
                        break;
                }
            }
        }

        private void InitInnerGrid()
        {
        }

        /// <summary>
        /// Moves popupGridControl2 into a new 500x300 popup container and assigns that container as
        /// the popup of a new repository item whose handlers translate between row selection and
        /// the id string.
        /// </summary>
        private void InitPopupContainerEdit()
        {
            InitInnerGrid();

            RepositoryItemPopupContainerEdit ri = new RepositoryItemPopupContainerEdit();
            ri.QueryResultValue += new QueryResultValueEventHandler(ri_QueryResultValue);
            ri.EditValueChanged += new EventHandler(ri_EditValueChanged);
            ri.Popup += new EventHandler(ri_Popup);
            ri.QueryPopUp += new System.ComponentModel.CancelEventHandler(ri_QueryPopUp);
            ri.QueryDisplayText += new QueryDisplayTextEventHandler(ri_QueryDisplayText);
            ri.TextEditStyle = TextEditStyles.Standard;

            PopupContainerControl pcc = new PopupContainerControl();

            pcc.Controls.Add(popupGridControl2);
            pcc.Size = new System.Drawing.Size(500, 300);
            ri.PopupControl = pcc;
        }

        /// <summary>
        /// Converts the stored id string into parameter names. For EditValue "12, 15" the split
        /// gives "12" and "15", and the text becomes the names of those two parameters joined with
        /// ", ". Names appear in collection order, not in id order, and ids absent from the
        /// collection are dropped. A null value gives an empty text.
        /// </summary>
        private void ri_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            var all = refParamsXpCollection.OfType<acc_ref_parameter>();
            var list = new List<string>();

            if (e.EditValue != null)
            {
                // The separator must match the ", " used in ri_QueryResultValue, or ids would keep
                // a leading space and never match.
                string[] ids = e.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.None);

                var selected = all.Where(par => ids.Contains(par.id.ToString()));

                if (selected != null)
                {
                    list = selected.Select(par => par.adapter_parameters.PARAMETER_NAME).ToList<string>();
                }
            }

            e.DisplayText = string.Join(", ", list);
        }

        private void ri_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Each time the popup opens, the check boxes are rebuilt from the current edit value.
        /// </summary>
        private void ri_Popup(object sender, EventArgs e)
        {
            PopupContainerEdit pce = sender as PopupContainerEdit;
            UpdateSelection(pce, popupGridView2, true);
        }

        private void ri_EditValueChanged(object sender, EventArgs e)
        {
            PopupContainerEdit pce = sender as PopupContainerEdit;
            // Changing the value opens the popup if it is closed, so the selection is always shown
            // after a change.
            if (!pce.IsPopupOpen)
                pce.ShowPopup();

            UpdateSelection(pce, popupGridView2, true);
        }

        /// <summary>
        /// Builds the edit value from the checked rows. The view is grouped by adapter, so group
        /// rows have negative handles; those are skipped and only data rows contribute their
        /// parameter id. Checking rows with ids 12 and 15 yields "12, 15"; checking none yields an
        /// empty string.
        /// </summary>
        private void ri_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            int[] rows = popupGridView2.GetSelectedRows();
            List<string> result = new List<string>();
            foreach (int row in rows)
            {
                if (row >= 0)
                    result.Add(popupGridView2.GetRowCellValue(row, refParamIdGridColumn).ToString());
            }
            string strResult = string.Join(", ", result);

            e.Value = strResult;
        }

        /// <summary>
        /// Same flow as the overload below, but matches by parameter name instead of id.
        /// </summary>
        private void UpdateSelection(PopupContainerEdit edit, GridView view)
        {
            view.BeginSelection();
            // unselect all rows
            view.ClearSelection();
            // get value
            if (edit != null)
                if (edit.EditValue != null)
                {
                    edit.Focus();
                    string[] strIDs = edit.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.None);

                    // get list of rows to select
                    List<int> resList = GetSelection(strIDs, paramNameGridColumn, view);

                    // select all rows from list  
                    foreach (int i in resList)
                    {
                        view.SelectRow(i);
                    }

                }

            view.EndSelection();
        }

        /// <summary>
        /// Rebuilds the check-box selection from the edit value. BeginSelection and EndSelection
        /// batch the changes so selection events fire once, and ClearSelection first ensures rows
        /// left out of the value end up unchecked.
        /// </summary>
        private void UpdateSelection(PopupContainerEdit edit, GridView view, bool id)
        {
            view.BeginSelection();
            // unselect all rows
            view.ClearSelection();
            // get value
            if (edit != null)
                if (edit.EditValue != null)
                {
                    edit.Focus();
                    // Splitting with ", " is the inverse of the join in ri_QueryResultValue, so a
                    // value round-trips to the same set of checked rows.
                    string[] strIDs = edit.EditValue.ToString().Split(new string[] { ", " }, StringSplitOptions.None);

                    // get list of rows to select
                    List<int> resList = GetSelectionByIDs(strIDs, refParamIdGridColumn, view);

                    // select all rows from list  
                    foreach (int i in resList)
                    {
                        view.SelectRow(i);
                    }
                }

            view.EndSelection();
        }

        /// <summary>
        /// Returns the row handles whose cell text equals any given value; every data row handle
        /// from 0 to RowCount-1 is compared against every value.
        /// </summary>
        private List<int> GetSelection(string[] values, string fieldName, GridView view)
        {
            List<int> resIndexes = new List<int>();
            foreach (string str in values)
            {
                for (int i = 0; i < view.RowCount; i++)
                {
                    if (view.GetRowCellValue(i, fieldName).ToString() == str)
                        resIndexes.Add(i); // add index of row with value from TagsBoxEdit's list
                }
            }
            return resIndexes;
        }

        private List<int> GetSelection(string[] values, GridColumn column, GridView view)
        {
            List<int> resIndexes = new List<int>();
            foreach (string str in values)
            {
                for (int i = 0; i < view.RowCount; i++)
                {
                    if (view.GetRowCellValue(i, column) != null)
                        if (view.GetRowCellValue(i, column).ToString() == str)
                            resIndexes.Add(i); // add index of row with value from TagsBoxEdit's list
                }
            }
            return resIndexes;
        }

        /// <summary>
        /// Compares the id of each row's acc_ref_parameter object directly instead of reading a
        /// cell; rows that are not parameters are skipped.
        /// </summary>
        private List<int> GetSelectionByIDs(string[] values, GridColumn column, GridView view, bool cast)
        {
            List<int> resIndexes = new List<int>();
            foreach (string str in values)
            {
                for (int i = 0; i < view.RowCount; i++)
                {
                    acc_ref_parameter par = view.GetRow(i) as acc_ref_parameter;
                    if (par != null)
                        if (par.id.ToString() == str)
                            resIndexes.Add(i); // add index of row with value from TagsBoxEdit's list
                }
            }
            return resIndexes;
        }

        /// <summary>
        /// Scans every data row for each value, so the cost is values times rows; a row is listed
        /// once per value it matches, and rows with a null id cell are never matched.
        /// </summary>
        private List<int> GetSelectionByIDs(string[] values, GridColumn column, GridView view)
        {
            List<int> resIndexes = new List<int>();
            foreach (string str in values)
            {
                for (int i = 0; i < view.RowCount; i++)
                {
                    if (view.GetRowCellValue(i, column) != null)
                        if (view.GetRowCellValue(i, column).ToString() == str)
                            resIndexes.Add(i); // add index of row with value from TagsBoxEdit's list
                }
            }
            return resIndexes;
        }

        private void accDevGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Builds the card text: one block per adapter that has parameters not flagged
        /// used_in_child, as "Name[logical_id]: p1, p2" followed by a blank line. For an adapter
        /// "A" with logical id 3 and parameters P and Q this gives "A[3]: P, Q" plus two line
        /// breaks. Adapters with no such parameters are omitted, so a device with none returns an
        /// empty string.
        /// </summary>
        private string GetAccDeviceRefParamsString(acc_RealDevice rd)
        {
            string result = string.Empty;
            foreach (acc_ref_adapters ra in rd.acc_ref_adapterss)
            {
                var selectedParams = ra.acc_ref_parameters.Where(rp => !rp.used_in_child);
                if (selectedParams.Any())
                {
                    result += string.Format("{0}[{1}]: {2}\r\n\r\n", ra.Name, ra.logical_id, string.Join(", ", selectedParams.Select(rp => rp.adapter_parameters.PARAMETER_NAME)));
                }
            }
            return result;
        }

        /// <summary>
        /// Makes the device-parameter links match the id list for every parameter of the device's
        /// adapters. Listed parameters are linked to accDev, reusing the first existing link or
        /// creating one; unlisted parameters linked to accDev lose the link and their sub-resource
        /// type.
        /// </summary>
        private void SaveRefParamsSelectionForAccDeviceFix(acc_Devices accDev, string value, bool newRow)
        {
            acc_RealDevice rd = accDev.real_device;
            string[] ids = value.Split(new string[] { ", " }, StringSplitOptions.None);
            foreach (acc_ref_adapters ra in rd.acc_ref_adapterss)
                foreach (acc_ref_parameter par in ra.acc_ref_parameters)
                {
                    if (ids.Contains(par.id.ToString()))
                    {
                        // Reusing an existing link moves it from whichever device held it to
                        // accDev; only in this branch is the parameter's sub-resource type checked
                        // against the new device.
                        if (par.acc_Devices_Parameterss.Any())
                        {
                            acc_Devices_Parameters dp = par.acc_Devices_Parameterss.First();
                            dp.acc_devices = accDev;
                            CheckSubResourceType(accDev, par);
                            dp.Save();
                        }
                        else
                        {
                            acc_Devices_Parameters newDP = new acc_Devices_Parameters(context) { acc_devices = accDev, acc_ref_parameter = par };
                            newDP.Save();
                        }
                    }
                    else
                    {
                        if (par.acc_Devices_Parameterss.Any(dp => dp.acc_devices == accDev))
                        {
                            acc_Devices_Parameters dp = par.acc_Devices_Parameterss.First(d => d.acc_devices == accDev);
                            dp.acc_devices = null;
                            par.id_resource_type = null;
                            dp.Save();
                        }
                    }
                }
            // For a new row nothing is committed here; for an existing row the saved links are
            // committed at once.
            if (!newRow) context.CommitChanges();
        }

        /// <summary>
        /// Clears the parameter's sub-resource type when it is a child type whose parent differs
        /// from the type of the device's resource. A top-level type, or no type at all, is left as
        /// is. Example: a child of type X on a device whose resource is of type Y is cleared.
        /// </summary>
        private void CheckSubResourceType(acc_Devices accDev, acc_ref_parameter par)
        {
            if (par.id_resource_type != null)
            {
                if (par.id_resource_type.Parent != null)
                {
                    if (par.id_resource_type.Parent != accDev.Id_AP_Resurs.Id_ResursType)
                    {
                        par.id_resource_type = null;
                    }
                }
            }
        }

        private void customLookUp_UpdateDisplayFilter(object sender, DisplayFilterEventArgs e)
        {
            // use combination of quotes on start/end value to use exact matching
            if (e.FilterText != string.Empty)
            {
                e.FilterText = "\"" + e.FilterText + "\"";
                // instead simple BeginsWith ("ABC") will return items like "ABC" and "ABC DEF"
                // so when we search for "ABC" we see "ABC" and "ABC DEF"
                // but when we search for "\"ABC\"" we will see only EXACT items "ABC"
                // if there's no exact item - search will return empty result
            }
        }

        private void accDevGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
        }

        private void accDevGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
        }

        /// <summary>
        /// Returns true only when all adapters of the device together carry exactly one parameter,
        /// giving its id in paramID; zero or two or more parameters return false with an empty
        /// paramID.
        /// </summary>
        private bool CheckSingleParam(acc_RealDevice rd, out string paramID)
        {
            paramID = string.Empty;
            List<acc_ref_parameter> pars = rd.acc_ref_adapterss.SelectMany(ad => ad.acc_ref_parameters).ToList();
            if (pars.Count == 1)
            {
                paramID = pars[0].id.ToString();
                return true;
            }
            else
            {
                return false;
            }
        }

        private void accDevGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Limits the sub-resource lookup to child types of the given parent.
        /// </summary>
        private void UpdateSubResTypeCollectionFilter(acc_ResursType parentRes)
        {
            subresTypesXpCollection.Filter = new BinaryOperator("Parent", parentRes, BinaryOperatorType.Equal);
        }

        /// <summary>
        /// When the device has no resource, the previous filter stays in place.
        /// </summary>
        private void UpdateSubResTypeCollectionFilter(acc_Devices accDev)
        {
            if (accDev.Id_AP_Resurs != null)
            {
                var parent = accDev.Id_AP_Resurs.Id_ResursType;
                subresTypesXpCollection.Filter = new BinaryOperator("Parent", parent, BinaryOperatorType.Equal);
            }
        }

        /// <summary>
        /// Editing is allowed only on checked rows, so a sub-resource type can be chosen only for a
        /// selected parameter. Focused handles below zero, such as group rows, skip the check.
        /// </summary>
        private void popupGridView2_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var gv = sender as GridView;
            if (gv.FocusedRowHandle > -1)
            {
                if (!gv.IsRowSelected(gv.FocusedRowHandle))
                {
                    e.Cancel = true;
                }
            }
        }

        private void popupGridView2_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
        }

        private void layoutView1_RowDeleted(object sender, RowDeletedEventArgs e)
        {

        }

        private void layoutView1_RowDeleting(object sender, RowDeletingEventArgs e)
        {

        }

        /// <summary>
        /// Cascades deletion upward before the device itself is removed. The counts still include
        /// dev, so a count below 2 means dev is the last device on its resource, and the resource
        /// is the last one on its point. Example: a resource with one device on a point with one
        /// resource deletes both point and resource; a second device on the resource deletes
        /// neither.
        /// </summary>
        public static void OnAccDeviceDeleting(acc_Devices dev)
        {
            var resource = dev.Id_AP_Resurs;
            if (resource != null && resource.acc_Devicess.Count < 2)
            {
                var point = resource.Id_acc_Point;
                if (point != null && point.acc_AP_Resurss.Count < 2)
                {
                    // The point is deleted before the resource while the resource's reference to
                    // it is still readable.
                    point.Delete();
                }
                resource.Delete();
            }
        }

        /// <summary>
        /// A device found among the cards is deleted through the view; otherwise the cascade runs
        /// and the object is deleted directly in the session.
        /// </summary>
        public void DeleteAccDev(acc_Devices accDev)
        {
            int layoutViewRowHandle = GetRowHandle(accDev);
            if (layoutViewRowHandle != -1)
            {
                layoutView1.DeleteRow(layoutViewRowHandle);
            }
            else
            {
                OnAccDeviceDeleting(accDev);
                accDev.Delete();
            }
        }

        /// <summary>
        /// Linear search by object reference over the card rows; returns -1 when no row is that
        /// device.
        /// </summary>
        public int GetRowHandle(acc_Devices accDev)
        {
            for (int i = 0; i < layoutView1.RowCount; i++)
            {
                acc_Devices row = layoutView1.GetRow(i) as acc_Devices;
                if (row == accDev)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Saves the configuration of the current device as a named template when the dialog ends
        /// with OK. Any exception from the dialog or template creation is caught and shown with its
        /// message instead of propagating.
        /// </summary>
        private void saveTemplateButton_Click(object sender, EventArgs e)
        {
            if(singleParentDevice != null)
            {
                try
                {
                    EnterTemplateNameForm SelEditForm = new EnterTemplateNameForm(singleParentDevice, true);
                    SelEditForm.ShowDialog();
                    if (SelEditForm.DialogResult == DialogResult.OK)
                    {
                        TemplateConfigurationLogic.CreateTemplate(context, singleParentDevice, SelEditForm.TemplateName, true);
                        MessageBox.Show("Шаблон успешно сохранен!", "Сохранение шаблона", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("При сохранении шаблона конфигурации физического устройства произошла ошибка.\r\n Сообщение: {0}", ex.Message), "Ошибка!");
                }
            }
        }

        private void layoutView1_CustomDrawCardCaption(object sender, DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventArgs e)
        {
        }

        private void layoutView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps a contract attached to at most one resource. If exactly one other resource holds
        /// it, that resource is detached; if two or more hold it, all are detached, including
        /// currentRes. A contract held only by currentRes is left as is.
        /// </summary>
        private void CheckIfContractWasAssignedToAnotherResource(acc_AP_Resurs currentRes, contracts contract)
        {
            if (contract.acc_AP_Resurss.Any())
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

        private void layoutView1_ShownEditor(object sender, EventArgs e)
        {
        }

        #region Contract

        /// <summary>
        /// Supplies the contract grid's unbound columns: whether the contract has a resource, and a
        /// description of the assigned resource.
        /// </summary>
        private void gridView1_CustomUnboundColumnData_1(object sender, CustomColumnDataEventArgs e)
        {
            contracts contract = e.Row as contracts;
            if (contract != null)
            {
                if (e.IsGetData)
                {
                    if (e.Column.Name == "contractHasResourceGridColumn")
                    {
                        e.Value = contract.acc_AP_Resurss.Any();
                    }

                    if (e.Column.Name == "assignedResGridColumn")
                    {
                        if(contract.acc_AP_Resurss.Any())
                        {
                            // Exactly one resource gives its type name with its full address, or a
                            // no-address note when the point or address is missing; more than one
                            // resource shows an error marker, and none shows a not-specified text.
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
        }

        #endregion

        private void layoutView1_HiddenEditor(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every card caption uses image 0 of the card image collection, whatever the row.
        /// </summary>
        private void layoutView1_CustomCardCaptionImage(object sender, DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCardCaptionImageEventArgs e)
        {
            e.ImageIndex = 0;
        }
     }
}
