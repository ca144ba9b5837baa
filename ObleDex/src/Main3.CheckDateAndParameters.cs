/*
 * Builds a tree of real devices grouped by how long remains until their next verification is due.
 * It also handles edits in the parameters grid and in a group-name editor. The device tree is
 * rebuilt from scratch from the database context and can be narrowed to one postal address plus
 * its child addresses. A coefficient edit is validated first, then parsed again when the value
 * changes, saved to the adapter parameter, and copied into matching nodes under the tree node held
 * in tabParameters.Tag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;
using Newtonsoft.Json;

namespace ObleDex
{
	public partial class Main3 : XtraForm
	{
		/// <summary>
		/// Clears realDevicesTreeList and refills it under a new root with five fixed bucket nodes.
		/// Each device with both a check date and a period goes into exactly one bucket, chosen by
		/// its due date: the check date plus the period in months. Buckets are tested from furthest
		/// to nearest, so the first threshold that matches wins.
		/// </summary>
		private void FillRealDeviceTreeByCheckDate()
		{
			realDevicesTreeList.Nodes.Clear();
			root = realDevicesTreeList.AppendNode(new object[]
			{
				"Устройства по истечению даты поверки"
			}, null, null);
			// Sorting by due date descending puts the devices due latest first within each bucket.
			IOrderedQueryable<acc_RealDevice> source = (from r in dbContext.qit_acc_RealDevice
			where r.CHECK_DATE != null && r.CHECK_PERIOD != null
			orderby r.CHECK_DATE.Value.AddMonths((int)r.CHECK_PERIOD.Value) descending
			select r);
			TreeListNode halfYearNode = realDevicesTreeList.AppendNode(new object[]
			{
				"Больше полугода до истечения"
			}, root, null);
			TreeListNode quarterNode = realDevicesTreeList.AppendNode(new object[]
			{
				"Больше квартала до истечения"
			}, root, null);
			TreeListNode monthNode = realDevicesTreeList.AppendNode(new object[]
			{
				"Больше месяца до истечения"
			}, root, null);
			TreeListNode lessMonthNode = realDevicesTreeList.AppendNode(new object[]
			{
				"До месяца до истечения"
			}, root, null);
			TreeListNode expiredNode = realDevicesTreeList.AppendNode(new object[]
			{
				"Просроченные поверки"
			}, root, null);
			List<acc_PostAdress> addresses = new List<acc_PostAdress>();
			// The address filter applies only when the bar item has a glyph and its value is an
			// address. Otherwise the list stays empty and every device passes.
			if (mFilterAddress.Glyph != null && mFilterAddress.EditValue is acc_PostAdress)
			{
				addresses.Add(mFilterAddress.EditValue as acc_PostAdress);
				addresses.AddRange((mFilterAddress.EditValue as acc_PostAdress).GetChildAddresses());
			}
			DateTime now = DateTime.Today;
			foreach (acc_RealDevice dev in source)
			{
				if (addresses.Any<acc_PostAdress>() && !addresses.Contains(dev.Post_Address))
				{
					continue;
				}
				// Example: a 12-month period with the last check 10 months before today gives a
				// due date about 61 days ahead. That fails the 182 and 90 day tests and passes the
				// 30 day test, so the device lands under the month node.
				if (dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value) - now > TimeSpan.FromDays(182.0))
				{
					// Check dates before the year 2000 show as empty in the check date column, but
					// the due date column is still computed from them.
					realDevicesTreeList.AppendNode(new object[]
					{
						dev.Name,
						dev.code,
						(dev.DeviceType == null) ? "" : dev.DeviceType.TYPE_NAME,
						(dev.Post_Address == null) ? "" : dev.Post_Address.FullStringAddress,
						dev.SERIAL_NUM,
						(dev.CHECK_DATE != null && dev.CHECK_DATE.Value.Year < 2000) ? null : dev.CHECK_DATE,
						dev.CHECK_PERIOD,
						dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value)
					}, halfYearNode, dev);
				}
				else if (dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value) - now > TimeSpan.FromDays(90.0))
				{
					realDevicesTreeList.AppendNode(new object[]
					{
						dev.Name,
						dev.code,
						(dev.DeviceType == null) ? "" : dev.DeviceType.TYPE_NAME,
						(dev.Post_Address == null) ? "" : dev.Post_Address.FullStringAddress,
						dev.SERIAL_NUM,
						(dev.CHECK_DATE != null && dev.CHECK_DATE.Value.Year < 2000) ? null : dev.CHECK_DATE,
						dev.CHECK_PERIOD,
						dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value)
					}, quarterNode, dev);
				}
				else if (dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value) - now > TimeSpan.FromDays(30.0))
				{
					realDevicesTreeList.AppendNode(new object[]
					{
						dev.Name,
						dev.code,
						(dev.DeviceType == null) ? "" : dev.DeviceType.TYPE_NAME,
						(dev.Post_Address == null) ? "" : dev.Post_Address.FullStringAddress,
						dev.SERIAL_NUM,
						(dev.CHECK_DATE != null && dev.CHECK_DATE.Value.Year < 2000) ? null : dev.CHECK_DATE,
						dev.CHECK_PERIOD,
						dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value)
					}, monthNode, dev);
				}
				else if (dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value) > now && dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value) - now <= TimeSpan.FromDays(30.0))
				{
					// Reached only when the due date is at most 30 days away. The extra
					// due-after-today test sends devices due today or earlier to the expired
					// branch.
					realDevicesTreeList.AppendNode(new object[]
					{
						dev.Name,
						dev.code,
						(dev.DeviceType == null) ? "" : dev.DeviceType.TYPE_NAME,
						(dev.Post_Address == null) ? "" : dev.Post_Address.FullStringAddress,
						dev.SERIAL_NUM,
						(dev.CHECK_DATE != null && dev.CHECK_DATE.Value.Year < 2000) ? null : dev.CHECK_DATE,
						dev.CHECK_PERIOD,
						dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value)
					}, lessMonthNode, dev);
				}
				else
				{
					// Every device whose due date is today or earlier lands here.
					realDevicesTreeList.AppendNode(new object[]
					{
						dev.Name,
						dev.code,
						(dev.DeviceType == null) ? "" : dev.DeviceType.TYPE_NAME,
						(dev.Post_Address == null) ? "" : dev.Post_Address.FullStringAddress,
						dev.SERIAL_NUM,
						(dev.CHECK_DATE != null && dev.CHECK_DATE.Value.Year < 2000) ? null : dev.CHECK_DATE,
						dev.CHECK_PERIOD,
						dev.CHECK_DATE.Value.AddMonths((int)dev.CHECK_PERIOD.Value)
					}, expiredNode, dev);
				}
			}
			root.Expanded = true;
			// Only the root, the expired group and the under-a-month group open expanded; the
			// other groups stay collapsed.
			expiredNode.Expanded = (lessMonthNode.Expanded = true);
		}

		private void mFilterAddress_HiddenEditor(object sender, ItemClickEventArgs e)
		{
		}

		private void barSubItem17_ItemPress(object sender, ItemClickEventArgs e)
		{
		}

		private void mFilterAddress_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void dgvParameters_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Runs only for the coefficient column, and only on data rows whose Tag carries the
			// adapter parameter.
			if (dgvParameters.Columns[e.ColumnIndex] == colKoef && e.RowIndex >= 0 && dgvParameters.Rows[e.RowIndex].Tag != null)
			{
				adapter_parameters par = dgvParameters.Rows[e.RowIndex].Tag as adapter_parameters;
				float tmp;
				// Validation lets an empty cell through, and a value that does not parse is not
				// saved. The invariant culture means the decimal separator is '.',
				// the same as in validation.
				if (!float.TryParse(dgvParameters.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out tmp))
				{
					return;
				}

				// The change is saved on every accepted edit, not when the user leaves the row.
				par.MUL_KOEFF = tmp;
				dbContext.SubmitChanges();
				// tabParameters.Tag must hold the tree node whose children list the current
				// parameters. Each child's Tag is an acc_ref_parameter, and children with a null
				// Tag are skipped.
				TreeListNode currentNode = tabParameters.Tag as TreeListNode;
				foreach (TreeListNode node in currentNode.Nodes)
				{
					if (((acc_ref_parameter)node.Tag)?.adapter_parameters == par)
					{
						// Example: a coefficient of 1.23456 shows as the parameter type name
						// followed by " mul_k:1.235".
						node.SetValue(colTreeType.AbsoluteIndex, ((Main3.ParameterType)par.PARAM_TYPE).ToString() + " mul_k:" + Math.Round(par.MUL_KOEFF, 3));
					}
				}
			}
		}

		private void dgvParameters_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Empty text passes in every column, so a cell can be cleared; CellValueChanged then
			// declines to save the empty value.
			if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
			{
				return;
			}
			if (dgvParameters.Columns[e.ColumnIndex] == colKoef)
			{
				float tmp;
				if (!float.TryParse(e.FormattedValue.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out tmp))
				{
					// Cancelling keeps the user in the cell until the text parses with '.' as the
					// decimal separator.
					e.Cancel = true;
				}
			}
		}

		private void repositoryItemTextEdit1_EditValueChanged(object sender, EventArgs e)
		{
			// Tag holds the group being renamed; when there is none, nothing is saved.
			acc_groups obj = repositoryItemTextEdit1.Tag as acc_groups;
			if (obj != null)
			{
				dbContext.SubmitChanges();
			}
		}

		private void repositoryItemTextEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			acc_groups obj = repositoryItemTextEdit1.Tag as acc_groups;
			if (obj != null)
			{
				// The name is assigned while the value is still changing, so when EditValueChanged
				// fires, SubmitChanges writes the new name.
				obj.Name = (e.NewValue as string);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is released only on an explicit dispose, not when called from a
			// finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
