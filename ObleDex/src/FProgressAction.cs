/*
 * Runs a queue of device actions on a background thread and logs their nested progress as a tree.
 * AddActionInfo looks each device up in the storage, creates its device object from the CLSID and
 * hooks it to one shared listener. Run shows the form and starts Start on a new thread, which
 * executes the queued actions one after another. Device reports reach listener_DoneOperation; they
 * may arrive off the UI thread, so every UI update checks InvokeRequired. The handler tracks the
 * open log node in curParent, going down on start reports and back up on done reports. The button
 * aborts work or closes the form and raises OnDone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PowerCommon;
using System.Threading;

namespace ObleDex
{
    public partial class FProgressAction : Form
    {
		/// <summary>
		/// Raised only when the button is clicked while no action is running, carrying the node
		/// held in DeviceNode.
		/// </summary>
		public event EventHandler<ActionArgs> OnDone;

		protected void RaiseOnDone(ActionArgs e)
		{
			if (OnDone != null)
			{
				OnDone(this, e);
			}
		}

		/// <summary>
		/// Held only so it can be handed back through OnDone.
		/// </summary>
		public TreeListNode DeviceNode
		{
			get { return _node; }
			set { _node = value; }
		}

		/// <summary>
		/// One queued action. As a struct, its default value has a null devObj, which the listener
		/// handler treats as "nothing running".
		/// </summary>
		struct Info
		{
			public IDeviceObject devObj;
			public int idAction;
			public string setting;
		}

		/// <summary>
		/// Filled by AddActionInfo and read by Start in insertion order.
		/// </summary>
		private List<Info> _actInfo = new List<Info>();
		private TListener listener;
		/// <summary>
		/// Log node that receives the next messages; null means no operation is open. dm_Start
		/// moves it down one level and the done modes move it back up.
		/// </summary>
		private System.Windows.Forms.TreeNode curParent = null;
		private Thread thread = null;
		/// <summary>
		/// Set by Start and cleared when the outermost operation finishes or is aborted; it decides
		/// what the button does.
		/// </summary>
		private bool inAction = false;
		private Info currentActInfo;
		private IPowerDataStorage _stg;
		private TreeListNode _node;
		/// <summary>
		/// A single listener is shared by every queued device object.
		/// </summary>
		public FProgressAction(IPowerDataStorage stg)
        {
            InitializeComponent();
			listener = new TListener();
			listener.DoneOperation +=new TListener.DoneOperaton( listener_DoneOperation);
			_stg = stg;
		}

		private void FProgressAction_Load(object sender, EventArgs e)
		{

		}


	
		/// <summary>
		/// Returns silently if the device id is unknown or the created instance is not an
		/// IDeviceObject. The device is refreshed before its object is built and initialised.
		/// </summary>
		public void AddActionInfo(int idDevice, int idAction, string setting)
		{
			IDevice dev = _stg.Devices.ByID(idDevice);

			if (dev == null) return;
			((IPowerObject)dev).Refresh();
			IDeviceObject devObj = (PowerExt.StorageNetExt.CreateInstance
				(Type.GetTypeFromCLSID(new Guid(dev.CLSID))) as IDeviceObject);
			if (devObj == null) return;
			devObj.Init(dev);
			((IActionDetails)devObj).SetListener(listener);
			_actInfo.Add(new Info { devObj = devObj, idAction = idAction, setting = setting });
		}

		/// <summary>
		/// Wraps Add so it can be marshalled through Invoke as a delegate that returns the new
		/// node.
		/// </summary>
		private System.Windows.Forms.TreeNode AddNode(System.Windows.Forms.TreeNodeCollection nodes, string key, string name, int i1, int i2)
		{
			return nodes.Add(key, name,i1,i2);
		}

		/// <summary>
		/// Updates the progress bar first, clamping a negative ActionProgress to 0. Ignores reports
		/// when no action is current, for example after Start resets currentActInfo.
		/// </summary>
		private void listener_DoneOperation(object sender, DoneOperatonArgs args)
		{
			if (currentActInfo.devObj == null) return;
			if (this.progressBar.InvokeRequired)
				this.progressBar.Invoke(new Func<int,int>((v) => progressBar.Value = v), this.currentActInfo.devObj.ActionProgress >= 0 ? this.currentActInfo.devObj.ActionProgress : 0); // progress
			else
				progressBar.Value = this.currentActInfo.devObj.ActionProgress >= 0 ? this.currentActInfo.devObj.ActionProgress : 0;


			switch(args.Mode)
			{
				// Appends the message under curParent, or at root when there is none, and makes
				// the new node the open one.
				case TDetailedOperationMode.dm_Start:
					if (curParent == null)
					{
						if (!this.treeLog.InvokeRequired)
							curParent = this.treeLog.Nodes.Add("", args.Info, 0, 0);
						else
							curParent = (System.Windows.Forms.TreeNode)this.treeLog.Invoke(new Func<System.Windows.Forms.TreeNodeCollection,string,string,int,int,System.Windows.Forms.TreeNode>(AddNode), new object[] { this.treeLog.Nodes, "", args.Info, 0, 0 });
					}
					else
						if (!this.treeLog.InvokeRequired)
							curParent = curParent.Nodes.Add("", args.Info, 0, 0);
						else
							curParent = (System.Windows.Forms.TreeNode)this.treeLog.Invoke(new Func<System.Windows.Forms.TreeNodeCollection, string, string, int, int, System.Windows.Forms.TreeNode>(AddNode), new object[] { curParent.Nodes, "", args.Info, 0, 0 });

						if (!this.bClose.InvokeRequired)
							bClose.Text = "Прервать";
						else
							bClose.Invoke(new Action<string>((s) => { bClose.Text = s; }), new object[] { "Прервать" });
					
					break;
				// Overwrites the last child of curParent's parent with the new text and alert icon
				// 3. This assumes curParent is nested at least one level.
				case TDetailedOperationMode.dm_Repeat:
					Action repeat = () =>
					{
						curParent.Parent.Nodes[curParent.Parent.Nodes.Count - 1].Text =args.Info;
						curParent.Parent.Nodes[curParent.Parent.Nodes.Count - 1].ImageIndex = 3;
						curParent.Parent.Nodes[curParent.Parent.Nodes.Count - 1].SelectedImageIndex = 3;
						curParent.Parent.Expand();
					};
					if (this.treeLog.InvokeRequired)
						this.treeLog.Invoke(repeat);
					else
						repeat();
					break;
				// Adds a child with icon 2, marks the open node with icon 2, then moves up.
				// Reaching null means the outermost operation has ended.
				case TDetailedOperationMode.dm_DonePartialOK:
					if (!this.treeLog.InvokeRequired)
						curParent.Nodes.Add("", args.Info, 2, 2);
					else
						this.treeLog.Invoke((Func<System.Windows.Forms.TreeNodeCollection, string, string, int, int, System.Windows.Forms.TreeNode>)AddNode, new object[] { curParent.Nodes, "", args.Info, 2, 2 });
					if (this.treeLog.InvokeRequired)
						this.treeLog.Invoke(new Action(() => { curParent.ImageIndex = 2; curParent.SelectedImageIndex = 2; }));
					else
					{
						curParent.ImageIndex = 2;
						curParent.SelectedImageIndex = 2;
					}
					curParent = curParent.Parent;
					if (curParent == null)
					{
						inAction = false;
						if (!this.bClose.InvokeRequired)
							bClose.Text = "Закрыть";
						else
							bClose.Invoke(new Action<string>((s) => { bClose.Text = s; }), new object[] { "Закрыть" });
					}
					break;
				// With no open node, the result goes under the first root node, so one must
				// already exist. Otherwise the text is appended to the open node's caption with
				// icon 1 before moving up.
				case TDetailedOperationMode.dm_DoneOK:
					if (curParent == null)
					{
						if (!this.treeLog.InvokeRequired)
							this.treeLog.Nodes[0].Nodes.Add("", args.Info, 1, 1);
						else
							this.treeLog.Invoke((Func<System.Windows.Forms.TreeNodeCollection, string, string, int, int, System.Windows.Forms.TreeNode>)AddNode, new object[] { this.treeLog.Nodes[0].Nodes, "", args.Info, 1, 1 });
						if (!this.bClose.InvokeRequired)
							bClose.Text = "Закрыть";
						else
							bClose.Invoke(new Action<string>((s) => { bClose.Text = s; }), new object[] { "Закрыть" });
						inAction = false;
					}
					else
					{
						if (this.treeLog.InvokeRequired)
						{
							this.treeLog.Invoke(new Action<string>((s) => { curParent.Text = curParent.Text+" "+s; }), args.Info);
							this.treeLog.Invoke(new Action<int>((s) => { curParent.ImageIndex = s; }), 1);
							this.treeLog.Invoke(new Action<int>((s) => { curParent.SelectedImageIndex = s; }), 1);
						}
						else
						{
							curParent.Text = curParent.Text + " " + args.Info;
							curParent.ImageIndex = 1;
							curParent.SelectedImageIndex = 1;
						}
						curParent = curParent.Parent;
						if(curParent==null)
						{
							inAction = false;
							if (!this.bClose.InvokeRequired)
								bClose.Text = "Закрыть";
							else
								bClose.Invoke(new Action<string>((s) => { bClose.Text = s; }), new object[] { "Закрыть" });
						}
				}
				break;

				// Errors use icon 3. Below root, the error node is expanded and the log moves up;
				// the grandparent is also expanded so the error stays visible.
				case TDetailedOperationMode.dm_DoneError:
					if (curParent == null) // помещаем в корневой узел
					{
						if (!this.treeLog.InvokeRequired)
							this.treeLog.Nodes.Add("", args.Info, 3, 3);
						else
							this.treeLog.Invoke((Func<System.Windows.Forms.TreeNodeCollection, string, string, int, int, System.Windows.Forms.TreeNode>)AddNode, new object[] { this.treeLog.Nodes, "", args.Info, 3, 3 });
					}
					else
					{
						if (!this.treeLog.InvokeRequired)
						{
							curParent.Nodes.Add("", args.Info, 3, 3);
							curParent.ExpandAll();
						}
						else
						{
							this.treeLog.Invoke((Func<System.Windows.Forms.TreeNodeCollection, string, string, int, int, System.Windows.Forms.TreeNode>)AddNode, new object[] { curParent.Nodes, "", args.Info, 3, 3 });
							this.Invoke(new Action(() =>
							{
								curParent.ExpandAll();
							}));
						}
						curParent = curParent.Parent;
					}
					if (curParent == null)
					{
						inAction = false;
						if (!this.bClose.InvokeRequired)
							bClose.Text = "Закрыть";
						else
							bClose.Invoke(new Action<string>((s) => { bClose.Text = s; }), new object[] { "Закрыть" });
					}
					else
					{
						if (curParent.Parent != null)
						{
							if (this.treeLog.InvokeRequired)
								this.treeLog.Invoke(new Action(() => { curParent.Parent.ExpandAll(); }));
							else
								curParent.Parent.ExpandAll();
						}
					}
					break;
			}
			// Keeps the open nested node selected so the view follows progress; root-level nodes
			// are not selected.
			if (curParent != null && curParent.Level > 0)
				if (this.treeLog.InvokeRequired)
					this.Invoke(new Action(() =>
					{
						this.treeLog.SelectedNode = curParent;
					}));
				else
					this.treeLog.SelectedNode = curParent;
		}
		/// <summary>
		/// Функция выполняется в отдельном потоке
		/// Выполняются действия, добавленные через AddActionInfo
		/// </summary>
		private void Start()
		{
			// currentActInfo is set before each call, so listener callbacks read this device's
			// progress.
			foreach (var inf in _actInfo)
			{
				currentActInfo = inf;
				inAction = true;
				
				
				// Once ExecuteAction returns, the listener is detached so later reports from this
				// device no longer reach the form.
				inf.devObj.ExecuteAction(inf.idAction, inf.setting);
				((IActionDetails)(inf.devObj)).SetListener(null);
			}
			// A default Info makes devObj null, so listener_DoneOperation ignores any late
			// reports.
			currentActInfo = new Info();
			inAction = false;
			// Marshalled to the UI thread because Start runs on the worker thread.
			Invoke(new Action<string>((s) => bClose.Text = s), new object[] { "Закрыть" });
		}

		/// <summary>
		/// While an action runs, this stops the device, aborts the worker and relabels the button.
		/// Otherwise it raises OnDone and closes the form with DialogResult.OK.
		/// </summary>
		private void bClose_Click(object sender, EventArgs e)
		{
			if (inAction)
			{
				currentActInfo.devObj.StopAction();
				thread.Abort();
				inAction = false;
				bClose.Text = "Закрыть";
			}
			else
			{
				thread.Abort();
				this.RaiseOnDone(new ActionArgs(_node));
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		/// <summary>
		/// Shows the form without blocking, then starts the worker. Queue actions with
		/// AddActionInfo first, because Start enumerates the list.
		/// </summary>
		public void Run()
		{
			this.Show();
			thread = new System.Threading.Thread(new ThreadStart(Start));
			thread.Start();
			

        }
	}
}
