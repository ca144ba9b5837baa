/*
 * Exposes a real device's device and adapter ids and names, resolved once at construction;
 * unresolved ids read -1 and names "".
 */
using PowerExt;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace ObleDex
{
	class DeviceData
	{
		#region Device Properties
		[Category("Base DB")]
		public int Device_Id => _dev?.DEVICE_ID ?? -1;
		[Category("Base DB")]
		public string Device_Name => _dev?.DEVICE_NAME ?? "";
		[Category("Base DB")]
		public int Adapter_Id => _adap?.ID_ADAPTER ?? -1;
		[Category("Base DB")]
		public string Adapter_Name => _adap?.ADAPTER_NAME ?? "";
		#endregion
		private acc_RealDevice _real;
		private devices _dev;
		private adapters _adap = null;
		public DeviceData(acc_RealDevice realDev)
		{
			_real = realDev;
			if (_real.Parent != null)
			{
				// With a parent, the first distinct linked adapter supplies both adapter and
				// device; with no links, both stay null.
				_adap = _real.acc_ref_adapterss.Select(a => a.adapter).Distinct().FirstOrDefault();
				_dev = _adap?.devices;
			}
			else
			{
				_dev = _real.OriginalDev;
			}
		}
	}
}
