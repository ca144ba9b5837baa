/*
 * Hosts a grid for editing per-device user field values held in XPO collections that share one
 * UnitOfWork, which has to be set through Context before the grid can show or save data. Each row
 * keeps its value in one of several typed properties. A single unbound value column reads and
 * writes whichever property the field type selects, and it picks a matching editor for each cell,
 * with one lookup editor per user enum definition. The six read-only descriptive columns get
 * lookup editors filled with the values currently present in the grid. These lookups are rebuilt
 * whenever the row count changes, and each validated row commits the whole unit of work.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using PowerExt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using TagsBindingForms;

namespace ObleDex
{
    public partial class DeviceUserFieldsXtraGrid : UserControl
    {
        /// <summary>
        /// Maps each enum definition loaded at the last rebuild to its lookup editor.
        /// CreateEditorsForUserEnums replaces the whole dictionary, so it stays null until Context
        /// is set to a non-null unit of work or ReloadAll runs.
        /// </summary>
        private Dictionary<user_field_enum_definition, RepositoryItemLookUpEdit>
            LookUpDictionaryForUserEnums;

        /// <summary>
        /// Shared by all five collections, and committed or rolled back in ValidateRow.
        /// </summary>
        private UnitOfWork context;

        public DeviceUserFieldsXtraGrid()
        {
            InitializeComponent();
        }

        public UnitOfWork Context
        {
            get => context;
            set
            {
                context = value;
                // One chained assignment points all five collections at the same session, so
                // objects from different collections can reference each other and are committed
                // together.
                realDevsXpCollection.Session = fieldDefinitionsXpCollection.Session = fieldValuesXpCollection.Session = enumDefinitionsXpCollection.Session = enumValuesXpCollection.Session = context;
                // Enum editors are built only for a non-null context, and they list only the enum
                // definitions present at that moment; assigning Context again rebuilds them for
                // the new session (ReloadAll rebuilds them too).
                if (context != null) CreateEditorsForUserEnums();
            }
        }

        public CriteriaOperator Filter
        {
            get => fieldValuesXpCollection.Filter;
            set
            {
                // Only the values collection is filtered; RefreshData makes the grid reread it so
                // the new criteria take effect at once.
                fieldValuesXpCollection.Filter = value;
                gridView1.RefreshData();
            }
        }

        /// <summary>
        /// Builds a lookup for one column from the distinct values the grid's data controller finds
        /// in it, asking for up to ListSourceRowCount values so that every row could contribute
        /// one. needLimit is true for the data type, parameter and resource columns and is passed
        /// as the third argument. Returns null when no unique values come back, which leaves that
        /// column with no editor in AssignLookUps.
        /// </summary>
        private RepositoryItemLookUpEdit AttachLookUpToColumn(GridColumn col)
        {
            var lookUp = new RepositoryItemLookUpEdit { Name = "newLookUp" };
            lookUp.Buttons.Clear();
            var table = new DataTable();
            table.Columns.Add("Значение", typeof(string));
            var needLimit = col == dataTypeColumn || col == paramNameColumn || col == ResourceTypeColumn;
            var uniqueValues = col.View.DataController.GetUniqueColumnValues(col.FieldName,
                col.View.DataController.ListSourceRowCount, needLimit, false, null);
            if (uniqueValues != null)
            {
                // Each unique value becomes one row of a single-column table, and both display and
                // value member use that column, so choosing an item yields the text itself.
                for (var i = 0; i < uniqueValues.Length; i++) table.Rows.Add(uniqueValues[i]);

                lookUp.DataSource = new DataSourceWithEmptyItem(table.DefaultView);
                lookUp.DisplayMember = lookUp.ValueMember = "Значение";
                return lookUp;
            }

            return null;
        }

        private void AssignLookUps()
        {
            // Called on load and after every row count change, so each lookup lists only the
            // values in the current rows.
            deviceClassColumn.ColumnEdit = AttachLookUpToColumn(deviceClassColumn);
            accDeviceColumn.ColumnEdit = AttachLookUpToColumn(accDeviceColumn);
            paramNameColumn.ColumnEdit = AttachLookUpToColumn(paramNameColumn);
            dataTypeColumn.ColumnEdit = AttachLookUpToColumn(dataTypeColumn);
            accPointColumn.ColumnEdit = AttachLookUpToColumn(accPointColumn);
            ResourceTypeColumn.ColumnEdit = AttachLookUpToColumn(ResourceTypeColumn);
        }

        private void CreateEditorsForUserEnums()
        {
            // Queries every enum definition in the current context, and each one gets its own
            // lookup editor bound to its own values collection.
            var userEnums = new XPCollection<user_field_enum_definition>(context);
            LookUpDictionaryForUserEnums =
                new Dictionary<user_field_enum_definition, RepositoryItemLookUpEdit>();
            foreach (var userEnum in userEnums)
            {
                var lookupEdit = new RepositoryItemLookUpEdit { Name = userEnum.ENUM_NAME + "LookUpEdit" };
                lookupEdit.Buttons.Clear();
                lookupEdit.AutoHeight = false;
                lookupEdit.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
                lookupEdit.Columns.AddRange(new[]
                {
                    new LookUpColumnInfo("VALUE", "Значение", 41, FormatType.None, "", true,
                        HorzAlignment.Near),
                    new LookUpColumnInfo("DESCRIPTION", "Описание", 78, FormatType.None, "", true,
                        HorzAlignment.Near)
                });
                // ValueMember This makes the editor's value the enum value object itself, which
                // CustomUnboundColumnData then stores in VALUE_ENUM_ID; VALUE is only the text
                // shown.
                lookupEdit.DataSource = userEnum.user_field_enum_valuess;
                lookupEdit.DisplayMember = "VALUE";
                lookupEdit.ValueMember = "This";
                // Registering the editor with the grid lets CustomRowCellEdit assign it to
                // individual cells.
                gridControl1.RepositoryItems.Add(lookupEdit);
                LookUpDictionaryForUserEnums.Add(userEnum, lookupEdit);
            }
        }

        private void gridControl1_Load(object sender, EventArgs e)
        {
            AssignLookUps();
        }

        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Only real data rows of the value column get a per-row editor; the invalid and new
            // item rows keep the column default.
            if (e.Column == ValueColumn &&
                e.RowHandle != GridControl.InvalidRowHandle && e.RowHandle != GridControl.NewItemRowHandle)
            {
                // The field type text of the row chooses the editor. For example, a row typed
                // Целое число gets the integer spin edit with mask N00, and any non-enum type not
                // listed falls back to plain text.
                var dataType = gridView1.GetRowCellValue(e.RowHandle, dataTypeColumn).ToString();
                if (!Dictionaries.IsEnumDataType(dataType))
                {
                    switch (dataType)
                    {
                        case "Целое число":
                            e.RepositoryItem = repositoryItemIntegerSpinEdit;
                            break;
                        case "Число с плавающей запятой":
                            e.RepositoryItem = repositoryItemFloatSpinEdit;
                            break;
                        case "ДатаВремя":
                            e.RepositoryItem = repositoryItemDateEdit;
                            break;
                        default:
                            e.RepositoryItem = repositoryItemTextEdit;
                            break;
                    }
                }
                else
                {
                    // An enum-typed row that has neither a chosen value nor an enum definition on
                    // its field gets no editor here and keeps the column default.
                    if (gridView1.GetRow(e.RowHandle) is device_user_field_values row)
                        if (row.VALUE_ENUM_ID != null || row.DEVICE_USER_FIELD_ID?.ID_ENUM != null)
                        {
                            var enumDef = row.VALUE_ENUM_ID != null ? row.VALUE_ENUM_ID.ID_ENUM : row.DEVICE_USER_FIELD_ID.ID_ENUM;
                            // The editor is found through the definition of the currently chosen
                            // value, or of the field when no value is chosen yet.
                            e.RepositoryItem = LookUpDictionaryForUserEnums[enumDef];
                        }
                }
            }
        }

        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Handles both directions of the unbound value column: when IsGetData is set it reads
            // the typed property that matches the field type, otherwise it writes the edited value
            // back to that property.
            if (e.ListSourceRowIndex != GridControl.InvalidRowHandle &&
                e.ListSourceRowIndex != GridControl.NewItemRowHandle)
            {
                if (e.IsGetData)
                {
                    // A row without a field definition has a null FIELD_TYPE and falls to the
                    // default case, so it shows VALUE_TEXT.
                    if (e.Row is device_user_field_values row)
                        switch (row.DEVICE_USER_FIELD_ID?.FIELD_TYPE)
                        {
                            case "Целое число":
                                e.Value = row.VALUE_INT;
                                break;
                            case "Число с плавающей запятой":
                                e.Value = row.VALUE_DOUBLE;
                                break;
                            case "ДатаВремя":
                                e.Value = row.VALUE_DATETIME;
                                break;
                            case "Пользовательское перечисление":
                                e.Value = row.VALUE_ENUM_ID;
                                break;
                            default:
                                e.Value = row.VALUE_TEXT;
                                break;
                        }
                }
                else
                {
                    if (e.Row is device_user_field_values row)
                        switch (row.DEVICE_USER_FIELD_ID.FIELD_TYPE)
                        {
                            // Convert.ToInt32 rounds a fractional value to the nearest even
                            // integer, so 2.5 is stored as 2 and 3.5 as 4.
                            case "Целое число":
                                row.VALUE_INT = Convert.ToInt32(e.Value);
                                break;
                            case "Число с плавающей запятой":
                                row.VALUE_DOUBLE = Convert.ToDouble(e.Value);
                                break;
                            case "ДатаВремя":
                                row.VALUE_DATETIME = Convert.ToDateTime(e.Value);
                                break;
                            case "Пользовательское перечисление":
                                // The enum lookup yields the value object itself; anything else,
                                // such as text, becomes null here.
                                row.VALUE_ENUM_ID = e.Value as user_field_enum_values;
                                break;
                            default:
                                row.VALUE_TEXT = Convert.ToString(e.Value);
                                break;
                        }
                }
            }
        }

        /// <summary>
        /// Runs when the grid leaves an edited row and commits every pending change in the shared
        /// unit of work, not only the changes to this row.
        /// </summary>
        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            try
            {
                context.CommitChanges();
            }
            catch (Exception ex)
            {
                // The changes are rolled back, and the row stays invalid and shows the error.
                context.RollbackTransaction();
                e.Valid = false;
                e.ErrorText = ex.Message;
            }
        }

        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // The lookups are rebuilt from the new set of rows, and then the active editor is
            // refreshed.
            AssignLookUps();
            gridView1.RefreshEditor(false);
        }

        public void ReloadAll()
        {
            // Enum editors are rebuilt first from a fresh query, and then every collection rereads
            // its objects through the session.
            CreateEditorsForUserEnums();
            realDevsXpCollection.Reload();
            fieldDefinitionsXpCollection.Reload();
            fieldValuesXpCollection.Reload();
            enumDefinitionsXpCollection.Reload();
            enumValuesXpCollection.Reload();
        }
    }
}
