/*
 * Shows customers as a tree, where the grid links rows by CustomerID and GroupID, and lets the
 * user add, edit, delete and move them by dragging. Every change goes through the shared context
 * _db and is saved with SubmitChanges. Add and delete then reload the whole customers list into
 * the tree and refocus a node by its CustomerID. Dragging needs two calls in order: BeforeDragNode
 * records which nodes move, and AfterDragNode reads that record to set each one's new parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraTreeList.Nodes;
using PowerExt;
using PowerExt.References.Forms;


namespace ObleDex
{
  public partial class FCustomers : Form
  {
    private dbPowerExtDataContext _db;
    /// <summary>
    /// Filled by BeforeDragNode and read by AfterDragNode. It is empty when a single node outside
    /// the selection is dragged, which sends AfterDragNode down its single-node path.
    /// </summary>
    List<TreeListNode> selection4drag = new List<TreeListNode>();

    public FCustomers(dbPowerExtDataContext db)
    {
      InitializeComponent();
      _db = db;
      try
      {
        // A failed load shows only the message, and the tree stays without data.
        treeCustomers.DataSource = _db.customers.ToList();
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message);
      }
    }

    private void bAdd_Click(object sender, EventArgs e)
    {
      customers customer = treeCustomers.FocusedNode == null ? null : treeCustomers.GetDataRecordByNode(treeCustomers.FocusedNode) as customers;
      customers addedItem = new customers(_db) { FullName = "новый", IsPerson = true };
      // The new customer becomes a sibling of the focused one by taking its parent. With nothing
      // focused, its parent is null and it goes to the root.
      addedItem.parent = customer == null ? null : customer.parent;
      // Saving before the reload makes sure the new record's CustomerID is stored, so
      // FindNodeByKeyID can locate it afterwards.
      _db.SubmitChanges();
      treeCustomers.DataSource = _db.customers.ToList();
      treeCustomers.SetFocusedNode(treeCustomers.FindNodeByKeyID(addedItem.CustomerID));
      treeCustomers.ShowEditor();
    }

    private void bAddInParent_Click(object sender, EventArgs e)
    {
      customers customer = treeCustomers.FocusedNode == null ? null : treeCustomers.GetDataRecordByNode(treeCustomers.FocusedNode) as customers;
      customers addedItem = new customers(_db) { FullName = "новый", IsPerson = true };
      // The focused customer itself becomes the parent, so the new record is added as its child.
      addedItem.parent = customer == null ? null : customer;
      _db.SubmitChanges();
      treeCustomers.DataSource = _db.customers.ToList();
      treeCustomers.SetFocusedNode(treeCustomers.FindNodeByKeyID(addedItem.CustomerID));
      treeCustomers.ShowEditor();
    }

    private void bEdit_Click(object sender, EventArgs e)
    {
      if (treeCustomers.FocusedNode == null)
        return;
      customers customer = treeCustomers.GetDataRecordByNode(treeCustomers.FocusedNode) as customers;
      FCustomer form = new FCustomer(customer);
      form.ShowDialog(this);
      // The dialog edits the record in place. Whatever it changed is saved however the dialog was
      // closed.
      _db.SubmitChanges();
    }

    private void bDel_Click(object sender, EventArgs e)
    {
      if (treeCustomers.FocusedNode == null && treeCustomers.Selection.Count == 0)
        return;
      if (treeCustomers.Selection.Count > 0)
      {
        if (MessageBox.Show("Уверены, что хотите удалить клиентов?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // Keeps the CustomerID to focus after the reload: the record before the first selected
          // node that has one. It stays -1 if no selected node has a previous record.
          int newFirstSelected = -1;
          // Each record is only marked deleted in this loop. A single SubmitChanges afterwards
          // saves all the deletions together.
          foreach (TreeListNode node in treeCustomers.Selection)
          {
            customers customerSel = treeCustomers.GetDataRecordByNode(node) as customers;
            if (newFirstSelected < 0)
            {
              customers customerNext = treeCustomers.GetDataRecordByNode(node.PrevNode) as customers;
              if (customerNext != null)
                newFirstSelected = customerNext.CustomerID;
            }
            customerSel.Delete();
          }
          _db.SubmitChanges();
          treeCustomers.DataSource = _db.customers.ToList();
          treeCustomers.SetFocusedNode(treeCustomers.FindNodeByKeyID(newFirstSelected));
        }
      }
      else
      {
        customers customer = treeCustomers.GetDataRecordByNode(treeCustomers.FocusedNode) as customers;
        // The previous sibling's ID is read before deleting, because the node is gone after the
        // reload.
        customers customerPrev = treeCustomers.GetDataRecordByNode(treeCustomers.FocusedNode.PrevNode) as customers;
        int nextCustomerID = customerPrev == null ? -1 : customerPrev.CustomerID;
        if (MessageBox.Show("Уверены, что хотите удалить клиента?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          customer.Delete();
          _db.SubmitChanges();
          treeCustomers.DataSource = _db.customers.ToList();
          treeCustomers.SetFocusedNode(treeCustomers.FindNodeByKeyID(nextCustomerID));
        }
      }
    }

    private void treeCustomers_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (treeCustomers.FocusedNode == null)
        return;
      customers customer = treeCustomers.GetDataRecordByNode(treeCustomers.FocusedNode) as customers;
      FCustomer form = new FCustomer(customer);
      form.ShowDialog(this);
      _db.SubmitChanges();
    }

    private void treeCustomers_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
    {
      // A dragged node that belongs to the selection moves the whole selection, so a copy of it is
      // kept for AfterDragNode.
      if (treeCustomers.Selection.Contains(e.Node))
      {
        selection4drag.Clear();
        foreach (TreeListNode node in treeCustomers.Selection)
        {
          selection4drag.Add(node);
        }
      }
      else
      {
        selection4drag.Clear();
        customers customerSel = treeCustomers.GetDataRecordByNode(e.Node) as customers;
        // Nodes that have no customers record cannot be dragged.
        if (customerSel == null)
          e.CanDrag = false;
      }
    }

    private void treeCustomers_AfterDragNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
    {
      if (selection4drag.Count > 0)
      {
        // The node already sits at its drop position, so its ParentNode is the target. The record
        // behind that parent becomes the new parent of every moved customer.
        TreeListNode ParentNode4new = e.Node.ParentNode;
        customers parent4new = treeCustomers.GetDataRecordByNode(ParentNode4new) as customers;
        foreach (TreeListNode node in selection4drag)
        {
          customers customerSel = treeCustomers.GetDataRecordByNode(node) as customers;
          if (customerSel == null)
            continue;
          customerSel.parent = parent4new;
        }
      }
      else
      {
        customers customer = treeCustomers.GetDataRecordByNode(e.Node) as customers;
        if (customer == null) return;

        TreeListNode ParentNode = e.Node.ParentNode;
        customers parent = treeCustomers.GetDataRecordByNode(ParentNode) as customers;
        customer.parent = parent;
      }
      _db.SubmitChanges();
      // The data is not reloaded here: the existing list is only redisplayed to show the changed
      // parents.
      treeCustomers.RefreshDataSource();
    }

  }
}
