// Stand-in for DevExpress WinForms XtraGrid: GridControl with its views (GridView, LayoutView, CardView) shown through a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    [DesignerCategory("Code")]
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;
        internal readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false, MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, // the view's columns share its width (ColumnAutoWidth)
        };
        object dataSource;
        BaseView mainView;
        bool initializing, clickedFocused;
        int syncing; // > 0 while the stand-in itself moves the grid's rows and current cell
        FlowLayoutPanel navigator;

        public GridControl()
        {
            Size = new Size(300, 200);
            Controls.Add(grid);
            grid.CurrentCellChanged += (s, e) => OnCurrentCellChanged();
            // Cells are edited in the view's own editor (the column's or CustomRowCellEdit's): F2, or a click on the focused cell, opens it.
            grid.CellBeginEdit += (s, e) => { e.Cancel = true; if (syncing == 0) mainView?.ShowEditor(); };
            grid.CellMouseDown += (s, e) => clickedFocused = e.Button == MouseButtons.Left && grid.CurrentCell != null && grid.CurrentCell.RowIndex == e.RowIndex && grid.CurrentCell.ColumnIndex == e.ColumnIndex;
            grid.CellClick += (s, e) => { if (clickedFocused) mainView?.ShowEditor(); };
            grid.Scroll += (s, e) => mainView?.CloseEditor();
            // A modified row is validated when the grid loses the focus (and when its form closes); an invalid row keeps it.
            Validating += (s, e) => { if (mainView is ColumnView cv) { cv.CloseEditor(); e.Cancel = !cv.ValidateModifiedRow(); } };
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnDoubleClick(EventArgs.Empty); };
            // The user's selection (the grid builds and selects its rows by itself when it is made).
            grid.SelectionChanged += (s, e) => { if (syncing == 0 && grid.Focused && mainView is ColumnView cv) cv.SyncSelectionFromGrid(grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)); };
            grid.MouseUp += (s, e) => OnMouseUp(e);
            grid.KeyDown += (s, e) => OnKeyDown(e);
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList ob) ob.ListChanged -= OnListChanged;
                dataSource = value;
                if (dataSource is IBindingList nb) nb.ListChanged += OnListChanged;
                if (!initializing) RefreshDataSource();
            }
        }
        void OnListChanged(object s, ListChangedEventArgs e) { if (syncing == 0) mainView?.RefreshData(); }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); } if (!initializing) RefreshDataSource(); }
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public bool UseEmbeddedNavigator { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public event EventHandler Load;

        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; foreach (var v in ViewCollection) v.GridControl = this; RefreshDataSource(); }
        public void ForceInitialize() { if (initializing) EndInit(); }
        public void RefreshDataSource() => mainView?.RefreshData();
        // The grid reads its data when it is first shown; an XPO collection loaded before that (by setting its Session) is read again.
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ShowNavigator(); Load?.Invoke(this, EventArgs.Empty); if (dataSource is DevExpress.Xpo.XPBaseCollection xp) xp.Reload(); else mainView?.RefreshData(); }

        // The embedded navigator: a bar of its visible buttons (those a form uses), run on the main view.
        void ShowNavigator()
        {
            if (!UseEmbeddedNavigator || navigator != null) return;
            navigator = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 26, WrapContents = false };
            var b = EmbeddedNavigator.Buttons;
            // Only the Append, Remove, EndEdit and CancelEdit buttons are ever drawn here,
            // whatever the Visible setting of First, Prev, Next, Last, the page buttons or Edit;
            // DevExpress's navigator shows each of its visible buttons.
            foreach (var (button, text, run) in new (NavigatorButton, string, Action<ColumnView>)[] {
                (b.Append, "+", v => v.AddNewRow()), (b.Remove, "−", v => v.DeleteRow(v.FocusedRowHandle)),
                (b.EndEdit, "✓", v => { v.CloseEditor(); v.UpdateCurrentRow(); }), (b.CancelEdit, "✗", v => v.CancelUpdateCurrentRow()) })
            {
                if (!button.Visible) continue;
                var c = new Button { Text = text, Width = 30, Height = 22, Enabled = button.Enabled, Margin = new Padding(1) };
                c.Click += (s, e) => { if (mainView is ColumnView cv) run(cv); };
                navigator.Controls.Add(c);
            }
            Controls.Add(navigator);
        }

        void OnCurrentCellChanged()
        {
            if (syncing > 0 || grid.CurrentCell == null || !(mainView is ColumnView cv)) return;
            int row = grid.CurrentCell.RowIndex;
            var column = grid.Columns[grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            syncing++;
            try { cv.FocusedRowHandle = row; if (cv.FocusedRowHandle == row) cv.FocusedColumn = column; }
            finally { syncing--; }
            ShowFocus(cv); // an invalid row kept the focus, or the view rebuilt the grid on its focus change
        }

        // The view's in-place editor, over its cell.
        internal void HostEditor(ColumnView view, BaseEdit editor, int rowHandle, GridColumn column)
        {
            var col = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (view != mainView || !IsHandleCreated || col == null || rowHandle >= grid.Rows.Count) return;
            var r = grid.GetCellDisplayRectangle(col.Index, rowHandle, false);
            // The editor is made at least 120 by 22 pixels, so it can cover neighbouring cells;
            // DevExpress fits the in-place editor to the cell's bounds.
            editor.Bounds = new Rectangle(r.X + grid.Left, r.Y + grid.Top, Math.Max(r.Width, 120), Math.Max(r.Height, 22));
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) view.CloseEditor(); else if (e.KeyCode == Keys.Escape) view.HideEditor(); else return; if (view.ActiveEditor == null) grid.Focus(); };
            // Closed once the focus has moved: removed at once, the editor would cut off the grid's own Leave and Validating.
            editor.Leave += (s, e) => BeginInvoke(new Action(() => { if (view.ActiveEditor == editor && !(editor is PopupBaseEdit p && p.IsPopupOpen)) view.CloseEditor(); }));
            syncing++; // Mono rebinds the grid, moving its current cell, when the form's first list control comes
            try { Controls.Add(editor); } finally { syncing--; }
            ShowFocus(view);
            editor.BringToFront();
            (editor.Controls.Count > 0 ? editor.Controls[0] : editor).Focus();
        }
        internal void RemoveEditor(BaseEdit editor) => Controls.Remove(editor);

        // Rebuilds the DataGridView from the main view's visible columns and rows; cells are asked for only once the grid has a handle.
        internal void ShowRows(ColumnView view)
        {
            if (view != mainView || initializing || !IsHandleCreated) return;
            syncing++;
            try
            {
                var cols = view.Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                grid.Columns.Clear();
                foreach (var c in cols)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = c.GetCaption(), Name = c.Name, Tag = c, Width = Math.Max(40, c.Width), FillWeight = Math.Max(40, c.Width), ReadOnly = !view.CanEdit(c) });
                }
                grid.Rows.Clear();
                grid.MultiSelect = view.IsMultiSelect;
                for (int h = 0; h < view.RowCount; h++)
                    grid.Rows.Add(cols.Select(c => (object)view.GetRowCellDisplayText(h, c)).ToArray());
                if (view.FocusedRowHandle >= 0 && view.FocusedRowHandle < grid.Rows.Count && cols.Count > 0)
                    grid.CurrentCell = grid[FocusedIndex(view), view.FocusedRowHandle];
            }
            finally { syncing--; }
            ShowSelection(view);
        }
        internal void ShowSelection(ColumnView view)
        {
            if (view != mainView || !view.IsMultiSelect || !IsHandleCreated) return;
            syncing++;
            grid.ClearSelection();
            foreach (var h in view.selected.Where(h => h < grid.Rows.Count)) grid.Rows[h].Selected = true;
            syncing--;
        }
        int FocusedIndex(ColumnView view) => Math.Max(0, grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == view.FocusedColumn)?.Index ?? 0);

        internal void ShowFocus(ColumnView view)
        {
            if (view != mainView || syncing > 0) return;
            syncing++;
            try
            {
                int h = view.FocusedRowHandle;
                if (h >= 0 && h < grid.Rows.Count && grid.Columns.Count > 0) grid.CurrentCell = grid[FocusedIndex(view), h];
            }
            catch (InvalidOperationException) { }
            finally { syncing--; }
        }
    }

    public class ViewRepositoryCollection : System.Collections.ObjectModel.Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }
    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }
    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles ButtonStyle { get; set; }
        public Padding Margin { get; set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
    }

    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public bool ApplyToRow { get; set; }
        public FormatConditionRuleBase Rule { get; set; }
    }
    public class GridFormatRuleCollection : System.Collections.ObjectModel.Collection<GridFormatRule> { }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }

    public class GridColumn
    {
        bool visible;
        int visibleIndex = -1;
        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string FieldNameSortGroup { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; } = 75;
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = View?.Columns.Cast<GridColumn>().Count(c => c.Visible && c != this) ?? 0; if (!value) visibleIndex = -1; View?.LayoutChanged(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; View?.LayoutChanged(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        internal string GetCaption() => Caption != "" ? Caption : FieldName;
        public override string ToString() => GetCaption();
    }

    public class LayoutViewColumn : GridColumn
    {
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }
    public class OptionsColumnEditForm
    {
        public DefaultBoolean Visible { get; set; }
        public int VisibleIndex { get; set; }
        public bool StartNewRow { get; set; }
        public int ColumnSpan { get; set; } = 1;
    }

    public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = view.CreateColumn(); c.FieldName = fieldName; c.Name = "col" + fieldName; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.LayoutChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
    public class GridColumnSortInfoCollection : System.Collections.ObjectModel.Collection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum GridAnimationType { Default, NeverAnimate, AnimateAllContent, AnimateFocusedItem }

    [DesignerCategory("Code")]
    public abstract class BaseView : Component, ISupportInitialize
    {
        internal GridControl grid;
        public GridControl GridControl { get => grid; set => grid = value; }
        public string Name { get; set; }
        public BaseViewAppearanceCollection Appearance { get; } = new BaseViewAppearanceCollection();
        public abstract int RowCount { get; }
        public abstract int FocusedRowHandle { get; set; }
        public abstract void RefreshData();
        public virtual void LayoutChanged() { }
        public void BeginInit() { }
        public void EndInit() { }
        public virtual bool PostEditor() => true;
        public virtual void CloseEditor() { }
        public virtual void HideEditor() { }
        public virtual void ShowEditor() { }
        public virtual bool UpdateCurrentRow() => PostEditor();
    }

    // Rows come from GridControl.DataSource; a row handle is the row's index.
    public abstract class ColumnView : BaseView
    {
        int focusedRow = GridControl.InvalidRowHandle, editingRow;
        GridColumn focusedColumn, editingColumn;
        bool rowModified; // the focused row's values were changed since it got the focus
        object newRow;    // the row AddNewRow added, until it is validated
        object rejected;  // the value the editor last had refused
        internal readonly List<int> selected = new List<int>();
        readonly Dictionary<object, Dictionary<GridColumn, object>> unbound = new Dictionary<object, Dictionary<GridColumn, object>>();
        List<object> rows = new List<object>();

        protected ColumnView() { Columns = new GridColumnCollection(this); DataController = new DataController(this); }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        /// <summary>
        /// Format rules are stored here but never applied to any cell; DevExpress draws each cell
        /// with the appearance of the rules it matches.
        /// </summary>
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public DataController DataController { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public object Images { get; set; }
        public BaseEdit ActiveEditor { get; private set; }
        public object DataSource => grid?.DataSource;
        internal virtual GridColumn CreateColumn() => new GridColumn();
        internal virtual bool IsMultiSelect => false;
        internal IList SourceList => DataHelper.GetList(DataSource);

        /// <summary>
        /// Only data rows exist in this stub, with no group rows and no filtering, so RowCount
        /// always equals DataRowCount; in DevExpress, RowCount also counts group rows and leaves
        /// out rows that are filtered out.
        /// </summary>
        public override int RowCount => rows.Count;
        public int DataRowCount => rows.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        public object GetFocusedRow() => GetRow(focusedRow);
        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? SourceList.IndexOf(rows[rowHandle]) : -1;
        public int GetRowHandle(int dataSourceIndex) { var l = SourceList; return dataSourceIndex >= 0 && dataSourceIndex < l.Count ? rows.IndexOf(l[dataSourceIndex]) : GridControl.InvalidRowHandle; }

        public override int FocusedRowHandle
        {
            get => focusedRow;
            set
            {
                if (value == focusedRow) return;
                if (!IsValidRowHandle(value) && value != GridControl.InvalidRowHandle && value != GridControl.NewItemRowHandle) return;
                CloseEditor();
                if (ValidateModifiedRow()) SetFocus(value);
            }
        }
        void SetFocus(int value)
        {
            focusedRow = value;
            if (!IsMultiSelect) { selected.Clear(); if (IsValidRowHandle(value)) selected.Add(value); }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(value));
            grid?.ShowFocus(this);
        }
        public GridColumn FocusedColumn
        {
            get => focusedColumn ?? Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
set => focusedColumn = value;
        }

        public override void RefreshData()
        {
            var focusedObj = GetFocusedRow();
            rows = SourceList.Cast<object>().ToList();
            // Each SortInfo entry orders the rows by display text compared as strings, the last
            // entry first so that the stable ordering keeps the first entry as the main key; a
            // display text of "10" thus sorts before "9". DevExpress sorts by the cell values by
            // default, so numbers and dates keep their own order.
            foreach (var s in SortInfo.Reverse())
            {
                var c = s.Column;
                var sorted = s.SortOrder == ColumnSortOrder.Descending ? rows.OrderByDescending(r => GetRowCellDisplayText(r, c)) : rows.OrderBy(r => GetRowCellDisplayText(r, c));
                rows = sorted.ToList();
            }
            selected.RemoveAll(h => !IsValidRowHandle(h));
            int nf = focusedObj != null ? rows.IndexOf(focusedObj) : -1;
            if (nf < 0) { rowModified = false; HideEditor(); } // the focused row is gone
            if (nf < 0 && rows.Count > 0) nf = Math.Min(Math.Max(focusedRow, 0), rows.Count - 1);
            if (nf != focusedRow) { HideEditor(); SetFocus(nf < 0 ? GridControl.InvalidRowHandle : nf); }
            RowCountChanged?.Invoke(this, EventArgs.Empty);
            grid?.ShowRows(this);
        }
        public override void LayoutChanged() => grid?.ShowRows(this);
        public void PopulateColumns()
        {
            var l = SourceList;
            if (l.Count == 0 || l[0] == null) return;
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(l[0])) if (Columns.ColumnByFieldName(pd.Name) == null) Columns.AddVisible(pd.Name);
        }

        // ---- values
        public object GetRowCellValue(int rowHandle, GridColumn column) => IsValidRowHandle(rowHandle) ? GetCellValue(rows[rowHandle], rowHandle, column) : null;
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var c = Columns.ColumnByFieldName(fieldName);
            return c != null ? GetRowCellValue(rowHandle, c) : DataHelper.GetValue(GetRow(rowHandle), fieldName);
        }
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(focusedRow, column);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => IsValidRowHandle(rowHandle) ? GetRowCellDisplayText(rows[rowHandle], column, rowHandle) : "";
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
        string GetRowCellDisplayText(object row, GridColumn column, int rowHandle = -1)
        {
            if (column == null) return "";
            var value = GetCellValue(row, rowHandle, column);
            var edit = CellEdit(rowHandle, column);
            return edit != null ? edit.GetDisplayText(value) : DataHelper.DisplayText(value);
        }

        object GetCellValue(object row, int rowHandle, GridColumn column)
        {
            if (column == null || row == null) return null;
            if (column.UnboundType == UnboundColumnType.Bound) return DataHelper.GetValue(row, column.FieldName);
            object v = null;
            if (unbound.TryGetValue(row, out var d)) d.TryGetValue(column, out v);
            if (CustomUnboundColumnData != null)
            {
                var a = new CustomColumnDataEventArgs(column, SourceList.IndexOf(row), row, v, true);
                CustomUnboundColumnData(this, a);
                v = a.Value;
            }
            return v;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            if (column.UnboundType == UnboundColumnType.Bound)
            {
                var old = DataHelper.GetValue(row, column.FieldName);
                DataHelper.SetValue(row, column.FieldName, value);
                value = DataHelper.GetValue(row, column.FieldName);
                if (Equals(old, value)) { grid?.ShowRows(this); return; }
            }
            else
            {
                if (!unbound.TryGetValue(row, out var d)) unbound[row] = d = new Dictionary<GridColumn, object>();
                d[column] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, SourceList.IndexOf(row), row, value, false));
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            grid?.ShowRows(this);
        }

        internal RepositoryItem CellEdit(int rowHandle, GridColumn column)
        {
            var edit = column.ColumnEdit;
            if (CustomRowCellEdit != null && rowHandle >= 0)
            {
                var a = new CustomRowCellEditEventArgs(rowHandle, column, edit);
                CustomRowCellEdit(this, a);
                edit = a.RepositoryItem;
            }
            return edit;
        }
        internal bool CanEdit(GridColumn c) => OptionsBehavior.Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly;

        // ---- in-place editor of the focused cell
        public override void ShowEditor()
        {
            var column = FocusedColumn;
            if (!IsValidRowHandle(focusedRow) || column == null || !CanEdit(column)) return;
            CloseEditor();
            if (ActiveEditor != null) return; // an invalid value keeps its editor
            var c = new CancelEventArgs();
            ShowingEditor?.Invoke(this, c);
            if (c.Cancel) return;
            // DevExpress raises a separate CustomRowCellEditForEditing event when it picks the
            // editor; here the item comes from CustomRowCellEdit or ColumnEdit. When there is
            // neither, a text editor is used even for bool or date cells, where DevExpress picks a
            // default editor by the field's type.
            var edit = CustomRowCellEditForEditing(focusedRow, column) ?? new RepositoryItemTextEdit();
            var editor = edit.CreateEditor();
            editor.SetEditValueQuietly(GetRowCellValue(focusedRow, column));
            ActiveEditor = editor; editingRow = focusedRow; editingColumn = column; rejected = null;
            grid?.HostEditor(this, editor, focusedRow, column);
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }
        RepositoryItem CustomRowCellEditForEditing(int rowHandle, GridColumn column) => CellEdit(rowHandle, column);
        public void RefreshEditor(bool updateEditorValue) { if (updateEditorValue && ActiveEditor != null) { ActiveEditor.EditValue = GetRowCellValue(editingRow, editingColumn); ActiveEditor.IsModified = false; } }
        // Only a value the user changed in the editor is written back to its cell.
        public override bool PostEditor()
        {
            var editor = ActiveEditor;
            if (editor == null || !editor.IsModified) return true;
            var v = new BaseContainerValidateEditorEventArgs(editor.EditValue);
            ValidatingEditor?.Invoke(this, v);
            if (!v.Valid && Equals(rejected, editor.EditValue)) return false; // its ErrorText is shown already
            if (!v.Valid) { rejected = editor.EditValue; if (!string.IsNullOrEmpty(v.ErrorText)) MessageBox.Show(v.ErrorText); return false; }
            editor.IsModified = false;
            // CellValueChanging is raised once here, just before the posted value is written;
            // DevExpress raises it each time the user changes the value in the active editor,
            // before anything is posted.
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(editingRow, editingColumn, v.Value));
            SetRowCellValue(editingRow, editingColumn, v.Value);
            rowModified = true;
            return true;
        }
        public override void CloseEditor() { if (ActiveEditor != null && PostEditor()) HideEditor(); }
        public override void HideEditor() { var editor = ActiveEditor; if (editor == null) return; ActiveEditor = null; grid?.RemoveEditor(editor); HiddenEditor?.Invoke(this, EventArgs.Empty); }
        public override bool UpdateCurrentRow()
        {
            if (!PostEditor()) return false;
            var row = GetFocusedRow();
            if (row == null) return true;
            var a = new ValidateRowEventArgs(row);
            ValidateRow?.Invoke(this, a);
            // An invalid row shows only its ErrorText in a plain message box and keeps the focus;
            // by default, DevExpress asks whether to correct the values, and answering No drops
            // the row's changes.
            if (!a.Valid) { if (a.ErrorText != "") MessageBox.Show(a.ErrorText); return false; }
            rowModified = false; newRow = null;
            return true;
        }
        internal bool ValidateModifiedRow() => ActiveEditor == null && (!rowModified || UpdateCurrentRow()); // an editor left open holds an invalid value
        // Drops the editor's change; a row added and not yet validated is deleted.
        public void CancelUpdateCurrentRow()
        {
            HideEditor();
            rowModified = false;
            if (newRow != null && GetFocusedRow() == newRow) DeleteRow(focusedRow);
            newRow = null;
        }

        // ---- adding and deleting
        public void AddNewRow()
        {
            CloseEditor();
            if (!ValidateModifiedRow()) return;
            var list = SourceList;
            object row = null;
            if (list is IBindingList bl && bl.AllowNew) row = bl.AddNew();
            else
            {
                var t = list.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
                if (t == null || t.GetConstructor(Type.EmptyTypes) == null) return;
                row = Activator.CreateInstance(t);
                list.Add(row);
            }
            RefreshData();
            int h = rows.IndexOf(row);
            FocusedRowHandle = h;
            rowModified = true; newRow = row;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(h));
            grid?.ShowRows(this);
        }

        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            var a = new RowDeletingEventArgs(rowHandle, row);
            RowDeleting?.Invoke(this, a);
            if (a.Cancel) return;
            SourceList.Remove(row);
            RefreshData();
            RowDeleted?.Invoke(this, new RowDeletedEventArgs(rowHandle, row));
        }

        // ---- selection
        public int[] GetSelectedRows() => IsMultiSelect ? selected.OrderBy(h => h).ToArray() : IsValidRowHandle(focusedRow) ? new[] { focusedRow } : new int[0];
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle) && !selected.Contains(rowHandle)) selected.Add(rowHandle); }
        public void ClearSelection() => selected.Clear();
        public void BeginSelection() { }
        public void EndSelection() => grid?.ShowSelection(this);
        internal void SyncSelectionFromGrid(IEnumerable<int> handles) { if (!IsMultiSelect) return; selected.Clear(); selected.AddRange(handles); }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event InitNewRowEventHandler InitNewRow;
        public event ValidateRowEventHandler ValidateRow;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event RowDeletingEventHandler RowDeleting;
        public event RowDeletedEventHandler RowDeleted;
        public event EventHandler RowCountChanged;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
    }

    public class DataController
    {
        readonly ColumnView view;
        internal DataController(ColumnView view) { this.view = view; }
        public int ListSourceRowCount => view.SourceList.Count;
        /// <summary>
        /// The includeFilteredOut, roundDataTime and progress arguments are ignored here, and every
        /// source row is read; in DevExpress they decide whether filtered-out rows count, whether
        /// dates are rounded and how progress is reported.
        /// </summary>
        public object[] GetUniqueColumnValues(string fieldName, int maxCount, bool includeFilteredOut, bool roundDataTime, object progress)
        {
            var values = view.SourceList.Cast<object>().Select(r => DataHelper.GetValue(r, fieldName)).Where(v => v != null).Distinct();
            if (maxCount > 0) values = values.Take(maxCount);
            return values.ToArray();
        }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoFocusNewCard { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowPanCards { get; set; }
        public bool AllowSwitchViewModes { get; set; } = true;
        public bool AllowRuntimeCustomization { get; set; } = true;
        public bool AllowExpandCollapse { get; set; } = true;
        public bool AutoFocusCardOnScrolling { get; set; }
        public ScrollVisibility ScrollVisibility { get; set; }
        public GridEditingMode EditingMode { get; set; }
    }

    public class BaseViewAppearanceCollection : Dictionary<string, AppearanceObject>
    {
        AppearanceObject Get(string n) { if (!TryGetValue(n, out var a)) this[n] = a = new AppearanceObject(); return a; }
        public AppearanceObject CardCaption => Get("CardCaption");
        public AppearanceObject FocusedCardCaption => Get("FocusedCardCaption");
        public AppearanceObject SelectedCardCaption => Get("SelectedCardCaption");
        public AppearanceObject FieldCaption => Get("FieldCaption");
        public AppearanceObject FieldValue => Get("FieldValue");
    }

    // ---- event arguments
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData) { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGetData; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(object row) { Row = row; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridEditingMode { Default, Inplace, EditForm, EditFormInplace, EditFormInplaceHideCurrentRow }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridView : ColumnView
    {
        public GridView() { }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int GroupCount { get; set; }
        internal override bool IsMultiSelect => OptionsSelection.MultiSelect;
    }

    /// <summary>
    /// These settings are stored but nothing in this stub reads them, so no group panel, auto
    /// filter row, indicator or new item row is drawn; DevExpress shows each of these according to
    /// its setting.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public GridAnimationType AnimationType { get; set; }
    }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
    }
    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
    }
    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class EditFormPreparedEventArgs : EventArgs { }
    public class EditFormShowingEventArgs : EventArgs { }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}

namespace DevExpress.XtraGrid.Menu { public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { public class GridHitInfo { public int RowHandle { get; set; } = GridControl.InvalidRowHandle; public GridColumn Column { get; set; } public bool InRow => RowHandle >= 0; } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { public class BaseHitInfo { } }
namespace DevExpress.XtraGrid.Views.Card.ViewInfo { public class CardHitInfo { } }
