/*
 * Shows modification user-field values in the shared value editor. While it is being constructed,
 * it fills the gaps so that each modification has one value row for every defined field before the
 * grid is reloaded.
 */
using System.Linq;
using DevExpress.Xpo;
using PowerExt;

namespace ObleDex
{
    /// <summary>Values of the user fields of modifications; the rows a modification lacks are added on opening.</summary>
    public class ModificationDescriptionValuesForm : UserFieldValuesForm
    {
        public ModificationDescriptionValuesForm(dbPowerExtDataContext dbContext)
            : base(dbContext, typeof(modification_user_field_values), "modification.name", "Модификация", "definition", "field_name", "field_type", "user_enum",
                "value_int", "value_double", "value_datetime", "value_enum_id", "value_text")
        {
            Text = "Значения пользовательских параметров (модификации)";
            var fields = new XPCollection<modification_user_field_definition>(dbContext).ToList();
            foreach (var modification in new XPCollection<modifications>(dbContext).ToList())
            {
                var entered = modification.modification_user_field_valuess.Select(v => v.definition).ToList();
                // Only the definitions that the modification has no value for are created. For
                // example, with three definitions and a modification holding a value for one of
                // them, two rows are added.
                foreach (var field in fields.Except(entered))
                    new modification_user_field_values(dbContext)
                    {
                        // An enum field starts at the first value of its enum, or null if that
                        // enum has no values. A field with no enum gets null here.
                        definition = field, modification = modification, value_enum_id = field.user_enum?.user_field_enum_valuess.FirstOrDefault()
                    };
            }
            // The new rows are committed before Reload, so they are stored by the time the grid is
            // refreshed.
            dbContext.CommitChanges();
            Reload();
        }
    }
}
