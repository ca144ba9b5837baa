// Stand-in for DevExpress WinForms XtraEditors: forms, buttons, labels and editors hosting a Windows Forms control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }
    public enum NavigatorButtonsTextLocation { None, Center, End, Begin }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum FormatCondition { None, Equal, NotEqual, Between, Expression }

    public class XtraForm : Form { }

    public class SimpleButton : Button
    {
        object images;
        int imageIndex = -1;
        /// <summary>
        /// Appearance, ButtonStyle and ShowFocusRectangle are kept but change nothing on screen in
        /// this stub, unlike DevExpress, where they set the button's look.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageLocation ImageLocation { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public int ImageToTextIndent { get; set; }
        // Shown as a Windows Forms tooltip when the pointer rests on the button.
        System.Windows.Forms.ToolTip tip;
        public string ToolTip { get => tip?.GetToolTip(this) ?? ""; set => (tip = tip ?? new System.Windows.Forms.ToolTip { ShowAlways = true }).SetToolTip(this, value); }
        protected override void Dispose(bool disposing) { if (disposing) tip?.Dispose(); base.Dispose(disposing); }
        public bool AutoWidthInLayoutControl { get; set; }
        public new object ImageList { get => images; set { images = value; ShowImage(); } }
        public new int ImageIndex { get => imageIndex; set { imageIndex = value; ShowImage(); } }
        // Mono draws no caption on a button under 23 px high; the designers' buttons are often 19-22 px.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Height < 23 && Image == null)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
        void ShowImage()
        {
            if (imageIndex < 0) return;
            if (images is ImageCollection c) Image = c.Images[imageIndex];
            else if (images is System.Windows.Forms.ImageList l && imageIndex < l.Images.Count) Image = l.Images[imageIndex];
        }
    }

    public class LabelControl : Label
    {
        /// <summary>
        /// Appearance and AutoSizeMode are kept but never applied here. DevExpress takes the
        /// label's font and colours from Appearance and sizes the label by AutoSizeMode.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get; set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitGroupPanel : Panel { public new BorderStyles BorderStyle { get; set; } }

    public class SplitContainerControl : Control, ISupportInitialize
    {
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        SplitPanelVisibility visibility;
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(Panel1); split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
        }
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get => split.Orientation == Orientation.Vertical; set => split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        // With Panel2 fixed the position is Panel2's size, counted from the far edge.
        int Far(int v) => FixedPanel == SplitFixedPanel.Panel2 ? (Horizontal ? split.Width : split.Height) - split.SplitterWidth - v : v;
        public int SplitterPosition { get => Far(split.SplitterDistance); set { try { split.SplitterDistance = Math.Max(split.Panel1MinSize, Far(value)); } catch (InvalidOperationException) { } } }
        public SplitFixedPanel FixedPanel { get => (SplitFixedPanel)split.FixedPanel; set => split.FixedPanel = (FixedPanel)value; }
        public bool IsSplitterFixed { get => split.IsSplitterFixed; set => split.IsSplitterFixed = value; }
        public SplitPanelVisibility PanelVisibility
        {
            get => visibility;
            set { visibility = value; split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        // The inner splitter takes the new size at once, also while the form's layout is suspended, so a later SplitterPosition fits.
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); split.Size = ClientSize; }
    }

    // Every editor: EditValue with EditValueChanging (cancellable) and EditValueChanged; the events live on Properties.
    [DesignerCategory("Code")]
    public class BaseEdit : Control, ISupportInitialize
    {
        object editValue;
        internal bool updating;
        protected BaseEdit()
        {
            Properties = CreateProperties();
            Properties.OwnerEdit = this;
            Size = new Size(100, 20);
        }
        internal virtual RepositoryItem CreateProperties() => new RepositoryItem();
        public RepositoryItem Properties { get; }
        public virtual object EditValue { get => editValue; set => SetEditValue(value); }
        public bool IsModified { get; set; }
        internal bool SetEditValue(object value)
        {
            if (Equals(editValue, value)) return true;
            var e = new ChangingEventArgs(editValue, value);
            Properties.RaiseEditValueChanging(this, e);
            if (e.Cancel) { ShowValue(); return false; }
            editValue = e.NewValue;
            IsModified = true;
            ShowValue();
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
            return true;
        }
        internal void SetEditValueQuietly(object value) { editValue = value; ShowValue(); } // an in-place editor's starting value: no change events
        internal void ShowValue() { updating = true; try { UpdateDisplay(); } finally { updating = false; } }
        internal virtual void UpdateDisplay() { }
        public override string Text { get => Properties.GetDisplayText(EditValue); set => EditValue = value; }
        public event EventHandler EditValueChanged { add => Properties.EditValueChanged += value; remove => Properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => Properties.EditValueChanging += value; remove => Properties.EditValueChanging -= value; }
        /// <summary>
        /// For editors, ToolTip is only stored in this stub and never shown, unlike DevExpress,
        /// which shows it when the pointer rests on the editor.
        /// </summary>
        public string ToolTip { get; set; }
        public virtual void SelectAll() { }
        public void BeginInit() { }
        public void EndInit() => ShowValue();
        internal void Host(Control inner) { inner.Dock = DockStyle.Fill; Controls.Add(inner); inner.KeyDown += (s, e) => OnKeyDown(e); }
    }

    public class TextEdit : BaseEdit
    {
        internal Control inner;
        public TextEdit() { inner = CreateInner(); Host(inner); inner.TextChanged += (s, e) => { if (!updating) OnInnerChanged(); }; }
        internal override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        internal virtual Control CreateInner() => new TextBox();
        internal virtual void OnInnerChanged() => SetEditValue(inner.Text);
        internal override void UpdateDisplay()
        {
            inner.Text = Properties.GetDisplayText(EditValue);
            if (inner is TextBox tb)
            {
                tb.ReadOnly = Properties.ReadOnly;
                if (Properties.UseSystemPasswordChar) tb.UseSystemPasswordChar = true;
                if (Properties.PasswordChar != '\0') tb.PasswordChar = Properties.PasswordChar;
            }
        }
        public override void SelectAll() { (inner as TextBox)?.SelectAll(); }
    }

    public class MemoEdit : TextEdit
    {
        internal override Control CreateInner() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Both };
        internal override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };
        public ButtonEdit() { Controls.Add(buttons); }
        internal override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public void PerformClick(EditorButton button) => OnButtonClick(button);
        internal virtual void OnButtonClick(EditorButton button) => Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        internal override void UpdateDisplay()
        {
            base.UpdateDisplay();
            inner.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            if (buttons.Tag == (object)Properties.Buttons.Count) return;
            buttons.Tag = Properties.Buttons.Count;
            buttons.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (b.Kind == ButtonPredefines.Combo && (inner is ComboBox || inner is DateTimePicker)) continue;
                // Predefined kinds show as text characters here instead of the drawn glyphs of
                // DevExpress. Every kind other than Combo, Delete and Clear that has no caption
                // falls back to an ellipsis.
                var c = new Button { Text = b.Caption != "" ? b.Caption : b.Kind == ButtonPredefines.Combo ? "▾" : b.Kind == ButtonPredefines.Delete || b.Kind == ButtonPredefines.Clear ? "×" : "…", Image = b.Image, Visible = b.Visible, AutoSize = true, Height = 20, Margin = Padding.Empty, Tag = b };
                c.Click += (s, e) => OnButtonClick((EditorButton)((Button)s).Tag);
                buttons.Controls.Add(c);
            }
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        internal override RepositoryItem CreateProperties() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public bool IsPopupOpen { get; internal set; }
        public virtual void ShowPopup()
        {
            var c = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, c);
            if (c.Cancel) return;
            IsPopupOpen = true;
            Properties.RaisePopup(this, EventArgs.Empty);
        }
        public virtual void ClosePopup()
        {
            if (!IsPopupOpen) return;
            IsPopupOpen = false;
            // The QueryCloseUp arguments are never checked, so setting Cancel still leaves the
            // popup closed here, whereas DevExpress keeps it open.
            Properties.RaiseQueryCloseUp(this, new CancelEventArgs());
        }
        internal override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            if (button.Kind == ButtonPredefines.Combo) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
        }
    }

    // Look-up editors show the rows of Properties.DataSource in a drop-down list; EditValue is the ValueMember of the chosen row.
    public class LookUpEditBase : PopupBaseEdit
    {
        internal ComboBox Combo => (ComboBox)inner;
        internal override Control CreateInner()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            // The list's arrow is the editor's combo button; the list shows the data source's rows as they are when it opens.
            c.DropDown += (s, e) => { if (!IsPopupOpen) { var b = Properties.Buttons.FirstOrDefault(x => x.Kind == ButtonPredefines.Combo); if (b != null) OnButtonClick(b); else ShowPopup(); } ShowValue(); };
            // A look-up that never drops down opens no list of its own: the arrow only runs the button's job.
            c.DropDown += (s, e) => { if (LookUp.ShowDropDown == ShowDropDown.Never) c.BeginInvoke(new Action(() => c.DroppedDown = false)); };
            c.DropDownClosed += (s, e) => ClosePopup();
            c.SelectedIndexChanged += (s, e) => { if (!updating && c.SelectedIndex >= 0) SetEditValue(LookUp.ValueOf(LookUp.Rows[c.SelectedIndex])); };
            c.KeyDown += (s, e) => { if (e.KeyData == (Keys.Control | Keys.Delete)) SetEditValue(null); }; // Ctrl+Del clears the value
            return c;
        }
        internal RepositoryItemLookUpEditBase LookUp => (RepositoryItemLookUpEditBase)base.Properties;
        internal override void OnInnerChanged() { }
        internal override void UpdateDisplay()
        {
            base.UpdateDisplay();
            var rows = LookUp.Rows;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            int sel = -1;
            for (int i = 0; i < rows.Count; i++)
            {
                Combo.Items.Add(LookUp.DisplayOf(rows[i]));
                if (sel < 0 && Equals(LookUp.ValueOf(rows[i]), EditValue)) sel = i;
            }
            Combo.SelectedIndex = sel;
            Combo.EndUpdate();
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        internal override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>
    /// The grid look-ups and the tree-list look-up show the same flat drop-down list as LookUpEdit
    /// here, unlike DevExpress, which shows a grid, a grid with a search box, or a tree in the
    /// popup.
    /// </summary>
    public class GridLookUpEditBase : LookUpEditBase { }

    public class GridLookUpEdit : GridLookUpEditBase
    {
        internal override RepositoryItem CreateProperties() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        internal override RepositoryItem CreateProperties() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
    }

    public class TreeListLookUpEdit : LookUpEditBase
    {
        internal override RepositoryItem CreateProperties() => new RepositoryItemTreeListLookUpEdit();
        public new RepositoryItemTreeListLookUpEdit Properties => (RepositoryItemTreeListLookUpEdit)base.Properties;
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        internal override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        internal override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        internal override void UpdateDisplay()
        {
            var c = (ComboBox)inner;
            c.Items.Clear();
            foreach (var i in Properties.Items) c.Items.Add(i);
            base.UpdateDisplay();
        }
    }

    /// <summary>
    /// Only the properties exist here: the editor shows a text box and buttons with no list of
    /// check boxes, unlike DevExpress, which drops down the checkable items.
    /// </summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateProperties() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
    }

    // The drop-down of a PopupContainerEdit: ShowPopup shows it below the editor, ClosePopup asks QueryResultValue for the new EditValue.
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl() { Visible = false; } // shown only inside its editor's popup
        public PopupContainerEdit OwnerEdit { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        ToolStripDropDown drop;
        internal override RepositoryItem CreateProperties() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        public override void ShowPopup()
        {
            var pc = Properties.PopupControl;
            if (pc == null) return;
            pc.OwnerEdit = this;
            base.ShowPopup();
            if (!IsPopupOpen) return;
            drop = new ToolStripDropDown { AutoClose = true };
            pc.Visible = true;
            var host = new ToolStripControlHost(pc) { AutoSize = false, Size = pc.Size };
            GC.SuppressFinalize(host); // Mono's host disposes its control when finalized; the popup control stays the form's
            drop.Items.Add(host);
            drop.Closed += (s, e) => ClosePopup();
            if (IsHandleCreated) drop.Show(this, 0, Height);
        }
        public override void ClosePopup()
        {
            if (!IsPopupOpen) return;
            var q = new QueryResultValueEventArgs { Value = EditValue };
            Properties.RaiseQueryResultValue(this, q);
            SetEditValue(q.Value); // while the popup is open: a change handler that opens it finds it open
            base.ClosePopup();
            var d = drop; drop = null; d?.Close();
            ShowValue();
        }
    }

    /// <summary>
    /// The date shows in a DateTimePicker whose check box stands for a null value, not in the
    /// calendar popup of DevExpress. A value outside the picker's MinDate to MaxDate range shows as
    /// unchecked.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        DateTimePicker Picker => (DateTimePicker)inner;
        internal override Control CreateInner()
        {
            var p = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short };
            p.ValueChanged += (s, e) => { if (!updating) SetEditValue(p.Checked ? (object)p.Value.Date : null); };
            p.HandleCreated += (s, e) => ShowValue(); // Mono checks the box when the handle is made
            return p;
        }
        internal override void OnInnerChanged() { }
        internal override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        internal override void UpdateDisplay()
        {
            if (EditValue is DateTime d && d >= Picker.MinDate && d <= Picker.MaxDate) { Picker.Value = d; Picker.Checked = true; }
            else Picker.Checked = false;
        }
    }

    public class SpinEdit : TextEdit
    {
        NumericUpDown Spin => (NumericUpDown)inner;
        internal override Control CreateInner()
        {
            var n = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
            n.ValueChanged += (s, e) => { if (!updating) SetEditValue(n.Value); };
            return n;
        }
        internal override void OnInnerChanged() { }
        internal override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value { get => EditValue == null ? 0 : Convert.ToDecimal(EditValue); set => EditValue = value; }
        internal override void UpdateDisplay()
        {
            Spin.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            Spin.Increment = Properties.Increment;
            Spin.Minimum = Properties.MinValue < Properties.MaxValue ? Properties.MinValue : decimal.MinValue;
            Spin.Maximum = Properties.MinValue < Properties.MaxValue ? Properties.MaxValue : decimal.MaxValue;
            var v = EditValue == null ? 0 : Convert.ToDecimal(EditValue);
            Spin.Value = Math.Min(Spin.Maximum, Math.Max(Spin.Minimum, v));
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox();
        public CheckEdit()
        {
            Host(box);
            base.EditValue = false;
            box.CheckedChanged += (s, e) => { if (!updating) SetEditValue(box.Checked); };
            Properties.EditValueChanged += (s, e) => CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
        internal override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public bool Checked { get => EditValue is bool b && b; set => EditValue = value; }
        public CheckState CheckState { get => EditValue == null ? CheckState.Indeterminate : Checked ? CheckState.Checked : CheckState.Unchecked; set => EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked); }
        public event EventHandler CheckedChanged;
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        internal override void UpdateDisplay() { box.Text = Properties.Caption; box.Checked = Checked; box.Enabled = !Properties.ReadOnly; }
    }

    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };
        public RadioGroup() { Host(panel); }
        internal override RepositoryItem CreateProperties() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set { if (value >= 0 && value < Properties.Items.Count) EditValue = Properties.Items[value].Value; else EditValue = null; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler SelectedIndexChanged;
        internal override void UpdateDisplay()
        {
            panel.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int idx = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true, Checked = i == SelectedIndex };
                rb.CheckedChanged += (s, e) => { if (!updating && rb.Checked) SelectedIndex = idx; };
                panel.Controls.Add(rb);
            }
        }
    }

    public class FormatConditionRuleBase { }
    public class FormatConditionRuleAppearanceBase : FormatConditionRuleBase
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class FormatConditionRuleExpression : FormatConditionRuleAppearanceBase
    {
        public string Expression { get; set; }
    }
    public class FormatConditionRuleValue : FormatConditionRuleAppearanceBase
    {
        public FormatCondition Condition { get; set; }
        public string Expression { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        /// <summary>
        /// The mask is only held here, and no editor reads EditMask, so typed text is not
        /// restricted. DevExpress enforces the mask as the user types.
        /// </summary>
        public string EditMask { get; set; } = "";
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public Rectangle Bounds { get; set; }
    }
    public class TextEditViewInfo : BaseEditViewInfo
    {
        /// <summary>
        /// The mask box rectangle is the whole Bounds here, whereas in DevExpress it is the inner
        /// text area, without borders and editor buttons.
        /// </summary>
        public Rectangle MaskBoxRect => Bounds;
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// This is a plain ErrorProvider with no SetError overload taking an ErrorType, so the warning
    /// and information icons of the DevExpress DXErrorProvider are not available.
    /// </summary>
    public class DXErrorProvider : ErrorProvider { }
}
