/*
 * Lets the user check addresses in a tree of acc_PostAdress records and then syncs the given
 * customer's acc_Point rows to those checks. When the tree loads, RestoreSelection checks and
 * reveals the nodes of the customer's existing points. On save, UpdateSelection takes the topmost
 * checked nodes, deletes the customer's points whose address is no longer selected, and then
 * creates or claims points for the selected addresses. Both collections use the passed context as
 * their session, so reads, edits and commits all go through it. The other handlers filter and
 * expand the tree, highlight the matched filter text, and blank the level cell of nodes whose Id
 * is -100000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using PowerExt;
namespace ObleDex
{
    public partial class SelectAccPointsForCustomerForm : System.Windows.Forms.Form
    {
        dbPowerExtDataContext context;
        customers Customer;

        public SelectAccPointsForCustomerForm(dbPowerExtDataContext dbContext, customers customer)
        {
            InitializeComponent();
            this.context = dbContext;
            this.Customer = customer;
            // Tree records and any new points must share the session that CommitChanges later runs
            // on, so both collections are bound to the caller's context.
            xpCollection1.Session = xpCollection2.Session = context;
        }

        private void treeAddresses_ColumnFilterChanged(object sender, EventArgs e)
        {
            // The filter text comes from the active editor, the auto-filter cell being typed in.
            // It is passed to an operation run over every node, and then the whole tree is
            // expanded so matches at any depth are visible.
            var txt = Convert.ToString((sender as TreeList).ActiveEditor.EditValue);
            var ctr = new TreeAddressFilterNodeOperation(txt);
            treeAddresses.NodesIterator.DoOperation(ctr);
            treeAddresses.ExpandAll();
        }
        private void treeAddresses_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                // Only nodes whose Tag holds a non-empty DrawCellStore list are drawn here. The
                // entry for the current column gives the start index of the match within the cell
                // text.
                var l = e.Node.Tag == null ? null : e.Node.Tag as List<DrawCellStore>;
                if (l == null || l.Count == 0)
                    return;
                var edi = e.EditViewInfo as DevExpress.XtraEditors.ViewInfo.TextEditViewInfo;
                if (edi == null)
                    return;

                int index = -1;
                foreach (DrawCellStore o in l)
                {
                    if (o.Column == e.Column)
                    {
                        index = o.Index;
                        break;
                    }
                }
                if (index == -1)
                    return;

                // The Name column's filter value is highlighted in gold from the stored index.
                // Handled is set only after this drawing, so every early return leaves default
                // painting in place.
                if ((colName.FilterInfo.AutoFilterRowValue) != null)
                {
                    DevExpress.Utils.Paint.XPaint.Graphics.DrawMultiColorString(e.Cache,
                                                                                    edi.MaskBoxRect, e.CellText,
                                                                                    colName.FilterInfo.AutoFilterRowValue.ToString(),
                                                                                    e.Appearance,
                                                                                    e.Appearance.ForeColor,
                                                                                    System.Drawing.Color.Gold, false, index);
                }
                else
                    return;
                e.Handled = true;
            }
            catch (Exception d)
            {
            }
        }
        private void treeAddresses_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // A node with Id -100000 gets an empty level value and no editor in the level column.
            if (e.Node.Id == -100000)
                if (e.Column == treeListColumn3)
                {
                    e.Node[e.Column] = "";
                    e.RepositoryItem = null;
                }
        }
        private void treeAddresses_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Node != null)
                if (e.Node.Id == -100000)
                    if (e.Column == treeListColumn3)
                        e.Value = "";
        }
        private void saveButton_Click(object sender, EventArgs e)
        {
            UpdateSelection();
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {

        }

        private void RestoreSelection()
        {
            // Reload re-reads the customer's points, so checks reflect the stored state rather
            // than cached objects.
            Customer.acc_Points.Reload();
            foreach (var el in Customer.acc_Points)
            {
                var p = el.Id_Adress;
                if (p != null)
                {
                    // Lookup uses the tree's key field Id_PostAdress, so a point whose address is
                    // not in the tree is skipped. Each found node's parent is expanded, and focus
                    // ends on the last one restored.
                    var tln = treeAddresses.FindNodeByKeyID(el.Id_Adress.Id_PostAdress);
                    if (tln != null)
                    {
                        if (tln.ParentNode != null && !tln.ParentNode.Expanded)
                            tln.ParentNode.Expanded = true;

                        tln.Checked = true;
                        treeAddresses.FocusedNode = tln;
                    }
                }
            }
        }
        private void UpdateSelection()
        {
            // Only topmost checked nodes are kept. If a parent and its two children are all
            // checked, only the parent passes, giving one point rather than three.
            var nodes = treeAddresses.GetAllCheckedNodes()
                            .Where(n => n.ParentNode == null || n.ParentNode.Checked == false);
            // The query is lazy, so each of the two calls below re-enumerates the current checks.
            IEnumerable<acc_PostAdress> selAddr = nodes.Select(n =>
                                                    treeAddresses.GetDataRecordByNode(n) as acc_PostAdress);
            DeleteUnselectedPoints(selAddr);
            CreateNewlySelectedPoints(selAddr);
        }
        private void CreateNewlySelectedPoints(IEnumerable<acc_PostAdress> selAddr)
        {
            foreach (var la in selAddr)
            {
                // An existing point for this customer needs nothing. An unowned point (null
                // customer) is claimed instead of adding a second point for the same address. Each
                // change is committed at once.
                var po = la.acc_Points.FirstOrDefault(p => p.Id_cusromer == Customer || p.Id_cusromer == null);
                if (po == null)
                {
                    acc_Point point = new acc_Point(context)
                                                  {
                                                      Id_Adress = la,
                                                      Id_cusromer = Customer,
                                                  };
                    context.CommitChanges();
                }
                else if (po.Id_cusromer == null)
                {
                    po.Id_cusromer = Customer;
                    context.CommitChanges();
                }
            }
        }
        private void DeleteUnselectedPoints(IEnumerable<acc_PostAdress> selAddr)
        {
            // A snapshot is iterated because Delete can alter the customer's points collection
            // during the loop.
            foreach (var la in Customer.acc_Points.ToList())
            {
                if (!selAddr.Contains(la.Id_Adress))
                {
                    // A point with no resources is deleted outright. A point that has resources is
                    // kept, but unowned, resource-free points at the same address are removed.
                    if (!la.acc_AP_Resurss.Any())
                    {
                        la.Delete();
                    }
                    else
                    {
                        foreach (var f in la.Id_Adress.acc_Points
                                          .Where(p => p.Id_cusromer == null && !p.acc_AP_Resurss.Any())
                                          .ToList())
                        {
                            f.Delete();
                        }
                        var types = la.acc_AP_Resurss.Select(r => r.Id_ResursType).ToList();
                        foreach (var r in la.acc_AP_Resurss)
                            {
                            }
                        foreach (var p in la.Id_Adress.acc_Points
                                           .Where(p => p.Id_cusromer == null)
                                           .SelectMany(r => r.acc_AP_Resurss)
                                           .Where(r => types.Contains(r.Id_ResursType))
                                           .Select(r => r.Id_acc_Point)
                                           .ToList())
                            {

                            }
                    }
                }
            }
            // One commit at the end saves all deletions, before CreateNewlySelectedPoints runs.
            context.CommitChanges();
        }

        private void SelectAccPointsForCustomerForm_Load(object sender, EventArgs e)
        {
            treeAddresses.DataSource = xpCollection1;
        }

        private void treeAddresses_Load(object sender, EventArgs e)
        {
            // Checks are restored on the tree's Load, once its data source has been bound on form
            // load, because FindNodeByKeyID needs the nodes to exist.
            RestoreSelection();
        }
    }
}
