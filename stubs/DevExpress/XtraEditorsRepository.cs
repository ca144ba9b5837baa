// Stand-in for DevExpress WinForms XtraEditors.Repository and XtraEditors.Controls: editor settings, buttons, event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Glyph, Combo, Delete, Clear, OK, Close, Plus, Minus, Search, DropDown, Down, Up, Left, Right, Redo, Undo, SpinUp, SpinDown }
    public enum BorderStyles { Default, NoBorder, Flat, HotFlat, UltraFlat, Simple, Office2003, Style3D }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum SearchMode { AutoFilter, AutoComplete, OnlyInPopup, AutoSearch }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// The isLeft, imageLocation, shortcut, appearance, superTip and enableImageTransparency
        /// arguments are dropped in this stub, while DevExpress stores each of them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
        { Kind = kind; Caption = caption ?? ""; Width = width; Enabled = enabled; Visible = visible; Image = image; ToolTip = toolTip; Tag = tag; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); for (int i = 0; i < Count; i++) this[i].Index = i; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        /// <summary>
        /// The formatType, formatString and alignment arguments are dropped in this stub, while
        /// DevExpress's LookUpColumnInfo keeps them as its FormatType, FormatString and Alignment
        /// settings.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        { FieldName = fieldName; Caption = caption; Width = width; Visible = visible; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public object EditValue { get; internal set; }
        public string DisplayText { get; set; }
    }
    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public class QueryResultValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    // Settings and events shared by an editor and by the cells of grid and tree columns that use it.
    [DesignerCategory("Code")]
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public BaseEdit OwnerEdit { get; internal set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Click;
        internal void RaiseEditValueChanged(object s, EventArgs e) => EditValueChanged?.Invoke(s, e);
        internal void RaiseEditValueChanging(object s, ChangingEventArgs e) => EditValueChanging?.Invoke(s, e);
        internal void RaiseClick(object s) => Click?.Invoke(s, EventArgs.Empty);
        public virtual string GetDisplayText(object editValue)
        {
            var text = editValue == null || editValue is DBNull ? NullText : FormatText(editValue);
            if (CustomDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(editValue, text);
            CustomDisplayText(OwnerEdit ?? (object)this, e);
            return e.DisplayText ?? "";
        }
        internal virtual string FormatText(object value) => DisplayFormat.FormatString != "" ? DisplayFormat.GetDisplayText(value) : DataHelper.DisplayText(value);
        // The in-place editor for a cell of a grid or tree that uses this item.
        public virtual BaseEdit CreateEditor()
        {
            var e = CreateEditorInstance();
            e.Properties.Assign(this);
            e.ShowValue();
            return e;
        }
        internal virtual BaseEdit CreateEditorInstance() => new TextEdit();
        internal RepositoryItem source;
        /// <summary>
        /// Only ReadOnly, NullText, the forwarded events and what each override adds reach the new
        /// editor here; DevExpress's Assign copies every setting of the item, its appearances and
        /// DisplayFormat among them.
        /// </summary>
        internal virtual void Assign(RepositoryItem item)
        {
            source = item; ReadOnly = item.ReadOnly; NullText = item.NullText;
            EditValueChanged += (s, e) => item.RaiseEditValueChanged(s, e);
            EditValueChanging += (s, e) => item.RaiseEditValueChanging(s, e);
            CustomDisplayText += (s, e) => e.DisplayText = item.GetDisplayText(e.Value);
        }
        public void BeginInit() { }
        public void EndInit() => OwnerEdit?.ShowValue();
        /// <summary>
        /// BeginUpdate does nothing in this stub and EndUpdate only shows the owner's value again;
        /// in DevExpress, BeginUpdate holds back change notifications until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => OwnerEdit?.ShowValue();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public bool UseSystemPasswordChar { get; set; }
        public char PasswordChar { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        internal override BaseEdit CreateEditorInstance() => new TextEdit();
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t) { UseSystemPasswordChar = t.UseSystemPasswordChar; PasswordChar = t.PasswordChar; TextEditStyle = t.TextEditStyle; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; } = true;
        internal override BaseEdit CreateEditorInstance() => new MemoEdit();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object s, ButtonPressedEventArgs e) => ButtonClick?.Invoke(s, e);
        internal override BaseEdit CreateEditorInstance() => new ButtonEdit();
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemButtonEdit b)) return;
            Buttons.Clear(); foreach (var x in b.Buttons) Buttons.Add(x);
            ButtonClick += (s, e) => b.RaiseButtonClick(s, e);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons[0].Kind = ButtonPredefines.Combo; }
        public Size PopupFormSize { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler QueryCloseUp;
        public event EventHandler Popup;
        internal void RaiseQueryPopUp(object s, CancelEventArgs e) => QueryPopUp?.Invoke(s, e);
        internal void RaiseQueryCloseUp(object s, CancelEventArgs e) => QueryCloseUp?.Invoke(s, e);
        internal void RaisePopup(object s, EventArgs e) => Popup?.Invoke(s, e);
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemPopupBase p)) return;
            QueryPopUp += (s, e) => p.RaiseQueryPopUp(s, e);
            QueryCloseUp += (s, e) => p.RaiseQueryCloseUp(s, e);
            Popup += (s, e) => p.RaisePopup(s, e);
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        internal void RaiseQueryResultValue(object s, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(s, e);
        public override string GetDisplayText(object editValue)
        {
            var text = base.GetDisplayText(editValue);
            if (QueryDisplayText == null) return text;
            var e = new QueryDisplayTextEventArgs { EditValue = editValue, DisplayText = text };
            QueryDisplayText(OwnerEdit ?? (object)this, e);
            return e.DisplayText;
        }
        internal override BaseEdit CreateEditorInstance() => new PopupContainerEdit();
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemPopupContainerEdit p)) return;
            PopupControl = p.PopupControl;
            QueryResultValue += (s, e) => p.RaiseQueryResultValue(s, e);
        }
    }

    // Rows come from DataSource; ValueMember/DisplayMember are field paths ("This" is the row itself).
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        public object DataSource { get => dataSource; set { dataSource = value; OwnerEdit?.ShowValue(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public DefaultBoolean AllowNullInput { get; set; }
        public int DropDownRows { get; set; } = 7;
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        internal virtual object RowsSource => DataSource;
        internal IList Rows => DataHelper.GetList(RowsSource);
        internal object ValueOf(object row) => string.IsNullOrEmpty(ValueMember) ? row : DataHelper.GetValue(row, ValueMember);
        internal string DisplayOf(object row) => DataHelper.DisplayText(string.IsNullOrEmpty(DisplayMember) ? row : DataHelper.GetValue(row, DisplayMember));
        public object GetRowByKeyValue(object keyValue) => keyValue == null ? null : Rows.Cast<object>().FirstOrDefault(r => Equals(ValueOf(r), keyValue));
        internal override string FormatText(object value)
        {
            var row = GetRowByKeyValue(value);
            return row != null ? DisplayOf(row) : base.FormatText(value);
        }
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemLookUpEditBase l)) return;
            dataSource = l.DataSource; DisplayMember = l.DisplayMember; ValueMember = l.ValueMember; ShowDropDown = l.ShowDropDown;
        }
    }

    /// <summary>
    /// Assign is not overridden here, so Columns, ShowHeader and ShowFooter keep their defaults in
    /// an editor made by CreateEditor; DevExpress copies these settings to it.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        internal override BaseEdit CreateEditorInstance() => new LookUpEdit();
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        XtraGrid.Views.Grid.GridView view;
        public XtraGrid.Views.Grid.GridView View { get => view ?? (view = new XtraGrid.Views.Grid.GridView()); set => view = value; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemGridLookUpEditBase g) view = g.View;
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        internal override BaseEdit CreateEditorInstance() => new GridLookUpEdit();
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        internal override BaseEdit CreateEditorInstance() => new SearchLookUpEdit();
    }

    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        XtraTreeList.TreeList tree;
        public XtraTreeList.TreeList TreeList { get => tree ?? (tree = new XtraTreeList.TreeList()); set => tree = value; }
        internal override object RowsSource => DataSource ?? tree?.DataSource;
        internal override BaseEdit CreateEditorInstance() => new TreeListLookUpEdit();
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTreeListLookUpEdit t) tree = t.TreeList;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        internal override BaseEdit CreateEditorInstance() => new ComboBoxEdit();
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox c) foreach (var i in c.Items) Items.Add(i);
        }
    }

    /// <summary>
    /// Assign is not overridden here, so DataSource, DisplayMember and ValueMember are not copied
    /// to an editor made by CreateEditor; DevExpress's Assign copies them.
    /// </summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        internal override BaseEdit CreateEditorInstance() => new CheckedComboBoxEdit();
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = FormatType.DateTime; }
        /// <summary>
        /// Returns the item itself, so any time settings land on the date item; in DevExpress this
        /// property is a separate editor item for the calendar's time part.
        /// </summary>
        public RepositoryItemDateEdit CalendarTimeProperties => this;
        internal override BaseEdit CreateEditorInstance() => new DateEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public bool IsFloatValue { get; set; } = true;
        public decimal Increment { get; set; } = 1;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        internal override BaseEdit CreateEditorInstance() => new SpinEdit();
        internal override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemSpinEdit s) { IsFloatValue = s.IsFloatValue; Increment = s.Increment; MinValue = s.MinValue; MaxValue = s.MaxValue; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value; OwnerEdit?.ShowValue(); } }
        internal override BaseEdit CreateEditorInstance() => new CheckEdit();
    }

    /// <summary>
    /// Assign is not overridden here, so Items is not copied and an editor made by CreateEditor has
    /// no radio buttons; DevExpress copies the items.
    /// </summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        internal override BaseEdit CreateEditorInstance() => new RadioGroup();
    }

    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public XtraRichEdit.DocumentFormat DocumentFormat { get; set; }
        public bool ShowCaretInReadOnly { get; set; } = true;
        public int MaxHeight { get; set; }
        public RichTextEditOptionsBehavior OptionsBehavior { get; } = new RichTextEditOptionsBehavior();
        /// <summary>
        /// DocumentFormat plays no part here: the display text is the value's text with each span
        /// between angle brackets removed, so RTF control words stay in it; DevExpress reads the
        /// value in the item's DocumentFormat.
        /// </summary>
        internal override string FormatText(object value) => System.Text.RegularExpressions.Regex.Replace(DataHelper.DisplayText(value), "<[^>]*>", "");
    }

    public class RichTextEditOptionsBehavior { public XtraRichEdit.DocumentCapability ShowPopupMenu { get; set; } }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml }
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
}

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; }
    }
    public class SerializableAppearanceObject : AppearanceObject
    {
        public Image Image { get; set; }
    }
}
