/*
 * Shows and edits the values of user-defined parameters attached to postal address objects in a
 * single grid. The constructor binds every XPO collection to the passed data context. It then
 * creates the missing value records for each address whose level type defines parameters, and
 * builds one lookup editor per user enum. The grid only lists records that already exist, so
 * record creation has to come before any editing. The typed value is shown through the unbound
 * Значение column: gridView1_CustomRowCellEdit picks the editor from the parameter's data type,
 * gridView1_CustomUnboundColumnData reads and writes the matching typed field, and
 * gridView1_ValidateRow commits each edited row.
 */
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Grid;
using ObleDex;
using PowerExt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TagsBindingForms;

namespace ObleDex
{
    public partial class AddressDescriptionValuesForm : Form
    {
        /// <summary>
        /// Shared session for all collections and for the records created here; the caller supplies
        /// it, and gridView1_ValidateRow commits or rolls back through it.
        /// </summary>
        private dbPowerExtDataContext context;
        /// <summary>
        /// Maps each enum definition to its lookup editor. It is filled once, when the form is
        /// built, so an enum definition added afterwards has no entry here.
        /// </summary>
        private Dictionary<user_field_enum_definition, DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit> LookUpDictionaryForUserEnums;

        public AddressDescriptionValuesForm(dbPowerExtDataContext dbContext)
        {
            // контекст определения пользовательских полей уровней адреса и значения этого поля

            InitializeComponent();
            context = dbContext;
            // All six collections get the same session, so objects read through the grid and
            // through the lookups belong to one session.
            xpCollection1.Session = xpCollection2.Session = xpCollection3.Session = xpCollection4.Session = xpCollection5.Session = xpCollection6.Session = context;
            // Must run after the sessions are set and before the grid shows data, so that the
            // missing value records appear as rows.
            CreateValueRecordsForAddins();
            // Must run before the first gridView1_CustomRowCellEdit, which reads editors from
            // LookUpDictionaryForUserEnums.
            CreateEditorsForUserEnums();
        }

        /// <summary>
        /// Device counterpart of CreateValueRecordsForAddins. For every device class with parameter
        /// definitions, it adds a device_user_field_values record per real device for each
        /// definition that has no value yet, and presets enum fields to the enum's first value.
        /// </summary>
        private void CreateValueRecordsForAddinsFix()
        {
            // создание отсутствующих значений пользовательских полей устройств
            var cols = new XPCollection<device_class>(context).Where(dc => dc.device_user_field_definitions.Any());
            foreach (device_class dc in cols)
            {
                foreach (acc_RealDevice dev in (from dev in context.qit_acc_RealDevice
                                                where dev.DeviceType.device_class_id == dc
                                                select dev))
                {
                    // список определений полей, которые есть в определении данного класса устройства
                    var classFields = dc.device_user_field_definitions;

                    // список полей
                    var fieldLIs = dev.device_user_field_valuess.Select(field => field.DEVICE_USER_FIELD_ID);

                    // получаем список определений полей, значения для которых еще не введены
                    var pairList = classFields.Except(fieldLIs);

                    // для каждого такого определения полей создаем записи в таблице значений,
                    // таким образом заполнение значений пользовательских полей для устройства
                    // начнется с модификации записей таблицы значений, а фрэйм заполняется существующими записями этой таблицы
                    foreach (var pair in pairList)
                    {
                        device_user_field_values dufv = new device_user_field_values(context);
                        dufv.DEVICE_USER_FIELD_ID = pair;
                        dufv.REALDEVICE_ID = dev;
                        if (pair.ID_ENUM != null)
                        {
                            if (pair.ID_ENUM.user_field_enum_valuess.Any())
                            {
                                dufv.VALUE_ENUM_ID = pair.ID_ENUM.user_field_enum_valuess.First();
                            }
                        }
                        dufv.Save();
                    }
                }

                // Commits once per device class, after all of its devices are handled.
                context.CommitChanges();
            }
        }

        private void CreateValueRecordsForAddins()
        {
            // создание отсутствующих значений пользовательских полей Адресного объекта
           
            var cols = new XPCollection<acc_LevelType>(context).Where(lt => lt.address_description_definitions.Any());
            foreach (acc_LevelType lt in cols)
            {
                
                // Only addresses whose level type equals lt are visited, so a definition applies
                // only to addresses of its own level.
                foreach (acc_PostAdress addr in (from addr in context.qit_acc_PostAdress
                                                where addr.LevelType_Id== lt
                                                select addr))
                {
                    // список определений полей, которые есть в определении данного класса  в  классификаторе уровней адреса  acc_LevelType
                    var classFields = lt.address_description_definitions;

                    // список полей
                    var fieldLIs = addr.address_description_valuess.Select(field => field.definition);

                    // получаем список определений полей, значения для которых еще не введены
                    var pairList = classFields.Except(fieldLIs);

                    // для каждого такого определения полей создаем записи в таблице значений,
                    // таким образом заполнение значений пользовательских полей для устройства
                    // начнется с модификации записей таблицы значений, а фрэйм заполняется существующими записями этой таблицы
                    foreach (var pair in pairList)
                    {
                        // Example: a level type has definitions A, B and C, and an address already
                        // holds a value for A. This creates two records, for B and C. A second run
                        // creates nothing, because Except then returns an empty set.
                        address_description_values  dufv = new address_description_values(context);
                        dufv.definition = pair;
                        dufv.acc_postaddress = addr;
                        // Enum fields are preset to the enum's first value. An enum with no
                        // values leaves value_enum_id null; gridView1_CustomRowCellEdit then takes
                        // the lookup from the field definition's enum.
                        if (pair.Enum != null)
                        {
                            if (pair.Enum.user_field_enum_valuess.Any())
                            {
                                dufv.value_enum_id = pair.Enum.user_field_enum_valuess.First();
                            }
                        }
                        dufv.Save();
                    }
                }

                // Commits once per level type, after every address of that level has been handled.
                context.CommitChanges();
            }
        }

        /// <summary>
        /// Builds a one-column lookup listing every distinct value now in col. It asks for up to
        /// ListSourceRowCount values, so no value is cut off. The third argument to
        /// GetUniqueColumnValues is true only for the data type and parameter name columns. When no
        /// values come back it returns null, and the column keeps its default editor.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit
            AttachLookUpToColumn(DevExpress.XtraGrid.Columns.GridColumn col)
        {
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit newLookUp =
                new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            newLookUp.Name = "newLookUp";

            // Removes every button from the editor.
            newLookUp.Buttons.Clear();

            DataTable LookUpTable = new DataTable();
            LookUpTable.Columns.Add("Значение", typeof(string));

            bool isNullable = col == dataTypeColumn || col == paramNameColumn;
            object[] values = col.View.DataController.GetUniqueColumnValues(
                col.FieldName, col.View.DataController.ListSourceRowCount, isNullable, false, null);
            if (values != null)
            {
                for (int i = 0; i < values.Length; i++)
                    LookUpTable.Rows.Add(new object[] { values[i] });
                newLookUp.DataSource = new DataSourceWithEmptyItem(LookUpTable.DefaultView);
                // Display and value members point at the same column, so the chosen text itself
                // becomes the edit value.
                newLookUp.DisplayMember = "Значение";
                newLookUp.ValueMember = "Значение";
                return newLookUp;
            }
            else
                return null;
        }

        /// <summary>
        /// Rebuilds the lookups of the four read-only descriptive columns from the rows present at
        /// the moment of the call.
        /// </summary>
        private void AssignLookUps()
        {
            deviceClassColumn.ColumnEdit = AttachLookUpToColumn(deviceClassColumn);
            accDeviceColumn.ColumnEdit = AttachLookUpToColumn(accDeviceColumn);
            paramNameColumn.ColumnEdit = AttachLookUpToColumn(paramNameColumn);
            dataTypeColumn.ColumnEdit = AttachLookUpToColumn(dataTypeColumn);
        }

        private void CreateEditorsForDataTypes()
        {

        }

        /// <summary>
        /// Creates one lookup per enum definition, each listing that enum's values with value and
        /// description columns. ValueMember "This" makes the edit value the user_field_enum_values
        /// object itself, which is what gridView1_CustomUnboundColumnData stores into
        /// value_enum_id. Each editor is added to the grid's repository items.
        /// </summary>
        private void CreateEditorsForUserEnums()
        {
            XPCollection<user_field_enum_definition> cols = new XPCollection<user_field_enum_definition>(context);
            LookUpDictionaryForUserEnums = new Dictionary<user_field_enum_definition, DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit>();
            foreach (user_field_enum_definition ufed in cols)
            {
                DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                repositoryItemLookUpEdit.Name = ufed.ENUM_NAME + "LookUpEdit";
                repositoryItemLookUpEdit.Buttons.Clear();
                repositoryItemLookUpEdit.AutoHeight = false;
                repositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                repositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("VALUE", "Значение", 41, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPTION", "Описание", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
                // The list is the definition's own values collection, so each lookup offers only
                // the values of its own enum.
                repositoryItemLookUpEdit.DataSource = ufed.user_field_enum_valuess;
                repositoryItemLookUpEdit.DisplayMember = "VALUE";


                repositoryItemLookUpEdit.ValueMember = "This";
                this.gridControl1.RepositoryItems.Add(repositoryItemLookUpEdit);

                LookUpDictionaryForUserEnums.Add(ufed, repositoryItemLookUpEdit);


            }
        }

        private void gridControl1_Load(object sender, EventArgs e)
        {
            // Runs once the grid is loaded with its data source, so the unique column values can
            // be collected.
            AssignLookUps();
        }

        /// <summary>
        /// Chooses the editor for each cell of the Значение column only. The new item row and the
        /// auto filter row are skipped.
        /// </summary>
        private void gridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column == ValueColumn
                && e.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle
                && e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
                // The type is read as the text of definition.field_type. The case labels must
                // match those in gridView1_CustomUnboundColumnData so that the editor and the
                // stored field agree. Example: a row typed "Целое число" gets the integer spin
                // edit, and its value goes to value_int.
                string dataType = gridView1.GetRowCellValue(e.RowHandle, dataTypeColumn).ToString();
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
                            // Any other non-enum type name is edited as plain text and stored in
                            // value_text.
                            e.RepositoryItem = repositoryItemTextEdit;
                            break;
                    }
                }
                else
                {
                    var row = gridView1.GetRow(e.RowHandle) as address_description_values;
                    if (row != null)
                    {
                        // When neither the chosen value nor the definition has an enum, no editor
                        // is set and the grid's default applies.
                        if (row.value_enum_id != null || row.definition.Enum != null)
                        {
                            user_field_enum_definition ufed = row.value_enum_id != null ? row.value_enum_id.ID_ENUM : row.definition.Enum;
                            // The editor follows the enum of the currently chosen value, or of the
                            // field definition when no value is chosen, keyed by
                            // the definitions collected in CreateEditorsForUserEnums.
                            e.RepositoryItem = LookUpDictionaryForUserEnums[ufed];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Redirects the unbound Значение column to one of the row's typed fields, chosen by the
        /// definition's field_type. This happens both when the grid reads a cell and when it writes
        /// one back.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.ListSourceRowIndex == DevExpress.XtraGrid.GridControl.NewItemRowHandle
                || e.ListSourceRowIndex == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                return;

            // IsGetData is true when the grid reads a cell for display; otherwise the edited value
            // is written back to the row.
            if (e.IsGetData)
            {
                address_description_values afv = e.Row as address_description_values;
                if (afv != null)
                {
                    switch (afv.definition.field_type)
                    {
                        case "Целое число":
                            e.Value = afv.value_int;
                            break;
                        case "Число с плавающей запятой":
                            e.Value = afv.value_double;
                            break;
                        case "ДатаВремя":
                            e.Value = afv.value_datetime;
                            break;
                        case "Пользовательское перечисление":
                            e.Value = afv.value_enum_id;
                            break;
                        default:
                            e.Value = afv.value_text;
                            break;
                    }
                }
            }
            else
            {
                address_description_values afv = e.Row as address_description_values;
                if (afv != null)
                {
                    switch (afv.definition.field_type)
                    {
                        case "Целое число":
                            afv.value_int = Convert.ToInt32(e.Value);
                            break;
                        case "Число с плавающей запятой":
                            afv.value_double = Convert.ToDouble(e.Value);
                            break;
                        case "ДатаВремя":
                            afv.value_datetime = Convert.ToDateTime(e.Value);
                            break;
                        case "Пользовательское перечисление":
                            // The enum lookup returns the value object itself; any other type
                            // turns into null through the as cast.
                            afv.value_enum_id = e.Value as user_field_enum_values;
                            break;
                        default:
                            afv.value_text = Convert.ToString(e.Value);
                            break;
                    }
                }
            }
        }

        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            try
            {
                // Runs when the user leaves an edited row, so each row's change is committed right
                // away instead of in a batch.
                context.CommitChanges();
            }
            catch (Exception ex)
            {
                // After a failed commit the changes are rolled back and the row is marked invalid,
                // so the grid shows the error text to the user.
                context.RollbackTransaction();
                e.Valid = false;
                e.ErrorText = ex.Message;
            }
        }

        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // A change in row count, such as after filtering, rebuilds the lookup lists from the
            // current rows. RefreshEditor then updates the active editor.
            AssignLookUps();
            gridView1.RefreshEditor(false);
        }
    }
}
