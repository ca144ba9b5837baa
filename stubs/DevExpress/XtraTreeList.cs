// Stand-in for DevExpress WinForms XtraTreeList: a tree of nodes with columns, shown through an owned TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    public enum FilterMode { Default, Standard, Extended, Smart, ParentBranch, EntireBranch, Matches }
    public enum FindMode { Default, Always, FindClick }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum TreeListDragNodesMode { Default, Single, Multiple, Standard, Advanced }

    // Rows of the tree: nodes with values per column, bound (DataSource, KeyFieldName, ParentFieldName) or unbound (AppendNode).
    [DesignerCategory("Code")]
    public partial class TreeList : Control, ISupportInitialize
    {
        internal const int AutoFilterNodeId = -100000;
        /// <summary>
        /// Each node is drawn as one TreeView item whose text joins the texts of its visible
        /// columns, with no column headers or cell grid, unlike DevExpress, which draws real
        /// columns. Bands, FormatRules, StateImageList and the columns' SortOrder and
        /// AppearanceCell are stored but never used, so nodes stay in list order and are not styled
        /// by rules.
        /// </summary>
        readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
        readonly FlowLayoutPanel filterRow = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 24, Visible = false, WrapContents = false };
        object dataSource;
        int nextId, updateCount, unboundLoad;
        bool syncing, initializing;
        TreeListNode focusedNode;
        TreeListColumn focusedColumn;
        bool plainClick; // the user selects a node without Ctrl: it alone is selected
        internal readonly Dictionary<TreeListNode, TreeNode> viewNodes = new Dictionary<TreeListNode, TreeNode>();

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection();
            NodesIterator = new TreeListNodesIterator(this);
            Size = new Size(200, 150);
            Controls.Add(view);
            Controls.Add(filterRow);
            view.BeforeSelect += (s, e) => { if (!syncing && !view.Focused) e.Cancel = true; }; // a click whose focus the window refused selects nothing
            view.AfterSelect += (s, e) => { if (!syncing && e.Node?.Tag is TreeListNode n) { plainClick = (ModifierKeys & Keys.Control) == 0; FocusedNode = n; plainClick = false; } };
            view.BeforeCheck += (s, e) => { if (!syncing && e.Node.Tag is TreeListNode n) e.Cancel = !UserCheck(n, !n.Checked, true); };
            view.AfterCheck += (s, e) => { if (!syncing && e.Node.Tag is TreeListNode n) UserCheck(n, e.Node.Checked, false); };
            view.BeforeExpand += (s, e) => { if (!syncing && e.Node.Tag is TreeListNode n) { BeforeExpand?.Invoke(this, new BeforeExpandEventArgs(n)); if (n.Nodes.Count == 0) e.Node.Nodes.Clear(); } };
            view.AfterExpand += (s, e) => { if (!syncing && e.Node.Tag is TreeListNode n) { n.expanded = true; AfterExpand?.Invoke(this, new NodeEventArgs(n)); } };
            view.AfterCollapse += (s, e) => { if (!syncing && e.Node.Tag is TreeListNode n) { n.expanded = false; AfterCollapse?.Invoke(this, new NodeEventArgs(n)); } };
            view.ItemDrag += (s, e) => StartDrag(((TreeNode)e.Item).Tag as TreeListNode);
            view.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right && e.Node.Tag is TreeListNode n) { FocusedNode = n; ShowNodeMenu(n, e.Location); } else if (e.Node.Tag == focusedNode && e.Node.Bounds.Contains(e.Location) && (ModifierKeys & Keys.Control) == 0) SetSelection(focusedNode, true); }; // a click on the focused node selects it alone
            view.NodeMouseDoubleClick += (s, e) => { if (OptionsBehavior.Editable && !OptionsBehavior.ReadOnly) { FocusedColumn = ColumnAt(e.Node, e.X) ?? FocusedColumn; ShowEditor(); } };
            view.DragEnter += (s, e) => OnDragEnter(e);
            view.DragOver += (s, e) => OnDragOver(e);
            view.DragDrop += (s, e) => OnDragDrop(e);
            view.DragLeave += (s, e) => OnDragLeave(e);
            view.MouseUp += (s, e) => OnMouseUp(Translate(e));
            view.MouseDown += (s, e) => OnMouseDown(Translate(e));
            view.MouseMove += (s, e) => OnMouseMove(Translate(e));
            view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.Click += (s, e) => OnClick(e);
            Validating += (s, e) => PostEditor(); // the window closing posts the open editor
        }

        MouseEventArgs Translate(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListBandCollection Bands { get; } = new TreeListBandCollection();
        public TreeListMultiSelection Selection { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListFormatRuleCollection FormatRules { get; } = new TreeListFormatRuleCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public object StateImageList { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; } = 0;
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public TreeListDragNodesMode DragNodesMode { get; set; }
        public BaseEdit ActiveEditor { get; private set; }
        public TreeListNode EditingNode { get; private set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ReferenceEquals(value, dataSource)) return;
                if (dataSource is IBindingList ob) ob.ListChanged -= OnListChanged;
                dataSource = value;
                if (dataSource is IBindingList nb) nb.ListChanged += OnListChanged;
                if (!initializing) RefreshDataSource();
            }
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { if (updateCount == 0 && !initializing && e.ListChangedType != ListChangedType.ItemChanged) RefreshDataSource(); else if (e.ListChangedType == ListChangedType.ItemChanged) RefreshView(); }

        // ---- building the nodes
        internal TreeListNode CreateNode(TreeListNodes owner, object data)
        {
            return new TreeListNode(nextId++, this) { owner = owner, data = data };
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var owner = parentNode?.Nodes ?? Nodes;
            var n = CreateNode(owner, null);
            n.Tag = tag;
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) n.unbound[Columns[i]] = values[i];
            else if (nodeData != null)
                foreach (TreeListColumn c in Columns) n.unbound[c] = DataHelper.GetValue(nodeData, c.FieldName);
            owner.list.Add(n);
            NodeAdded(n);
            return n;
        }

        void NodeAdded(TreeListNode n)
        {
            if (OptionsNavigation.AutoFocusNewNode && unboundLoad == 0) FocusedNode = n;
            RefreshView();
        }

        public void BeginUnboundLoad() => unboundLoad++;
        public void EndUnboundLoad() { if (unboundLoad > 0) unboundLoad--; RefreshView(); }
        public void BeginUpdate() => updateCount++;
        public void EndUpdate() { if (updateCount > 0) updateCount--; RefreshView(); }
        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; if (dataSource != null) RefreshDataSource(); else RefreshView(); }
        public void ForceInitialize() { if (initializing) EndInit(); }

        public void ClearNodes()
        {
            ChangeFocus(null);
            Nodes.list.Clear();
            Selection.list.Clear();
            RefreshView();
        }

        public void RefreshDataSource()
        {
            if (dataSource == null) { RefreshView(); return; }
            var focusedRow = focusedNode?.data;
            var expandedRows = new HashSet<object>(AllNodes().Where(n => n.expanded && n.data != null).Select(n => n.data));
            Nodes.list.Clear();
            Selection.list.Clear();
            var rows = DataHelper.GetList(dataSource).Cast<object>().Where(r => r != null).ToList();
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && rows.Count > 0) PopulateColumns();
            var hierarchical = rows.Count > 0 && DataHelper.HasField(rows[0], KeyFieldName) && DataHelper.HasField(rows[0], ParentFieldName);
            var byKey = new Dictionary<object, TreeListNode>();
            var made = new List<TreeListNode>();
            foreach (var r in rows)
            {
                var n = CreateNode(null, r);
                n.expanded = expandedRows.Contains(r);
                made.Add(n);
                var key = hierarchical ? DataHelper.GetValue(r, KeyFieldName) : null;
                if (key != null && !byKey.ContainsKey(key)) byKey[key] = n;
            }
            foreach (var n in made)
            {
                TreeListNode parent = null;
                if (hierarchical)
                {
                    var pv = DataHelper.GetValue(n.data, ParentFieldName);
                    if (pv != null && !Equals(pv, RootValue) && !(pv is DBNull)) byKey.TryGetValue(pv, out parent);
                    for (var p = parent; p != null; p = p.ParentNode) if (p == n) { parent = null; break; }
                }
                var owner = parent?.Nodes ?? Nodes;
                n.owner = owner;
                owner.list.Add(n);
            }
            focusedNode = null;
            var refocus = focusedRow == null ? null : AllNodes().FirstOrDefault(n => Equals(n.data, focusedRow));
            ChangeFocus(refocus ?? Nodes.FirstNode);
            ApplyFilter();
            RefreshView();
        }

        public void PopulateColumns()
        {
            var rows = DataHelper.GetList(dataSource);
            if (rows.Count == 0 || rows[0] == null) return;
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(rows[0]))
                if (Columns.ColumnByFieldName(pd.Name) == null && (OptionsBehavior.PopulateServiceColumns || (pd.Name != KeyFieldName && pd.Name != ParentFieldName)))
                    Columns.AddField(pd.Name).Visible = true;
        }

        public IEnumerable<TreeListNode> AllNodes() => Nodes.All();

        public object GetDataRecordByNode(TreeListNode node) => node?.data;
        public TreeListNode FindNodeByKeyID(object keyID) => keyID == null ? null : AllNodes().FirstOrDefault(n => n.data != null && Equals(DataHelper.GetValue(n.data, KeyFieldName), keyID));
        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue) => AllNodes().FirstOrDefault(n => Equals(n.GetValue(fieldName), cellValue));
        public TreeListNode FindNode(Predicate<TreeListNode> match) => AllNodes().FirstOrDefault(n => match(n));
        public List<TreeListNode> GetAllCheckedNodes() => AllNodes().Where(n => n.Checked).ToList();

        public void SetNodeCheckState(TreeListNode node, CheckState state) => node.CheckState = state;

        // The user's click on a check box: BeforeCheckNode may refuse, AfterCheckNode follows.
        bool UserCheck(TreeListNode node, bool check, bool before)
        {
            var state = check ? CheckState.Checked : CheckState.Unchecked;
            if (before)
            {
                var a = new CheckNodeEventArgs(node, state);
                BeforeCheckNode?.Invoke(this, a);
                if (!a.CanCheck) return false;
                pendingCheck = a.State;
                return true;
            }
            node.checkState = pendingCheck ?? state;
            pendingCheck = null;
            // Recursive checking here only copies the node's state down to its descendants.
            // DevExpress also sets each ancestor to Checked, Unchecked or Indeterminate from the
            // states of its children.
            if (OptionsBehavior.AllowRecursiveNodeChecking) foreach (var c in node.Nodes.All()) c.checkState = node.checkState;
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
            RefreshView();
            return true;
        }
        CheckState? pendingCheck;

        public void DeleteNode(TreeListNode node)
        {
            if (node?.owner == null) return;
            node.owner.Remove(node);
        }

        internal void NodeRemoved(TreeListNode node)
        {
            var removed = node.All().ToList();
            removed.Insert(0, node);
            foreach (var n in removed) Selection.list.Remove(n);
            if (removed.Contains(focusedNode))
            {
                focusedNode = null;
                var kept = Selection.list.ToList();
                ChangeFocus(Nodes.FirstNode);
                Selection.list.InsertRange(0, kept.Except(Selection.list)); // the rest of a multiple selection stays selected
            }
            if (node.data != null && dataSource != null)
            {
                var list = DataHelper.GetList(dataSource);
                if (!list.IsReadOnly && !list.IsFixedSize && list.Contains(node.data)) { updateCount++; try { list.Remove(node.data); } finally { updateCount--; } }
            }
            RefreshView();
        }

        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode) => MoveNode(sourceNode, destinationNode, false);
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode, bool modifySource)
        {
            if (sourceNode == null) return false;
            for (var p = destinationNode; p != null; p = p.ParentNode) if (p == sourceNode) return false;
            sourceNode.owner.list.Remove(sourceNode);
            var owner = destinationNode?.Nodes ?? Nodes;
            sourceNode.owner = owner;
            owner.list.Add(sourceNode);
            if (modifySource && sourceNode.data != null && !string.IsNullOrEmpty(ParentFieldName))
                DataHelper.SetValue(sourceNode.data, ParentFieldName, destinationNode?.data == null ? RootValue : DataHelper.GetValue(destinationNode.data, KeyFieldName));
            RefreshView();
            return true;
        }

        public void SetNodeIndex(TreeListNode node, int index)
        {
            var list = node.owner.list;
            list.Remove(node);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), node);
            RefreshView();
        }

        public void ExpandAll() { foreach (var n in AllNodes()) n.expanded = n.HasChildren; RefreshView(); }
        public void ExpandToLevel(int level) { foreach (var n in AllNodes()) n.expanded = n.Level <= level && n.HasChildren; RefreshView(); }

        // ---- focus and selection
        public TreeListNode FocusedNode { get => focusedNode; set => ChangeFocus(value); }
        public void SetFocusedNode(TreeListNode node) => ChangeFocus(node);
        public TreeListColumn FocusedColumn { get => focusedColumn ?? Columns.VisibleColumns.FirstOrDefault(); set => focusedColumn = value; }

        void ChangeFocus(TreeListNode node)
        {
            if (node == focusedNode) return;
            var before = new BeforeFocusNodeEventArgs(focusedNode, node);
            BeforeFocusNode?.Invoke(this, before);
            PostEditor(); CloseEditor();
            var old = focusedNode;
            focusedNode = node;
            SetSelection(node, !OptionsSelection.MultiSelect || plainClick || !Selection.Contains(node) && (ModifierKeys & Keys.Control) == 0); // Ctrl+click adds to a multiple selection
            for (var p = node?.ParentNode; p != null; p = p.ParentNode) p.expanded = true;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            if (node != null) AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            if (node != null && viewNodes.TryGetValue(node, out var tn) && tn.TreeView == view) { var was = syncing; syncing = true; try { view.SelectedNode = tn; } finally { syncing = was; } }
        }

        void SetSelection(TreeListNode node, bool alone)
        {
            var selected = Selection.list.ToList();
            if (alone) Selection.list.Clear();
            Selection.Add(node);
            foreach (var n in selected.Union(Selection.list)) if (viewNodes.TryGetValue(n, out var v)) UpdateViewNode(v, n);
        }

        // ---- values
        // A column whose FieldName names a field of the row reads that field, whatever its UnboundType.
        static bool IsUnbound(TreeListNode node, TreeListColumn column) => node.data == null || column.UnboundType != Data.UnboundColumnType.Bound && !DataHelper.HasField(node.data, column.FieldName);

        internal object GetNodeValue(TreeListNode node, TreeListColumn column)
        {
            if (column == null) return null;
            if (IsUnbound(node, column))
            {
                node.unbound.TryGetValue(column, out var v);
                if (node.data != null && !string.IsNullOrEmpty(column.UnboundExpression)) v = UnboundExpression.Eval(column.UnboundExpression, node.data);
                return v;
            }
            return DataHelper.GetValue(node.data, column.FieldName);
        }

        internal void SetNodeValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (column == null) return;
            var old = GetNodeValue(node, column);
            if (IsUnbound(node, column)) node.unbound[column] = value;
            else DataHelper.SetValue(node.data, column.FieldName, value);
            if (!Equals(old, value)) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column, node, value));
            RefreshNode(node);
        }

        public string GetNodeDisplayText(TreeListNode node, TreeListColumn column)
        {
            var value = GetNodeValue(node, column);
            if (GetNodeDisplayValue != null)
            {
                var a = new GetNodeDisplayValueEventArgs(column, node, value);
                GetNodeDisplayValue(this, a);
                value = a.Value;
            }
            var edit = CellEdit(node, column);
            return edit != null ? edit.GetDisplayText(value) : DataHelper.DisplayText(value);
        }

        internal RepositoryItem CellEdit(TreeListNode node, TreeListColumn column)
        {
            var edit = column.ColumnEdit;
            if (CustomNodeCellEdit != null)
            {
                var a = new GetCustomNodeCellEditEventArgs(column, node, edit);
                CustomNodeCellEdit(this, a);
                edit = a.RepositoryItem;
            }
            return edit;
        }

        // ---- in-place editing: ShowEditor opens the cell editor of FocusedNode/FocusedColumn, PostEditor writes its value.
        public void ShowEditor()
        {
            var node = focusedNode; var column = FocusedColumn;
            if (node == null || column == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            CloseEditor();
            var c = new CancelEventArgs();
            ShowingEditor?.Invoke(this, c);
            if (c.Cancel) return;
            var item = CellEdit(node, column);
            if (CustomNodeCellEditForEditing != null) { var a = new GetCustomNodeCellEditEventArgs(column, node, item); CustomNodeCellEditForEditing(this, a); item = a.RepositoryItem ?? item; }
            item = item ?? new RepositoryItemTextEdit();
            var editor = item.CreateEditor();
            editor.SetEditValueQuietly(GetNodeValue(node, column));
            ActiveEditor = editor; EditingNode = node;
            var tn = viewNodes.TryGetValue(node, out var t) ? t : null;
            // The editor is placed over the node's whole row from its left edge, not over the
            // focused cell's bounds as in DevExpress.
            if (tn != null && view.IsHandleCreated) { editor.Bounds = new Rectangle(tn.Bounds.X + view.Left, tn.Bounds.Y + view.Top, Math.Max(120, Width - tn.Bounds.X - 4), Math.Max(20, tn.Bounds.Height + 4)); }
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { PostEditor(); CloseEditor(); } else if (e.KeyCode == Keys.Escape) CloseEditor(); };
            editor.Leave += (s, e) => { if (ActiveEditor == editor) { PostEditor(); CloseEditor(); } };
            Controls.Add(editor); editor.BringToFront();
            (editor.Controls.Count > 0 ? editor.Controls[0] : editor).Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// CellValueChanging fires once here, when the value is posted, while DevExpress raises it
        /// as the editor's value changes. ValidateNodeEventArgs has no Valid flag here and nothing
        /// reads ErrorText, so a ValidateNode handler cannot reject the node as it can in
        /// DevExpress.
        /// </summary>
        public bool PostEditor()
        {
            var editor = ActiveEditor; var node = EditingNode; var column = FocusedColumn;
            if (editor == null || node == null) return true;
            var value = editor.EditValue;
            if (Equals(value, GetNodeValue(node, column))) return true;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(column, node, value));
            SetNodeValue(node, column, value);
            ValidateNode?.Invoke(this, new ValidateNodeEventArgs(node));
            return true;
        }

        public void CloseEditor()
        {
            var editor = ActiveEditor;
            if (editor == null) return;
            ActiveEditor = null; EditingNode = null;
            Controls.Remove(editor);
        }

        // ---- filtering: the auto-filter row (one box per column) sets FilterInfo and raises ColumnFilterChanged while its editor is active.
        internal void SetAutoFilter(TreeListColumn column, string text)
        {
            var editor = new TextEdit { EditValue = text };
            ActiveEditor = editor;
            EditingNode = null;
            focusedColumn = column;
            try
            {
                column.filterInfo = new TreeListColumnFilterInfo(string.IsNullOrEmpty(text) ? null : text);
                ApplyFilter();
                ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            }
            finally { if (ActiveEditor == editor) ActiveEditor = null; }
            RefreshView();
        }

        internal void FilterInfoChanged() { ApplyFilter(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); RefreshView(); }

        public void ClearColumnsFilter()
        {
            foreach (TreeListColumn c in Columns) c.filterInfo = new TreeListColumnFilterInfo(null);
            foreach (TextBox tb in filterRow.Controls) { tb.Tag = "sync"; tb.Text = ""; tb.Tag = null; }
            foreach (var n in AllNodes()) n.visible = true;
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            RefreshView();
        }

        void ApplyFilter()
        {
            if (!OptionsBehavior.EnableFiltering) return;
            var filters = Columns.Cast<TreeListColumn>().Where(c => c.FilterInfo.AutoFilterRowValue != null).ToList();
            if (filters.Count == 0 && FilterNode == null) return;
            bool extended = OptionsFilter.FilterMode == FilterMode.Extended || OptionsFilter.FilterMode == FilterMode.Smart || OptionsFilter.FilterMode == FilterMode.Default;
            Func<TreeListNode, bool> visit = null;
            visit = n =>
            {
                bool childVisible = false;
                foreach (var c in n.Nodes.list) childVisible |= visit(c);
                var a = new FilterNodeEventArgs(n);
                FilterNode?.Invoke(this, a);
                if (a.Handled) return n.visible || childVisible;
                // Matching here is always a case-insensitive substring test on display text,
                // whatever the column's AutoFilterCondition says, while DevExpress applies that
                // condition. EntireBranch also does not keep a match's descendants visible here,
                // as it does in DevExpress.
                bool match = filters.All(c => GetNodeDisplayText(n, c).IndexOf(c.FilterInfo.AutoFilterRowValue.ToString(), StringComparison.CurrentCultureIgnoreCase) >= 0);
                n.visible = match || (extended && childVisible);
                return n.visible;
            };
            foreach (var n in Nodes.list) visit(n);
        }

        // ---- drag and drop
        void StartDrag(TreeListNode node)
        {
            if (node == null || !OptionsBehavior.DragNodes && DragNodesMode == TreeListDragNodesMode.Default) return;
            var a = new BeforeDragNodeEventArgs(node);
            BeforeDragNode?.Invoke(this, a);
            if (!a.CanDrag) return;
            var data = new DataObject();
            data.SetData(typeof(TreeListNode), node);
            DoDragDrop(data, DragDropEffects.Move | DragDropEffects.Copy);
        }

        public DXDragEventArgs GetDXDragEventArgs(DragEventArgs e)
        {
            var node = e.Data?.GetData(typeof(TreeListNode)) as TreeListNode;
            var hit = CalcHitInfo(PointToClient(new Point(e.X, e.Y)));
            return new DXDragEventArgs(node, hit.Node);
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var tn = view.GetNodeAt(pt.X - view.Left, pt.Y - view.Top);
            var node = tn?.Tag as TreeListNode;
            // For any node hit, the column given here is FocusedColumn rather than the column
            // under the point as in DevExpress. Points outside nodes, such as headers or expand
            // buttons, are not told apart and give a null Node.
            return new TreeListHitInfo(node, node == null ? null : FocusedColumn) { MousePoint = pt };
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var a = GetDXDragEventArgs(e);
            if (e.Effect != DragDropEffects.None && a.Node != null && a.Node.TreeList == this)
            {
                // A dropped node always becomes the last child of the node under the pointer, or a
                // root when no node is under it, and its parent field is written. DevExpress can
                // also insert it before or after the target.
                MoveNode(a.Node, a.TargetNode, true);
                AfterDragNode?.Invoke(this, new NodeEventArgs(a.Node));
            }
            DragObjectDrop?.Invoke(this, new DragObjectDropEventArgs());
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            if (e.Effect == DragDropEffects.None && e.Data?.GetDataPresent(typeof(TreeListNode)) == true && AllowDrop) e.Effect = DragDropEffects.Move;
            base.OnDragOver(e);
        }

        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; view.AllowDrop = value; } }

        // ---- context menu
        void ShowNodeMenu(TreeListNode node, Point location)
        {
            var menu = new TreeListNodeMenu(this) { Node = node };
            var a = new PopupMenuShowingEventArgs(menu, new Point(location.X + view.Left, location.Y + view.Top));
            PopupMenuShowing?.Invoke(this, a);
            if (menu.Items.Count > 0) menu.ToContextMenu().Show(this, a.Point);
        }

        // ---- the view
        public void RefreshNode(TreeListNode node) { if (node != null && viewNodes.TryGetValue(node, out var tn)) { var was = syncing; syncing = true; try { UpdateViewNode(tn, node); } finally { syncing = was; } } }
        public override void Refresh() { if (IsHandleCreated) RebuildView(); base.Refresh(); }

        // The view is rebuilt once after a batch of changes (on the next message), never before the handle exists.
        bool refreshPending;
        internal void RefreshView()
        {
            if (updateCount > 0 || unboundLoad > 0 || initializing || refreshPending || !IsHandleCreated) return;
            refreshPending = true;
            BeginInvoke(new Action(() => { refreshPending = false; RebuildView(); }));
        }

        void RebuildView()
        {
            if (updateCount > 0 || unboundLoad > 0 || initializing || syncing) return;
            syncing = true;
            try
            {
                view.BeginUpdate();
                view.CheckBoxes = OptionsView.ShowCheckBoxes;
                SyncFilterRow();
                viewNodes.Clear();
                view.Nodes.Clear();
                AddViewNodes(view.Nodes, Nodes);
                if (focusedNode != null && viewNodes.TryGetValue(focusedNode, out var f)) view.SelectedNode = f;
                view.EndUpdate();
            }
            finally { syncing = false; }
        }

        void AddViewNodes(TreeNodeCollection target, TreeListNodes nodes)
        {
            foreach (var n in nodes.list)
            {
                if (!n.visible) continue;
                var tn = new TreeNode { Tag = n };
                UpdateViewNode(tn, n);
                viewNodes[n] = tn;
                target.Add(tn);
                AddViewNodes(tn.Nodes, n.Nodes);
                if (n.Nodes.Count == 0 && n.HasChildren) tn.Nodes.Add(new TreeNode()); // the expander of children BeforeExpand loads
                if (n.expanded) tn.Expand();
            }
        }

        // A node's text joins its columns' texts: the column whose text is under x is the clicked cell.
        TreeListColumn ColumnAt(TreeNode tn, int x)
        {
            var left = tn.Bounds.X;
            foreach (var c in Columns.VisibleColumns.ToList())
                if (x < (left += TextRenderer.MeasureText(GetNodeDisplayText((TreeListNode)tn.Tag, c) + "  |  ", view.Font).Width)) return c;
            return null;
        }

        void UpdateViewNode(TreeNode tn, TreeListNode n)
        {
            var cols = Columns.VisibleColumns.ToList();
            tn.Text = cols.Count == 0 ? "" : string.Join("  |  ", cols.Select(c => GetNodeDisplayText(n, c)));
            // The TreeView check box shows only checked or unchecked, so an Indeterminate node
            // appears unchecked, unlike the third-state glyph DevExpress draws.
            tn.Checked = n.Checked;
            tn.BackColor = Selection.Count > 1 && Selection.Contains(n) ? SystemColors.GradientInactiveCaption : Color.Empty; // the nodes of a multiple selection
            if (NodeCellStyle != null && cols.Count > 0)
            {
                var a = new GetCustomNodeCellStyleEventArgs(n, new AppearanceObject());
                NodeCellStyle(this, a);
                if (!a.Appearance.ForeColor.IsEmpty) tn.ForeColor = a.Appearance.ForeColor;
                if (!a.Appearance.BackColor.IsEmpty) tn.BackColor = a.Appearance.BackColor;
            }
        }

        void SyncFilterRow()
        {
            filterRow.Visible = OptionsView.ShowAutoFilterRow;
            if (!OptionsView.ShowAutoFilterRow) return;
            var cols = Columns.VisibleColumns.Where(c => c.OptionsFilter.AllowAutoFilter).ToList();
            if (filterRow.Controls.Count == cols.Count && cols.Select((c, i) => filterRow.Controls[i].Name == "autoFilter_" + c.Name).All(b => b)) return;
            filterRow.Controls.Clear();
            foreach (var c in cols)
            {
                var col = c;
                var tb = new TextBox { Name = "autoFilter_" + c.Name, Width = Math.Max(60, c.Width), Text = c.FilterInfo.AutoFilterRowValue?.ToString() ?? "" };
                tb.TextChanged += (s, e) => { if (tb.Tag == null) SetAutoFilter(col, tb.Text); };
                filterRow.Controls.Add(tb);
            }
        }

        // ---- events
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterFocusNode;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEditForEditing;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        /// <summary>
        /// This event is never raised here, while DevExpress raises it for each cell it draws.
        /// </summary>
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event EventHandler ColumnFilterChanged;
        public event FilterNodeEventHandler FilterNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event BeforeExpandEventHandler BeforeExpand;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event NodeEventHandler AfterDragNode;
        /// <summary>
        /// This event is never raised here, while DevExpress raises it during a node drag.
        /// </summary>
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event DragObjectDropEventHandler DragObjectDrop;
        public event ValidateNodeEventHandler ValidateNode;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EventHandler Load;
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); RebuildView(); Load?.Invoke(this, EventArgs.Empty); }
    }

    // Evaluates the unbound-column expressions the forms set: [Field], 'text', x Is Null, Iif(c, a, b).
    internal static class UnboundExpression
    {
        /// <summary>
        /// Only [Field], quoted text, Is Null and Iif are parsed here, and any other form throws
        /// FormatException. DevExpress evaluates its full criteria language, with operators and
        /// functions.
        /// </summary>
        public static object Eval(string s, object row) { int i = 0; return Expr(s, ref i, row); }
        static object Expr(string s, ref int i, object row)
        {
            Skip(s, ref i);
            object v;
            if (s[i] == '[') { int e = s.IndexOf(']', i); v = DataHelper.GetValue(row, s.Substring(i + 1, e - i - 1)); i = e + 1; }
            else if (s[i] == '\'') { int e = s.IndexOf('\'', i + 1); v = s.Substring(i + 1, e - i - 1); i = e + 1; }
            else if (string.Compare(s, i, "Iif(", 0, 4, true) == 0)
            {
                i += 4; var c = Expr(s, ref i, row); i++; var a = Expr(s, ref i, row); i++; var b = Expr(s, ref i, row); i++;
                v = c is bool t && t ? a : b;
            }
            else throw new FormatException("Unsupported unbound expression: " + s);
            Skip(s, ref i);
            if (string.Compare(s, i, "Is Null", 0, 7, true) == 0) { i += 7; v = v == null; Skip(s, ref i); }
            return v;
        }
        static void Skip(string s, ref int i) { while (i < s.Length && s[i] == ' ') i++; }
    }

    public static class TreeListDragExtensions
    {
        public static DXDragEventArgs GetDXDragEventArgs(this DragEventArgs e, TreeList treeList) => treeList.GetDXDragEventArgs(e);
    }

    public class DXDragEventArgs : EventArgs
    {
        public DXDragEventArgs(TreeListNode node, TreeListNode targetNode) { Node = node; TargetNode = targetNode; }
        public TreeListNode Node { get; }
        public TreeListNode TargetNode { get; }
    }

    public class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node, TreeListColumn column) { Node = node; Column = column; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public Point MousePoint { get; internal set; }
    }

    public class TreeListNodesIterator
    {
        readonly TreeList tree;
        internal TreeListNodesIterator(TreeList tree) { this.tree = tree; }
        public void DoOperation(TreeListOperation operation) => DoLocalOperation(operation, tree.Nodes);
        public void Do(Action<TreeListNode> execute) { foreach (var n in tree.AllNodes().ToList()) execute(n); }
        public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes)
        {
            foreach (var n in nodes.list.ToList())
            {
                operation.Execute(n);
                DoLocalOperation(operation, n.Nodes);
            }
            tree.RefreshView();
        }
    }

    // ---- options
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool EnableFiltering { get; set; }
        public bool DragNodes { get; set; }
        public bool ImmediateEditor { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool SmartMouseHover { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; }
    }
    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public DefaultBoolean ShowBandsMode { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AllowBandColumnsMultiRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }
    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
        public bool AllowFilterEditor { get; set; } = true;
    }
    public class TreeListOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool ShowFindButton { get; set; } = true;
        public FindMode FindMode { get; set; }
    }
    public class TreeListOptionsLayout
    {
        public bool AddNewColumns { get; set; } = true;
    }
    public class TreeListOptionsNavigation
    {
        public bool AutoFocusNewNode { get; set; }
        public bool UseBandsAdvVertNavigation { get; set; }
        public bool MoveOnEdit { get; set; } = true;
    }
    public class TreeListOptionsCustomization
    {
        public bool AllowBandMoving { get; set; } = true;
    }

    // ---- event arguments
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>
    /// This stub has no CanFocus flag, so a BeforeFocusNode handler cannot refuse the focus change
    /// as it can in DevExpress.
    /// </summary>
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    /// <summary>
    /// This stub has no CanExpand flag, so a BeforeExpand handler cannot stop a node from expanding
    /// as it can in DevExpress.
    /// </summary>
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
    }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState state) : base(node) { State = state; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public class BeforeDragNodeEventArgs : NodeEventArgs
    {
        public BeforeDragNodeEventArgs(TreeListNode node) : base(node) { }
        public bool CanDrag { get; set; } = true;
    }
    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);

    public class DragObjectDropEventArgs : EventArgs { }
    public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);

    public class CalcNodeDragImageIndexEventArgs : NodeEventArgs
    {
        public CalcNodeDragImageIndexEventArgs(TreeListNode node, int imageIndex) : base(node) { ImageIndex = imageIndex; }
        public int ImageIndex { get; set; }
    }
    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ValidateNodeEventArgs : NodeEventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) : base(node) { }
        public string ErrorText { get; set; }
    }
    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);

    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node) { }
        public bool Handled { get; set; }
    }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item) : base(node) { Column = column; RepositoryItem = item; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, AppearanceObject appearance) : base(node) { Appearance = appearance; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetNodeDisplayValueEventArgs : NodeEventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; set; }
    }
    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, TreeListNode node, TreeListColumn column, string text, Rectangle bounds) : base(node)
        { Cache = cache; Column = column; CellText = text; EditViewInfo = new DevExpress.XtraEditors.ViewInfo.TextEditViewInfo { Bounds = bounds }; }
        public GraphicsCache Cache { get; }
        public TreeListColumn Column { get; }
        public string CellText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo EditViewInfo { get; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    /// <summary>
    /// This stub has no Allow flag, so a handler can only keep the menu from showing by leaving it
    /// with no items, unlike DevExpress.
    /// </summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu, Point point) { Menu = menu; Point = point; }
        public TreeListMenu Menu { get; }
        public Point Point { get; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class TreeListCustomColumnDataEventArgs : EventArgs { }

    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> list = new List<TreeListNode>();
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public bool Contains(TreeListNode node) => list.Contains(node);
        public void Add(TreeListNode node) { if (node != null && !list.Contains(node)) list.Add(node); }
        public void Remove(TreeListNode node) => list.Remove(node);
        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal TreeListNodes owner;
        internal object data;
        internal bool expanded, visible = true;
        internal CheckState checkState;
        internal readonly Dictionary<TreeListColumn, object> unbound = new Dictionary<TreeListColumn, object>();
        internal TreeListNode(int id, TreeList tree) { Id = id; Nodes = new TreeListNodes(tree, this); }

        public int Id { get; }
        public TreeListNodes Nodes { get; }
        public TreeList TreeList => Nodes.TreeList;
        public TreeListNode ParentNode => owner?.ParentNode;
        public object Tag { get; set; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        bool hasChildren;
        public bool HasChildren { get => hasChildren || Nodes.Count > 0; set { hasChildren = value; TreeList?.RefreshNode(this); } }
        public int StateImageIndex { get; set; } = -1;
        public bool Focused { get => TreeList?.FocusedNode == this; set { if (value && TreeList != null) TreeList.FocusedNode = this; } }
        public bool Expanded { get => expanded; set { if (expanded == value) return; expanded = value; TreeList?.RefreshView(); } }
        public void ExpandAll() { expanded = HasChildren; foreach (var n in Nodes.All()) n.expanded = n.HasChildren; TreeList?.RefreshView(); }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; TreeList?.RefreshView(); } }
        public bool Checked { get => checkState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState { get => checkState; set { if (checkState == value) return; checkState = value; TreeList?.RefreshNode(this); } }
        public TreeListNode FirstNode => Nodes.FirstNode;
        public TreeListNode LastNode => Nodes.LastNode;
        public TreeListNode PrevNode { get { if (owner == null) return null; int i = owner.IndexOf(this); return i > 0 ? owner[i - 1] : null; } }

        TreeListColumn Column(object columnOrField)
        {
            var tree = TreeList;
            switch (columnOrField)
            {
                case TreeListColumn c: return c;
                case string s: return tree?.Columns.ColumnByFieldName(s) ?? tree?.Columns.ColumnByName(s);
                case int i: return tree != null && i >= 0 && i < tree.Columns.Count ? tree.Columns[i] : null;
                default: return null;
            }
        }
        public object GetValue(object columnID)
        {
            var c = Column(columnID);
            if (c != null) return TreeList.GetNodeValue(this, c);
            return columnID is string f ? DataHelper.GetValue(data, f) : null;
        }
        public void SetValue(object columnID, object value)
        {
            var c = Column(columnID);
            if (c != null) TreeList.SetNodeValue(this, c, value);
            else if (columnID is string f) DataHelper.SetValue(data, f, value);
        }
        public string GetDisplayText(object columnID) { var c = Column(columnID); return c == null ? "" : TreeList.GetNodeDisplayText(this, c); }
        public object this[object columnID] { get => GetValue(columnID); set => SetValue(columnID, value); }
        internal IEnumerable<TreeListNode> All() => Nodes.All();
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> list = new List<TreeListNode>();
        internal TreeListNodes(TreeList tree, TreeListNode parent) { TreeList = tree; ParentNode = parent; }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public TreeListNode FirstNode => list.FirstOrDefault();
        public TreeListNode LastNode => list.LastOrDefault();
        public int IndexOf(TreeListNode node) => list.IndexOf(node);
        public void Remove(TreeListNode node) { if (list.Remove(node)) { TreeList?.NodeRemoved(node); node.owner = null; } }
        public void Clear() { foreach (var n in list.ToList()) Remove(n); }
        internal IEnumerable<TreeListNode> All()
        {
            foreach (var n in list)
            {
                yield return n;
                foreach (var c in n.Nodes.All()) yield return c;
            }
        }
        public IEnumerator<TreeListNode> GetEnumerator() => list.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }

    public class TreeListColumn
    {
        bool visible;
        int visibleIndex = -1;
        internal TreeListColumnFilterInfo filterInfo = new TreeListColumnFilterInfo(null);
        public TreeList TreeList { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = TreeList?.Columns.VisibleColumns.Count() ?? 0; if (!value) visibleIndex = -1; TreeList?.RefreshView(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; TreeList?.RefreshView(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public SortOrder SortOrder { get; set; }
        public int RowIndex { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public TreeListColumnFilterInfo FilterInfo { get => filterInfo; set { filterInfo = value ?? new TreeListColumnFilterInfo(null); TreeList?.FilterInfoChanged(); } }
        public override string ToString() => Caption != "" ? Caption : FieldName;
    }

    public class TreeListColumnFilterInfo
    {
        public TreeListColumnFilterInfo(object autoFilterRowValue) { AutoFilterRowValue = autoFilterRowValue; }
        public object AutoFilterRowValue { get; }
    }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
    {
        readonly TreeList tree;
        internal TreeListColumnCollection(TreeList tree) { this.tree = tree; }
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        internal IEnumerable<TreeListColumn> VisibleColumns => this.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
        protected override void InsertItem(int index, TreeListColumn item) { item.TreeList = tree; base.InsertItem(index, item); }
    }

    public class TreeListBand
    {
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public TreeListBandColumnCollection Columns { get; } = new TreeListBandColumnCollection();
        public TreeListOptionsBand OptionsBand { get; } = new TreeListOptionsBand();
    }
    public class TreeListOptionsBand { public bool AllowMove { get; set; } = true; public bool AllowSize { get; set; } = true; public bool ShowCaption { get; set; } = true; }
    public class TreeListBandColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn> { }
    public class TreeListBandCollection : System.Collections.ObjectModel.Collection<TreeListBand>
    {
        public void AddRange(TreeListBand[] bands) { foreach (var b in bands) Add(b); }
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public class TreeListFormatRule
    {
        public string Name { get; set; }
        public TreeListColumn Column { get; set; }
        public bool ApplyToRow { get; set; }
        public DevExpress.XtraEditors.FormatConditionRuleBase Rule { get; set; }
    }
}

namespace DevExpress.XtraTreeList
{
    public class TreeListFormatRuleCollection : System.Collections.ObjectModel.Collection<StyleFormatConditions.TreeListFormatRule> { }
}

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public TreeListMenu(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
    }
    public class TreeListNodeMenu : TreeListMenu
    {
        public TreeListNodeMenu(TreeList treeList) : base(treeList) { }
        public TreeListNode Node { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Data { public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object } }
namespace DevExpress.XtraTreeList.Registrator { public class TreeListRegistrator { } }
