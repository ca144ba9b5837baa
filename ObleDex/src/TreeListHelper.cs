/*
 * Filters DevExpress tree list nodes by search text; each operation runs once per node and sets
 * that node's Visible flag. A matching node is shown together with all its ancestors. A node that
 * does not match stays visible only when one of its ancestors matches, which keeps the subtree
 * under a hit in view. The address filter splits the text into words through TreeListSearchExt and
 * stores match positions on node.Tag. The real-device filter checks the Name and Code columns and
 * always shows acc_groups nodes.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Registrator;
using PowerExt;

namespace ObleDex
{
    #region TreeListExtentions

    /// <summary>
    /// Holds one match position: the column where the search text was found and the zero-based
    /// character index of that text in the cell's string.
    /// </summary>
    public class DrawCellStore
    {
        public int Index { get; set; }
        public TreeListColumn Column { get; set; }
    }

    public class TreeAddressFilterNodeOperation : TreeListOperation
    {
        string pattern;
        public TreeAddressFilterNodeOperation(string _pattern) { pattern = _pattern; }

        public override void Execute(TreeListNode node)
        {

            // Only this call passes needInit true, so each visited node gets a fresh match list in
            // its Tag. Ancestors are then tested with false, which leaves their Tag lists
            // untouched.
            if (NodeContainsPattern(node, pattern, true))
            {
                node.Visible = true;
                // Ancestors are forced visible here rather than in their own pass, so a parent
                // that was hidden earlier is shown again once any descendant matches.
                for (TreeListNode helper = node.ParentNode; helper != null; helper = helper.ParentNode)
                {
                    helper.Visible = true;
                }
            }
            else
            {
                bool res = false;
                for (TreeListNode helper = node.ParentNode; helper != null; helper = helper.ParentNode)
                {
                    res = NodeContainsPattern(helper, pattern, false);
                    if (res) break;
                }
                node.Visible = res;
            }
           
        }

        bool NodeContainsPattern(TreeListNode node, string pattern, bool needInit)
        {

            List<DrawCellStore> list = new List<DrawCellStore>();

            if (needInit) node.Tag = list;

            int index;
            var col1 = node.TreeList.Columns["Name"];
            var col2 = node.TreeList.Columns["FullStringAddress"];
            var obj1 = node.GetValue(col1);
            var obj2 = node.GetValue(col2);
            // The address must contain every filter word, and the index recorded is that of the
            // first word found in Name. If Name holds none of the words, nothing is added and this
            // path gives no match even though the address qualified.
            if (obj1 != null && obj2 != null)
            {
                if (TreeListSearchExt.AddressExtendedSearch(pattern,obj2.ToString()))
                {
                    index = TreeListSearchExt.GetIndexOfFilterPart(pattern, obj1.ToString());
                    if (index != -1)
                        list.Add(new DrawCellStore { Column = col1, Index = index });
                }

            }
            foreach (TreeListColumn col in node.TreeList.Columns)
            {

                // Проверяем только информационные колонки, кроме изображения и подписи
                if (col.Name == "fullNameTreeListColumn")
                {
                    var obj = node.GetValue(col);
                    if (obj != null)
                    {
                        // Here the whole pattern is searched as one string instead of being split
                        // into words.
                        index = node.GetValue(col).ToString().IndexOf(pattern, StringComparison.OrdinalIgnoreCase);
                        if (index != -1)
                            list.Add(new DrawCellStore { Column = col, Index = index });
                    }

                }
            }
            return list.Count != 0;
        }
    }

    public static class TreeListSearchExt
    {
        /// <summary>
        /// Every word separated by spaces or commas must appear somewhere in the address, ignoring
        /// case. For the filter "5 main" and the address "Main St 5", "5" is found at 8 and "main"
        /// at 0, so the result is true. A filter with no words also returns true.
        /// </summary>
        public static bool AddressExtendedSearch(string filter, string addressFull)
        {
            bool found = true;
            string[] res = filter.Split(new string[] { " ", "," }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in res)
            {
                var helper = addressFull.IndexOf(item, StringComparison.OrdinalIgnoreCase);
                if (helper == -1)
                {
                    found = false;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Returns the position of the first filter word, in filter order, that occurs in the text.
        /// It returns -1 if no word occurs or the filter has no words. For the filter "st,12" and
        /// the text "Elm St", "st" is found at 4.
        /// </summary>
        public static int GetIndexOfFilterPart(string filter, string addressPart)
        {
            int helper = -1;
            string[] res = filter.Split(new string[] { " ", "," }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in res)
            {
                helper = addressPart.IndexOf(item, StringComparison.OrdinalIgnoreCase);
                if(helper != -1)
                {
                    return helper;
                }
            }
            return helper;
        }
    }

    #endregion

    #region TreeListRealDeviceExtentions

    public class TreeRealDeviceFilterNodeOperation : TreeListOperation
    {
        string pattern;
        public TreeRealDeviceFilterNodeOperation(string _pattern) { pattern = _pattern; }

        public override void Execute(TreeListNode node)
        {
            // Nodes tagged with a group stay visible whatever the pattern is.
            if (node.Tag is PowerExt.acc_groups)
            {
                node.Visible = true;
            }
            else
            {
                if (NodeContainsPattern(node, pattern))
                {
                    node.Visible = true;
                    for (TreeListNode helper = node.ParentNode; helper != null; helper = helper.ParentNode)
                    {
                        helper.Visible = true;
                    }
                }
                else
                {
                    bool res = false;
                    for (TreeListNode helper = node.ParentNode; helper != null; helper = helper.ParentNode)
                    {
                        res = NodeContainsPattern(helper, pattern);
                        if (res) break;
                    }
                    node.Visible = res;
                }
            }
        }

        /// <summary>
        /// A node matches when Name or Code contains the whole pattern, ignoring case; a null cell
        /// is skipped. An empty pattern matches any non-null cell, because IndexOf with an empty
        /// string returns 0.
        /// </summary>
        bool NodeContainsPattern(TreeListNode node, string pattern)
        {
            int index;
            var col1 = node.TreeList.Columns["Name"];
            var col2 = node.TreeList.Columns["Code"];

            var obj1 = node.GetValue(col1);
            var obj2 = node.GetValue(col2);
            if (obj1 != null)
            {
                index = obj1.ToString().IndexOf(pattern, StringComparison.OrdinalIgnoreCase);
                if (index != -1)
                    return true;
            }
            if (obj2 != null)
            {
                index = obj2.ToString().IndexOf(pattern, StringComparison.OrdinalIgnoreCase);
                if (index != -1)
                    return true;
            }
            return false;
        }

    }
    #endregion
}
