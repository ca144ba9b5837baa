/*
 * Event arguments that carry a tree-list node, passed to handlers of the progress form's OnDone
 * event.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PowerCommon;

namespace ObleDex
{
	public class ActionArgs : EventArgs
	{
		private TreeListNode _node;
		public TreeListNode DeviceNode
		{
			get { return _node; }
			set { _node = value; }
		}
		public ActionArgs(TreeListNode node)
		{
			this._node = node;
		}
	}
}
