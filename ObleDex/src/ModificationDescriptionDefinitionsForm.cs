/*
 * Sets up the shared user-field definition editor for modifications by passing the modification
 * definition type and its name, type and enum column names to the base form.
 */
using PowerExt;

namespace ObleDex
{
    /// <summary>User fields of modifications.</summary>
    public class ModificationDescriptionDefinitionsForm : UserFieldDefinitionsForm
    {
        public ModificationDescriptionDefinitionsForm(dbPowerExtDataContext dbContext)
            : base(dbContext, typeof(modification_user_field_definition), "field_name", "field_type", "user_enum")
        {
            Text = "Пользовательские параметры модификаций";
        }
    }
}
