/*
 * Edits two linked dictionaries, device classes and device types, through two collections that
 * share one data session, with each type pointing at a class. Adding saves and commits the new
 * object, reloads its collection and focuses the new row. Deleting first asks `Confirmed`, which
 * refuses outright when the record is still referenced. Row validation commits edits, and a class
 * commit also reloads the type list so the types are re-read after the class change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>Device classes (device_class) and device types (Devices_Type) with the class of each type.</summary>
    public partial class EditDeviceClassAndTypesDictionary : Form
    {
        /// <summary>
        /// Both collections run on this one session, so any commit here writes whatever either grid
        /// has pending.
        /// </summary>
        readonly dbPowerExtDataContext _db;

        public EditDeviceClassAndTypesDictionary(dbPowerExtDataContext db)
        {
            InitializeComponent();
            _db = db;
            xpClasses.Session = xpTypes.Session = db;
        }

        /// <summary>
        /// The reload is what puts the saved object into the collection, so `IndexOf` can then find
        /// it; its list index is mapped to a grid row handle to focus it.
        /// </summary>
        void Added(DevExpress.Xpo.XPCollection xp, DevExpress.XtraGrid.Views.Grid.GridView view, DevExpress.Xpo.XPLiteObject o)
        {
            o.Save();
            _db.CommitChanges();
            xp.Reload();
            view.FocusedRowHandle = view.GetRowHandle(xp.IndexOf(o));
        }

        /// <summary>
        /// When `used` is true, shows a notice and returns false without asking; otherwise asks
        /// Yes/No with No as the default button, so pressing Enter keeps the record.
        /// </summary>
        bool Confirmed(string what, bool used)
        {
            if (used)
            {
                MessageBox.Show(what + " используется, удалить нельзя.", "Удаление");
                return false;
            }
            return MessageBox.Show("Удалить " + what + "?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        private void bAddClass_Click(object sender, EventArgs e) => Added(xpClasses, classesView, new device_class(_db) { device_class_name = "Новый класс" });

        /// <summary>
        /// The new type takes the focused class; with no class row focused, the `as` cast gives a
        /// null class.
        /// </summary>
        private void bAddType_Click(object sender, EventArgs e) =>
            Added(xpTypes, typesView, new Devices_Type(_db) { TYPE_NAME = "Новый тип", device_class_id = classesView.GetFocusedRow() as device_class });

        private void bDeleteClass_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a class row is focused.
            if (!(classesView.GetFocusedRow() is device_class c)) return;
            // A class of types or of user fields stays.
            if (!Confirmed("класс \"" + c.device_class_name + "\"", _db.Devices_Type.Any(t => t.device_class_id == c) || c.device_user_field_definitions.Any())) return;
            c.Delete();
            _db.CommitChanges();
            xpClasses.Reload();
        }

        private void bDeleteType_Click(object sender, EventArgs e)
        {
            if (!(typesView.GetFocusedRow() is Devices_Type t)) return;
            // A type that still has real devices is refused.
            if (!Confirmed("тип \"" + t.TYPE_NAME + "\"", t.acc_RealDevices.Any())) return;
            t.Delete();
            _db.CommitChanges();
            xpTypes.Reload();
        }

        /// <summary>
        /// Types reference classes, so the type list is reloaded after a class change is committed.
        /// </summary>
        private void classesView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            _db.CommitChanges();
            xpTypes.Reload();
        }

        private void typesView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            _db.CommitChanges();
        }
    }
}
