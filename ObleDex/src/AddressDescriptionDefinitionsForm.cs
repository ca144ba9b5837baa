/*
 * Grid editor for user fields of address levels, bound through three XPO collections that share
 * the passed session. Adding creates and commits a default string field, then reloads and focuses
 * it. Deleting asks first and removes the field's stored values too. Every validated row is
 * committed at once.
 */
using System;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>User fields of address levels (address_description_definition): name, data type, level type, enum.</summary>
    public partial class AddressDescriptionDefinitionsForm : Form
    {
        readonly dbPowerExtDataContext _db;

        public AddressDescriptionDefinitionsForm(dbPowerExtDataContext db)
        {
            InitializeComponent();
            _db = db;
            // One shared session lets the level type and enum objects chosen in the lookups be
            // assigned to rows of the same session.
            xpDefinitions.Session = xpLevelTypes.Session = xpEnums.Session = db;
            repositoryItemFieldType.Items.AddRange(Dictionaries.UserFieldTypes.ToArray());
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            var d = new address_description_definition(_db) { field_name = "Новое поле", field_type = Dictionaries.StringDataType };
            d.Save();
            _db.CommitChanges();
            xpDefinitions.Reload();
            // After Reload the new object's collection index is turned into a grid row handle, so
            // focus lands on the row just added.
            gridView.FocusedRowHandle = gridView.GetRowHandle(xpDefinitions.IndexOf(d));
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (!(gridView.GetFocusedRow() is address_description_definition d)) return;
            if (MessageBox.Show("Удалить поле \"" + d.field_name + "\" вместе с его значениями у адресов?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // The values of the field go with it; a value without its field can't be shown.
            _db.Delete(d.address_description_valuess);
            d.Delete();
            _db.CommitChanges();
            xpDefinitions.Reload();
        }

        private void gridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            var d = (address_description_definition)e.Row;
            // Only an enum field names an enum.
            if (d.field_type != Dictionaries.UserEnumDataType) d.Enum = null;
            // Committing here stores each row as soon as the user leaves it, because the form has
            // no save button.
            _db.CommitChanges();
        }
    }
}
