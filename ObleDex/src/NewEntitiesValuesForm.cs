/*
 * Shows a grid of parameter values for entity rows, limited to one entity type when one is passed
 * in. The constructor binds every collection to the given session, creates and commits the value
 * records a row is still missing for its type's fields, then builds one lookup editor per user
 * enum definition. When the grid loads, the name, parameter and type columns get lookups of their
 * distinct values. The unbound value column reads and writes one of four typed properties chosen
 * by the field's type text, and the cell editor is picked by the same text. Each validated row
 * commits the session, and a failed commit rolls back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PowerExt;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Xpo;
using TagsBindingForms;
using DevExpress.Data.Filtering;

namespace ObleDex
{
    public partial class NewEntitiesValuesForm : Form
    {
        /// <summary>
        /// Session shared by all collections, the records created here and the commit on row
        /// validation.
        /// </summary>
        dbPowerExtDataContext сontext;

        /// <summary>
        /// Filled by CreateEditorsForUserEnums, keyed by enum definition.
        /// </summary>
        Dictionary<user_field_enum_definition, RepositoryItemLookUpEdit> LookUpDictionaryForUserEnums;

        /// <summary>
        /// When null, no grid filter is set and record creation matches only rows and fields whose
        /// type is null.
        /// </summary>
        new_entities entityType;

        public NewEntitiesValuesForm(dbPowerExtDataContext dbContext, new_entities entType = null)
        {
            InitializeComponent();

            сontext = dbContext;
            // One session for every collection, so the objects shown, the looked-up ones and the
            // ones created belong to the session that CommitChanges saves.
            entityValuesXpCollection.Session = entityFieldsXpCollection.Session = entityRowsXpCollection.Session = 
                xpCollection4.Session = xpCollection5.Session = сontext;

            entityType = entType;

            if (entityType != null)
            {
                this.Text = string.Format("Справочник значения параметров сущности типа {0}", entityType.name);
                // Follows the value's row to its type, so only values whose row is of this type
                // are listed.
                entityValuesXpCollection.Filter = new BinaryOperator("id_entity_row.id_entity_type.id", entityType.id, BinaryOperatorType.Equal);
            }

            // Runs before the grid loads, so every row and field pair of the type already has a
            // committed record to show.
            CreateValueRecordsForAddins();

            CreateEditorsForUserEnums();
        }

        void CreateValueRecordsForAddins()
        {
            // The where clauses run in memory over the loaded collections, comparing type
            // references.
            var mods = from r in new XPCollection<new_entities_rows>(сontext) where r.id_entity_type == entityType select r;
            var fields = from f in new XPCollection<new_entities_fields>(сontext) where f.id_entity_type == entityType select f;

            foreach (var mod in mods)
            {
                var FieldsProduced = from val in mod.new_entities_valuess select val.id_entity_field;
                // Fields of the type that this row has no value for yet; for example, fields A, B
                // and C with values for A and C leaves only B, so one record is created.
                var Diff = fields.Except(FieldsProduced);
                foreach (var d in Diff)
                {
                    var val = new new_entities_values(сontext);
                    val.id_entity_field = d;
                    val.id_entity_row = mod;
                    val.Save();
                }
            }

            // One commit after all new records are saved.
            сontext.CommitChanges();
        }

        /// <summary>
        /// Builds a lookup of the column's distinct values, in a one-column table; returns null
        /// when no unique values come back, which leaves the column with no custom editor.
        /// </summary>
        RepositoryItemLookUpEdit AttachLookUpToColumn(GridColumn col)
        {
            RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit() { Name = "newLookUp" };
            edit.Buttons.Clear();

            DataTable t = new DataTable();
            t.Columns.Add("Значение", typeof(String));

            // True only for the type and parameter columns and passed as the third argument; the
            // name column passes false.
            bool NeedSort = (col == dataTypeColumn || col == paramNameColumn) ? true : false;

            // The count bound is the view's current row count.
            Object[] colvals = col.View.DataController.GetUniqueColumnValues(col.FieldName, col.View.DataRowCount, NeedSort, false, null);

            if (colvals != null)
            {
                for (int j = 0; j < colvals.Length; j++) t.Rows.Add(new object[] { colvals[j] });
                edit.DataSource = new DataSourceWithEmptyItem(t.DefaultView);
                edit.DisplayMember = "Значение";
                edit.ValueMember = "Значение";
            }
            else return null;
            return edit;
        }

        void AssignLookUps()
        {
            // Called from the grid's Load handler, after the data source is bound, so the unique
            // values come from loaded rows.
            modificationNameColumn.ColumnEdit = AttachLookUpToColumn(modificationNameColumn);
            paramNameColumn.ColumnEdit = AttachLookUpToColumn(paramNameColumn);
            dataTypeColumn.ColumnEdit = AttachLookUpToColumn(dataTypeColumn);
        }


        private void CreateEditorsForDataTypes()
        {
        }

        /// <summary>
        /// Each editor lists one definition's values, and ValueMember "This" makes the edit value
        /// the value object itself; adding it to the grid's repository lets cells use it.
        /// </summary>
        void CreateEditorsForUserEnums()
        {
            XPCollection<user_field_enum_definition> vals = new XPCollection<user_field_enum_definition>(сontext);

            LookUpDictionaryForUserEnums = new Dictionary<user_field_enum_definition, RepositoryItemLookUpEdit>();

            foreach (user_field_enum_definition enumDef in vals)
            {

                RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit() { Name = enumDef.ENUM_NAME + "LookUpEdit" };
                edit.Buttons.Clear();

                edit.AutoHeight = false;
                edit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                edit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new LookUpColumnInfo("VALUE", "Значение", 41, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
                new LookUpColumnInfo("DESCRIPTION", "Описание", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
                edit.DataSource = enumDef.user_field_enum_valuess;
                edit.DisplayMember = "VALUE";
                edit.ValueMember = "This";

                gridControl1.RepositoryItems.Add(edit);
                LookUpDictionaryForUserEnums.Add(enumDef, edit);
            }
        }

        private void gridControl1_Load(object sender, EventArgs e)
        {
            AssignLookUps();
        }

        /// <summary>
        /// Only value-column cells of real data rows get an editor here; enum types get none, so
        /// those cells keep the column's default editor. For example "Целое число" selects the
        /// integer spin editor, and any other non-enum type the text editor.
        /// </summary>
        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
          if (e.Column == ValueColumn && e.RowHandle != GridControl.InvalidRowHandle && e.RowHandle != GridControl.AutoFilterRowHandle)
            {
                var dataValue = gridView1.GetRowCellValue(e.RowHandle, dataTypeColumn);

                if (dataValue != null)
                {
                    string type = dataValue.ToString();
                    if (!Dictionaries.IsEnumDataType(type))
                    {
                        switch (type)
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
                }
            }
        }

        /// <summary>
        /// Maps the unbound value column to one typed property of the record, chosen by its field's
        /// type text, both when the grid reads a cell and when it stores an edit.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
 
                if (e.ListSourceRowIndex != GridControl.InvalidRowHandle && e.ListSourceRowIndex != GridControl.AutoFilterRowHandle)
                {
                    if (e.IsGetData)
                    { 
                     
                        new_entities_values curr_val = e.Row as new_entities_values;
                        if (curr_val != null)
                        {
                            // Types not listed, enum types included, read and write value_text.
                            switch (curr_val.id_entity_field.field_type)
                            {
                                case "Целое число":
                                    e.Value = curr_val.value_int;
                                    break;
                                case "Число с плавающей запятой":
                                    e.Value = curr_val.value_double;
                                    break;
                                case "ДатаВремя":
                                    e.Value = curr_val.value_datetime;
                                    break;
                                default:
                                    e.Value = curr_val.value_text;
                                    break;
                            }
                        }
                        
                    }
                    else
                    {
                        new_entities_values curr_val = e.Row as new_entities_values;
                        if (curr_val != null)
                        { 
                            switch (curr_val.id_entity_field.field_type)
                            {
                                case "Целое число":
                                    // Convert.ToInt32 turns a null value into 0 and throws on text
                                    // that is not a number.
                                    curr_val.value_int = Convert.ToInt32(e.Value);
                                    break;
                                case "Число с плавающей запятой":
                                    curr_val.value_double = Convert.ToDouble(e.Value);
                                    break;
                                case "ДатаВремя":
                                    curr_val.value_datetime = Convert.ToDateTime(e.Value);
                                    break;
                                default:
                                    curr_val.value_text = Convert.ToString(e.Value);
                                    break;
                            }
                        }
                    }
                }
            }

        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Commits every pending change in the shared session, not only this row's.
            try
            {
                сontext.CommitChanges();
            }
            catch (Exception ex)
            {
                // The row is marked invalid and the grid shows the exception's message.
                сontext.RollbackTransaction();
                e.Valid = false;
                e.ErrorText = ex.Message;
            }
        }
    }
}
