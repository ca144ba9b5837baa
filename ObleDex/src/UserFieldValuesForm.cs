/*
 * Shows the user-field values of one persistent type in an editable grid, loaded by an
 * XPCollection bound to the given data context. The protected constructor supplies the member
 * paths. ValueMember reads each row's definition data-type string and picks one of five value
 * members. CustomRowCellEdit uses that choice to pick the cell editor, and CustomUnboundColumnData
 * reads or writes the unbound value column through the same member. Every cell change commits the
 * context at once, and deleting removes the focused row, commits, then reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Values of the user fields of one kind of object: one row per object and field, the value cell
    /// edited as the field's data type (a user enum picks one of its values).
    /// </summary>
    public partial class UserFieldValuesForm : Form
    {
        protected dbPowerExtDataContext context;
        readonly string definition, fieldType, fieldEnum;
        // Members holding the value of an integer, double, date, enum and text field.
        readonly string[] valueMembers;
        readonly Dictionary<user_field_enum_definition, RepositoryItemLookUpEdit> enumEditors = new Dictionary<user_field_enum_definition, RepositoryItemLookUpEdit>();

        public UserFieldValuesForm() { InitializeComponent(); }

        /// <summary>
        /// valueMembers must hold at least five names, in the order integer, double, date, enum,
        /// text, or ValueMember throws on indexing. The field and type columns bind through the
        /// definition reference, e.g. definition "D" and fieldName "N" give the path "D.N".
        /// </summary>
        protected UserFieldValuesForm(dbPowerExtDataContext dbContext, Type valueType, string owner, string ownerCaption,
            string definition, string fieldName, string fieldType, string fieldEnum, params string[] valueMembers) : this()
        {
            context = dbContext;
            this.definition = definition;
            this.fieldType = fieldType;
            this.fieldEnum = fieldEnum;
            this.valueMembers = valueMembers;
            colOwner.FieldName = owner;
            colOwner.Caption = ownerCaption;
            colField.FieldName = definition + "." + fieldName;
            colType.FieldName = definition + "." + fieldType;
            valuesXpCollection.ObjectType = valueType;
            valuesXpCollection.Session = context;
        }

        protected void Reload() => valuesXpCollection.Reload();

        /// <summary>
        /// A null object yields null, so a row without a definition falls through safely. A member
        /// name the object lacks gives a null descriptor, and GetValue then throws.
        /// </summary>
        static object Get(object obj, string member) => obj == null ? null : TypeDescriptor.GetProperties(obj)[member].GetValue(obj);

        /// <summary>
        /// A null definition, or a type string matching none of the four constants, falls to the
        /// default and yields the text member.
        /// </summary>
        string ValueMember(object row)
        {
            switch (Get(Get(row, definition), fieldType) as string)
            {
                case Dictionaries.IntegerDataType: return valueMembers[0];
                case Dictionaries.DoubleDataType: return valueMembers[1];
                case Dictionaries.DateTimeDataType: return valueMembers[2];
                case Dictionaries.UserEnumDataType: return valueMembers[3];
                default: return valueMembers[4];
            }
        }

        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column != colValue) return;
            var row = gridView1.GetRow(e.RowHandle);
            var member = ValueMember(row);
            // Editors are matched by comparing member names. The enum branch needs the
            // definition's enum to be a user_field_enum_definition; otherwise it drops to the text
            // editor.
            if (member == valueMembers[0]) e.RepositoryItem = repositoryItemIntegerSpinEdit;
            else if (member == valueMembers[1]) e.RepositoryItem = repositoryItemFloatSpinEdit;
            else if (member == valueMembers[2]) e.RepositoryItem = repositoryItemDateEdit;
            else if (member == valueMembers[3] && Get(Get(row, definition), fieldEnum) is user_field_enum_definition userEnum)
            {
                // The editor lists the values of the field's own enum.
                if (!enumEditors.TryGetValue(userEnum, out var edit))
                {
                    // One lookup editor is cached per enum definition and added to the grid's
                    // repository. Its "This" value member makes the cell value the chosen value
                    // object itself, which the unbound setter stores as a user_field_enum_values.
                    enumEditors[userEnum] = edit = new RepositoryItemLookUpEdit { DataSource = userEnum.user_field_enum_valuess, DisplayMember = "VALUE", ValueMember = "This", NullText = "" };
                    gridControl1.RepositoryItems.Add(edit);
                }
                e.RepositoryItem = edit;
            }
            else e.RepositoryItem = repositoryItemTextEdit;
        }

        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Row == null) return;
            var property = TypeDescriptor.GetProperties(e.Row)[ValueMember(e.Row)];
            if (e.IsGetData)
            {
                e.Value = property.GetValue(e.Row);
                return;
            }
            // Nullable wrappers are unwrapped, so an int? property converts to int.
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object value;
            // An empty cell stores null into a nullable or reference property and the type's
            // default into a plain value type. For example, "" becomes null for int? and 0 for
            // int. Other values are converted, e.g. the spin editor's decimal 3 becomes 3.0 for a
            // double.
            if (type == typeof(user_field_enum_values)) value = e.Value as user_field_enum_values;
            else if (type == typeof(string)) value = e.Value?.ToString();
            else if (e.Value == null || e.Value is DBNull || e.Value as string == "")
                value = property.PropertyType.IsValueType && type == property.PropertyType ? Activator.CreateInstance(type) : null;
            else value = Convert.ChangeType(e.Value, type);
            property.SetValue(e.Row, value);
        }

        /// <summary>
        /// Each edit is saved immediately; there is no batching or undo.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e) => context.CommitChanges();

        private void bDelete_Click(object sender, EventArgs e)
        {
            var row = gridView1.GetFocusedRow();
            if (row == null) return;
            context.Remove(row, false);
            context.CommitChanges();
            // Reloading after the commit drops the deleted row from the grid.
            Reload();
        }
    }
}
