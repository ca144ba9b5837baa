using System;
using System.Windows.Forms;
using ObleDex;

namespace PowerExt.References.Forms
{
    /// <summary>Edits one customer: name, kind and group flag are written on OK; the caller saves.</summary>
    public partial class FCustomer : Form
    {
        readonly customers _customer;

        public FCustomer(customers customer)
        {
            InitializeComponent();
            _customer = customer;
            textName.EditValue = customer.FullName;
            radioKind.EditValue = customer.IsPerson;
            checkGroup.Checked = customer.Is_Group;
        }

        private void FCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            _customer.FullName = textName.Text;
            _customer.IsPerson = (bool?)radioKind.EditValue;
            _customer.Is_Group = checkGroup.Checked;
        }

        private void bPoints_Click(object sender, EventArgs e)
        {
            // The zones form commits through the customer's own context.
            using (var form = new SelectAccPointsForCustomerForm((dbPowerExtDataContext)_customer.Session, _customer))
                form.ShowDialog(this);
        }
    }
}
