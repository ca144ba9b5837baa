/*
 * Generic editor for the user field definitions of one entity type, configured by a derived form
 * through the protected constructor and SetOwnerColumn. The field and enum grids bind to XPO
 * collections on the shared context, and the values grid binds to the focused enum's value
 * collection. Every cell edit commits at once. Add and delete commit, reload both collections and
 * rebind the values grid. Enums and values still referenced elsewhere are refused deletion.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Dictionary of the user fields of one kind of object (name, data type, user enum, owner column)
    /// beside the user enums with their values.
    /// </summary>
    public partial class UserFieldDefinitionsForm : Form
    {
        protected dbPowerExtDataContext context;
        /// <summary>
        /// Must have a constructor taking the context, because new fields are built with Activator.
        /// </summary>
        readonly Type definitionType;
        /// <summary>
        /// Property names on definitionType that Set writes by reflection.
        /// </summary>
        readonly string nameMember, typeMember;

        public UserFieldDefinitionsForm() { InitializeComponent(); }

        protected UserFieldDefinitionsForm(dbPowerExtDataContext dbContext, Type type, string name, string fieldType, string userEnum) : this()
        {
            context = dbContext;
            definitionType = type;
            // Each chained assignment binds the column and also keeps the member name for Set.
            nameMember = colName.FieldName = name;
            typeMember = colType.FieldName = fieldType;
            colEnum.FieldName = userEnum;
            repositoryItemTypeComboBox.Items.AddRange(Dictionaries.UserFieldTypes.ToArray());
            fieldsXpCollection.ObjectType = type;
            fieldsXpCollection.Session = enumsXpCollection.Session = context;
            // Binds the values grid to whichever enum is focused after loading, or leaves it
            // empty.
            ShowEnumValues();
        }

        /// <summary>Shows the owner column (device class, customer type) bound to member and edited with edit.</summary>
        protected void SetOwnerColumn(string member, string caption, RepositoryItem edit)
        {
            colOwner.FieldName = member;
            colOwner.Caption = caption;
            colOwner.ColumnEdit = edit;
            gridControlFields.RepositoryItems.Add(edit);
            // The layout gives colOwner no Visible flag, so setting a visible index shows it as
            // the first column.
            colOwner.VisibleIndex = 0;
        }

        /// <summary>
        /// Reloads after saving so the grids match the database, then rebinds the values grid
        /// because the focused enum may have changed.
        /// </summary>
        void Commit()
        {
            context.CommitChanges();
            fieldsXpCollection.Reload();
            enumsXpCollection.Reload();
            ShowEnumValues();
        }

        /// <summary>
        /// An unknown member name makes the indexer return null, and the call then throws.
        /// </summary>
        static void Set(object obj, string member, object value) => TypeDescriptor.GetProperties(obj)[member].SetValue(obj, value);

        private void bAddField_Click(object sender, EventArgs e)
        {
            var field = Activator.CreateInstance(definitionType, context);
            Set(field, nameMember, "Новое поле");
            Set(field, typeMember, Dictionaries.StringDataType);
            Commit();
            // Finds the new object by its position in the reloaded collection and focuses it.
            gridViewFields.FocusedRowHandle = gridViewFields.GetRowHandle(fieldsXpCollection.IndexOf(field));
        }

        private void bDeleteField_Click(object sender, EventArgs e)
        {
            var field = gridViewFields.GetFocusedRow();
            if (field == null) return;
            // The values entered for the field go with it.
            context.Remove(field, true);
            Commit();
        }

        private void bAddEnum_Click(object sender, EventArgs e)
        {
            var userEnum = new user_field_enum_definition(context) { ENUM_NAME = "Новое перечисление" };
            Commit();
            gridViewEnums.FocusedRowHandle = gridViewEnums.GetRowHandle(enumsXpCollection.IndexOf(userEnum));
        }

        private void bDeleteEnum_Click(object sender, EventArgs e)
        {
            if (!(gridViewEnums.GetFocusedRow() is user_field_enum_definition userEnum)) return;
            // Definitions of any of the four kinds that reference the enum block deletion first,
            // and then any used value does.
            if (userEnum.device_user_field_definitions.Any() || userEnum.customer_user_field_definitions.Any()
                || userEnum.modification_user_field_definitions.Any() || userEnum.address_description_definitions.Any())
            {
                MessageBox.Show("Перечисление используется в определениях полей и не может быть удалено");
                return;
            }
            if (userEnum.user_field_enum_valuess.Any(IsUsed))
            {
                MessageBox.Show("Значения перечисления используются и не могут быть удалены");
                return;
            }
            context.Remove(userEnum, true);
            Commit();
        }

        private void bAddEnumValue_Click(object sender, EventArgs e)
        {
            if (!(gridViewEnums.GetFocusedRow() is user_field_enum_definition userEnum)) return;
            var value = new user_field_enum_values(context) { ID_ENUM = userEnum, VALUE = "Новое значение" };
            Commit();
            // Looks up the new value in the enum's own collection, which is the one the values
            // grid shows.
            gridViewEnumValues.FocusedRowHandle = gridViewEnumValues.GetRowHandle(userEnum.user_field_enum_valuess.IndexOf(value));
        }

        private void bDeleteEnumValue_Click(object sender, EventArgs e)
        {
            if (!(gridViewEnumValues.GetFocusedRow() is user_field_enum_values value)) return;
            if (IsUsed(value))
            {
                MessageBox.Show("Значение используется и не может быть удалено");
                return;
            }
            context.Remove(value, false);
            Commit();
        }

        /// <summary>
        /// A value counts as used when any of the four kinds of stored user field values points at
        /// it.
        /// </summary>
        static bool IsUsed(user_field_enum_values value) => value.device_user_field_valuess.Any() || value.customer_user_field_valuess.Any()
            || value.modification_user_field_valuess.Any() || value.address_description_valuess.Any();

        /// <summary>
        /// When no enum is focused, the source is null and the values grid stays empty.
        /// </summary>
        void ShowEnumValues() => gridControlEnumValues.DataSource = (gridViewEnums.GetFocusedRow() as user_field_enum_definition)?.user_field_enum_valuess;

        private void gridViewEnums_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) => ShowEnumValues();

        /// <summary>
        /// All three grids share this handler, so each edited cell is saved immediately with no
        /// separate save step.
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => context.CommitChanges();
    }
}
