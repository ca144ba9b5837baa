/*
 * Sets up the definitions editor for customer user fields on customer_user_field_definition. It
 * adds a CUSTOMER_TYPE owner column whose combo box offers the entries of
 * Dictionaries.CustomerTypes.
 */
using DevExpress.XtraEditors.Repository;
using PowerExt;

namespace ObleDex
{
    /// <summary>User fields of customers; a field may be limited to one customer type.</summary>
    public class CustomersUserFieldDescriptionForm : UserFieldDefinitionsForm
    {
        public CustomersUserFieldDescriptionForm(dbPowerExtDataContext dbContext)
            : base(dbContext, typeof(customer_user_field_definition), "FIELD_NAME", "FIELD_TYPE", "ID_ENUM")
        {
            Text = "Пользовательские параметры абонентов";
            var types = new RepositoryItemComboBox();
            types.Items.AddRange(Dictionaries.CustomerTypes.ToArray());
            // The column holds the type name as text, and CustomersUserFieldValuesForm compares it
            // with the name TypeOf gives.
            SetOwnerColumn("CUSTOMER_TYPE", "Тип абонента", types);
        }
    }
}
