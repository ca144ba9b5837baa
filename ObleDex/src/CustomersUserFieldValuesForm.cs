/*
 * Shows the grid of customer user-field values, and while being built fills the gaps first. For
 * every non-group customer it creates a value row for each definition that applies to the
 * customer's type and has no row yet. It then commits those rows and reloads the grid so they
 * appear.
 */
using System.Linq;
using DevExpress.Xpo;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Values of the user fields of customers; the rows a customer lacks for the fields of its type
    /// (or of no type) are added on opening.
    /// </summary>
    public class CustomersUserFieldValuesForm : UserFieldValuesForm
    {
        public CustomersUserFieldValuesForm(dbPowerExtDataContext dbContext)
            : base(dbContext, typeof(customer_user_field_values), "CUSTOMER_ID.FullName", "Абонент", "CUSTOMER_USER_FIELD_ID", "FIELD_NAME", "FIELD_TYPE", "ID_ENUM",
                "VALUE_INT", "VALUE_DOUBLE", "VALUE_DATETIME", "VALUE_ENUM_ID", "VALUE_TEXT")
        {
            Text = "Значения пользовательских параметров (абоненты)";
            var fields = new XPCollection<customer_user_field_definition>(dbContext).ToList();
            foreach (var customer in dbContext.customers.Where(c => !c.Is_Group).ToList())
            {
                var entered = customer.customer_user_field_valuess.Select(v => v.CUSTOMER_USER_FIELD_ID).ToList();
                // A field applies when its CUSTOMER_TYPE is empty or equals TypeOf(customer).
                // Except drops the definitions the customer already has values for, so opening the
                // form again adds no duplicates.
                foreach (var field in fields.Where(f => string.IsNullOrEmpty(f.CUSTOMER_TYPE) || f.CUSTOMER_TYPE == TypeOf(customer)).Except(entered))
                    new customer_user_field_values(dbContext)
                    {
                        // An enum field starts at the first value of its enum, or null when the
                        // enum has no values.
                        CUSTOMER_USER_FIELD_ID = field, CUSTOMER_ID = customer, VALUE_ENUM_ID = field.ID_ENUM?.user_field_enum_valuess.FirstOrDefault()
                    };
            }
            dbContext.CommitChanges();
            Reload();
        }

        /// <summary>
        /// CustomersType "1" takes precedence over IsPerson; after that, IsPerson true gives the
        /// private name, and false or null gives the corporate one.
        /// </summary>
        static string TypeOf(customers customer) => customer.CustomersType == "1" ? Dictionaries.MainAccPointCustomerString
            : customer.IsPerson == true ? Dictionaries.PrivateCustomerString : Dictionaries.CorporateCustomerString;
    }
}
