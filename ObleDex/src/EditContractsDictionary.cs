/*
 * Edits contracts in a grid bound to an XPCollection in the caller's session, optionally limited
 * to one customer. It commits after every add, delete and cell edit. In select mode, "Выбрать" or
 * a double-click returns the focused contract. The read-only "Назначенный ресурс" column is
 * computed for each row from the resources that reference the contract.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Base;
using PowerExt;

namespace ObleDex
{
    public partial class EditContractsDictionary : Form
    {
        /// <summary>
        /// The caller's session, used by both collections and by every add, delete and commit in
        /// this form.
        /// </summary>
        dbPowerExtDataContext context;
        customers customer;

        /// <summary>The contract chosen with "Выбрать" (select mode only).</summary>
        public contracts SelectedContract { get; private set; }

        /// <summary>
        /// cust limits the list to that customer's contracts and is given to new ones; null shows all.
        /// selectMode adds the "Выбрать" button, which closes the form with OK and the focused contract.
        /// </summary>
        public EditContractsDictionary(dbPowerExtDataContext dbContext, customers cust, bool selectMode)
        {
            InitializeComponent();
            context = dbContext;
            customer = cust;
            // Both collections share one session, so the customers in the lookup and the
            // contracts' customer references are the same objects.
            customersXpCollection.Session = context;
            contractsXpCollection.Session = context;
            if (cust != null)
            {
                contractsXpCollection.Filter = new BinaryOperator("customer.CustomerID", cust.CustomerID, BinaryOperatorType.Equal);
                Text += ": " + cust.FullName;
            }
            bSelect.Visible = selectMode;
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            // A new contract gets the form's customer (null when the list is unfiltered) and
            // today's date, and is committed before it is focused.
            contracts contract = new contracts(context) { Name = "Новый лицевой счет", customer = customer, ContractDate = DateTime.Today };
            contractsXpCollection.Add(contract);
            context.CommitChanges();
            // The collection index is converted to a row handle because the grid sorts by
            // customer, so the index and the row position can differ.
            gridView1.FocusedRowHandle = gridView1.GetRowHandle(contractsXpCollection.IndexOf(contract));
        }

        /// <summary>The resources that hold the contract keep their place and lose only the contract.</summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            contracts contract = gridView1.GetFocusedRow() as contracts;
            if (contract == null) return;
            if (MessageBox.Show(string.Format("Удалить лицевой счет {0}?", contract.Name), "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Referencing resources are detached before the delete. ToList takes a copy because
            // clearing res.contract changes the association collection being looped over.
            foreach (acc_AP_Resurs res in contract.acc_AP_Resurss.ToList()) res.contract = null;
            contractsXpCollection.Remove(contract);
            contract.Delete();
            context.CommitChanges();
        }

        private void bSelect_Click(object sender, EventArgs e)
        {
            SelectedContract = gridView1.GetFocusedRow() as contracts;
            if (SelectedContract != null) DialogResult = DialogResult.OK;
        }

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            if (bSelect.Visible) bSelect_Click(sender, e);
        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Every cell edit is saved immediately; a failed commit is rolled back and its
                // message is shown.
                context.CommitChanges();
            }
            catch (Exception ex)
            {
                context.RollbackTransaction();
                MessageBox.Show(ex.Message, "Ошибка!");
            }
        }

        /// <summary>A contract belongs to one resource; more than one holder shows "Ошибка!".</summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            contracts contract = e.Row as contracts;
            // Only reads of colAssignedRes are handled, because the column is computed and cannot
            // be edited.
            if (contract == null || !e.IsGetData || e.Column != colAssignedRes) return;
            int count = contract.acc_AP_Resurss.Count;
            if (count == 0) e.Value = "Не указано";
            else if (count > 1) e.Value = "Ошибка!";
            else
            {
                acc_AP_Resurs res = contract.acc_AP_Resurss.First();
                acc_PostAdress address = res.Id_acc_Point?.Id_Adress;
                // For a single resource the text is its resource type name followed by "по адресу"
                // and the point's full address, or "(адрес не указан)" when the point or its
                // address is missing.
                e.Value = address != null ? string.Format("{0} по адресу {1}", res.Id_ResursType?.Name, address.FullStringAddress) : string.Format("{0} (адрес не указан)", res.Id_ResursType?.Name);
            }
        }
    }
}
