/*
 * Edits entity types in the left grid, and the fields and records of the focused type in the two
 * right-hand grids. Every add or delete that goes ahead calls Commit. Commit commits the shared
 * data context, reloads the type list, rebinds the child grids and refocuses a newly added object.
 * A delete first asks for confirmation, with No as the default answer, and removes dependent
 * values before their parent. Edits in any grid are committed when the row is validated.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>Types of new entities (new_entities) with their fields and records; their values open in NewEntitiesValuesForm.</summary>
    public partial class NewEntitiesForm : Form
    {
        readonly dbPowerExtDataContext _db;

        public NewEntitiesForm(dbPowerExtDataContext db)
        {
            InitializeComponent();
            _db = db;
            // Binds the type list to the same data context that the handlers save into.
            xpEntities.Session = db;
            // The field type column offers the entries of Dictionaries.UserFieldTypes in a combo
            // box.
            repositoryItemFieldType.Items.AddRange(Dictionaries.UserFieldTypes.ToArray());
            ShowEntity();
        }

        /// <summary>
        /// Null when no type row is focused, so the handlers that need a type check it first.
        /// </summary>
        new_entities Entity => entitiesView.GetFocusedRow() as new_entities;

        // The fields and records shown are those of the focused type.
        void ShowEntity()
        {
            // With no focused type, both child grids are bound to null and show nothing.
            fieldsGrid.DataSource = Entity?.new_entities_fieldss;
            rowsGrid.DataSource = Entity?.new_entities_rowss;
        }

        void Commit(DevExpress.XtraGrid.Views.Grid.GridView view, object focus)
        {
            _db.CommitChanges();
            xpEntities.Reload();
            ShowEntity();
            // The focus object is looked up in the list that ShowEntity has just bound, and its
            // index is turned into a row handle. For example, a new field that is third in the
            // list has index 2. Deletes pass null and leave focus to the grid.
            if (focus != null) view.FocusedRowHandle = view.GetRowHandle(((System.Collections.IList)view.GridControl.DataSource).IndexOf(focus));
        }

        /// <summary>
        /// Button2 (No) is the default, so pressing Enter does not delete.
        /// </summary>
        bool Confirmed(string what) =>
            MessageBox.Show("Удалить " + what + " вместе со значениями?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;

        private void bAddEntity_Click(object sender, EventArgs e)
        {
            var t = new new_entities(_db) { name = "Новая сущность" };
            t.Save();
            Commit(entitiesView, t);
        }

        private void bDeleteEntity_Click(object sender, EventArgs e)
        {
            var t = Entity;
            if (t == null || !Confirmed("сущность \"" + t.name + "\"")) return;
            // The order is values of every record, then the records, then the fields, then the
            // type itself, so children go before their parent. Each collection is copied with
            // ToList before it is deleted.
            _db.Delete(t.new_entities_rowss.SelectMany(r => r.new_entities_valuess).ToList());
            _db.Delete(t.new_entities_rowss.ToList());
            _db.Delete(t.new_entities_fieldss.ToList());
            t.Delete();
            Commit(entitiesView, null);
        }

        private void bAddField_Click(object sender, EventArgs e)
        {
            if (Entity == null) return;
            // New fields start as Dictionaries.StringDataType, and the type can then be changed in
            // the combo column.
            var f = new new_entities_fields(_db) { id_entity_type = Entity, field_name = "Новое поле", field_type = Dictionaries.StringDataType };
            f.Save();
            Commit(fieldsView, f);
        }

        private void bDeleteField_Click(object sender, EventArgs e)
        {
            // The pattern both casts the focused row and returns when nothing is focused or the
            // user declines.
            if (!(fieldsView.GetFocusedRow() is new_entities_fields f) || !Confirmed("поле \"" + f.field_name + "\"")) return;
            _db.Delete(f.new_entities_valuess.ToList());
            f.Delete();
            Commit(fieldsView, null);
        }

        private void bAddRow_Click(object sender, EventArgs e)
        {
            if (Entity == null) return;
            var r = new new_entities_rows(_db) { id_entity_type = Entity, name = "Новая запись" };
            r.Save();
            Commit(rowsView, r);
        }

        private void bDeleteRow_Click(object sender, EventArgs e)
        {
            if (!(rowsView.GetFocusedRow() is new_entities_rows r) || !Confirmed("запись \"" + r.name + "\"")) return;
            // The record's values are deleted before the record.
            _db.Delete(r.new_entities_valuess.ToList());
            r.Delete();
            Commit(rowsView, null);
        }

        private void bValues_Click(object sender, EventArgs e)
        {
            if (Entity == null) return;
            // The values dialog gets the same context and the focused type. It is modal and is
            // disposed when it closes.
            using (var form = new NewEntitiesValuesForm(_db, Entity))
                form.ShowDialog(this);
        }

        private void entitiesView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) => ShowEntity();

        /// <summary>
        /// Shared by all three views: a row edit is committed on validation, without the reload
        /// that Commit does.
        /// </summary>
        private void view_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e) => _db.CommitChanges();
    }
}
