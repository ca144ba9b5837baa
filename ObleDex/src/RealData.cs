/*
 * Exposes a real device's id and name and its parent's id and name as read-only properties grouped
 * by category. Without a parent, Parent_Id reads -1 and Parent_Name reads ""; the constructor
 * requires a non-null device.
 */
#region
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using BigInt = System.Numerics.BigInteger;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using DevExpress;
using MSSQLDrvDotNet;
using PowerExt;
using PairCommPort = System.Byte[];
using DevExpress.XtraGrid;
using ObleDex.Properties;

#endregion
namespace ObleDex
{
	class RealData
	{
		#region RealDevice Properties
		[Category("Parent")]
		public int Parent_Id => _Parent?.Id_RealDevice ?? -1;
		[Category("Parent")]
		public string Parent_Name => _Parent?.Name ?? "";
		/// <summary>
		/// The device's own id and name are read through _real on every access, so later edits to
		/// the device show here.
		/// </summary>
		[Category("RealDevice")]
		public int Id => _real.Id_RealDevice;
		[Category("RealDevice")]
		public string Name => _real.Name;
		#endregion
		private acc_RealDevice _real;
		private acc_RealDevice _Parent = null;
		/// <summary>
		/// Copies the parent reference once, so it is not refreshed if the device's Parent changes
		/// later.
		/// </summary>
		public RealData(acc_RealDevice real)
		{
			_real = real;
			if (_real.Parent != null)
				_Parent = real.Parent;
		}
	}
}
