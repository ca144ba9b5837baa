using System;
using System.Linq;

namespace ObleDex
{
	public partial class AdapterParamTypesForm
	{
		private void AdapterParamTypesForm_Load(object sender, EventArgs e)
		{
			// The device types to choose from; picking one loads its devices and variants.
			cbTypes.Items.AddRange(_db.Devices_Type.ToList().OrderBy(t => t.TYPE_NAME).Select(t => (object)new Dev_type(t)).ToArray());
		}
	}
}
