/*
 * Shows an editable tree list of archive types (type_adapters) or parameter types
 * (type_parameters), chosen by the runtime type of the list loaded for T. The constructor loads
 * all T rows through the given context, and Load binds the columns and the list. Each add, delete
 * or node validation commits through SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using PowerExt;

namespace ObleDex
{
    public partial class FTypesDictionary<T> : Form where T : XPLiteObject
    {
        dbPowerExtDataContext _db;
        List<T> listTypes;
        /// <summary>
        /// True when T is type_adapters; it sets the caption and column fields and decides whether
        /// adding is allowed.
        /// </summary>
        bool archive;

        public FTypesDictionary(dbPowerExtDataContext db)
        {
            InitializeComponent();
            
            _db = db;
            listTypes = db.QueryInTransaction<T>().ToList();
        }

        private void FTypesDictionary_Load(object sender, EventArgs e)
        {
            // Any other T closes the form.
            if (listTypes is List< type_adapters>)
            {
                archive = true;
            }
            else if (listTypes is List<type_parameters>)
            {
                archive = false;
            }
            else Close();

            if (archive)
            {
                this.Text = "Типы архивов";
                colCode.FieldName = "type_adapters_code";
                colName.FieldName = "type_adapters_name";
            }
            else
            {
                this.Text = "Типы параметров";
                colCode.FieldName = "type_parameters_code";
                colName.FieldName = "type_parameters_name";
                treeList.KeyFieldName = "type_parameters_id";
            }
            this.treeList.DataSource = listTypes;
            
        }

        private void bNew_Click(object sender, EventArgs e)
        {
            // Adding only happens for parameter types; for archive types the click does nothing.
            if (!archive)
            {
                var item = new type_parameters(_db) { type_parameters_name = "Новый тип" } as T;
                _db.SubmitChanges();
                listTypes.Add(item);
                treeList.DataSource = listTypes;
                treeList.RefreshDataSource();
                // Focuses the first node named "Новый тип", which may be an earlier row carrying
                // the same default name.
                treeList.SetFocusedNode(treeList.FindNodeByFieldValue("type_parameters_name", "Новый тип"));
            }
         
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (treeList.FocusedNode == null) return;
            XPLiteObject datarecord = treeList.GetDataRecordByNode(treeList.FocusedNode) as XPLiteObject;
            if (datarecord == null) return;

            // The record is removed from the context and committed first, then dropped from the
            // bound list, and the grid is refreshed.
            _db.Remove(datarecord, false);
            _db.SubmitChanges();
            listTypes.Remove(datarecord as T);
            treeList.RefreshDataSource();
        }

        private void treeList_ValidateNode(object sender, DevExpress.XtraTreeList.ValidateNodeEventArgs e)
        {
            // Commits every pending change in the context, not only the validated node's.
            _db.SubmitChanges();
        }
    }
}
