// Stand-in for DevExpress WinForms XtraBars: bar manager, bars and items, shown as a MenuStrip on the form and a ContextMenuStrip for popups.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [DesignerCategory("Code")]
    public class BarManager : Component, ISupportInitialize
    {
        Control form;
        MenuStrip strip;
        public BarManager(IContainer container) { container?.Add(this); }
        public BarCollection Bars { get; } = new BarCollection();
        public BarItems Items { get; } = new BarItems();
        public Bar MainMenu { get; set; }
        public Control Form { get => form; set { form = value; } }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        /// <summary>
        /// Images is kept but never read here, so no item draws from it; DevExpress takes bar item
        /// images from this collection.
        /// </summary>
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() => BuildMenu();

        // Every bar becomes one row of menu items at the top of the form.
        internal void BuildMenu()
        {
            if (form == null) return;
            if (strip == null) { strip = new MenuStrip { Dock = DockStyle.Top }; form.Controls.Add(strip); if (form is Form f && f.MainMenuStrip == null) f.MainMenuStrip = strip; }
            strip.Items.Clear();
            // All bars go into one MenuStrip at the top of the form, whatever their DockStyle or
            // DockRow. DevExpress instead docks each bar as its own toolbar or menu on its side
            // and row.
            foreach (var bar in Bars)
                bar.ItemLinks.AddTo(strip.Items);
        }
    }

    public class BarCollection : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); links.Add(item.Item, item.BeginGroup); }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup); Add(l); return l; }
        // Shows the links as menu items, a separator before each group.
        internal void AddTo(ToolStripItemCollection target) { foreach (var l in this) { if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator()); target.Add(l.Item.CreateToolStripItem()); } }
    }

    public class Bar
    {
        public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
    }

    public class BarOptions
    {
        public bool UseWholeRow { get; set; }
    }

    // An item of a bar or a menu; PerformClick raises ItemClick with the item in the event arguments.
    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        Image glyph;
        internal readonly List<ToolStripItem> shown = new List<ToolStripItem>();
        public object Tag { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; foreach (var t in shown) t.Text = caption; } }
        public bool Enabled { get => enabled; set { enabled = value; foreach (var t in shown) t.Enabled = value; } }
        /// <summary>
        /// Only Never hides the item here, so OnlyInCustomizing items stay visible at runtime. In
        /// DevExpress such an item is hidden outside customization.
        /// </summary>
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; foreach (var t in shown) t.Visible = value != BarItemVisibility.Never; } }
        public Image Glyph { get => glyph; set { glyph = value; foreach (var t in shown) t.Image = value; } }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        public virtual void PerformClick()
        {
            if (!enabled) return;
            var e = new ItemClickEventArgs(this);
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
        }
        internal virtual ToolStripItem CreateToolStripItem()
        {
            var t = new ToolStripMenuItem(caption, glyph) { Enabled = enabled, Visible = visibility != BarItemVisibility.Never, Tag = this };
            t.Click += (s, e) => PerformClick();
            shown.Add(t);
            return t;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; foreach (var t in shown.OfType<ToolStripMenuItem>()) t.Checked = value; } }
        public override void PerformClick() { if (Enabled) Checked = !Checked; base.PerformClick(); }
    }

    public class BarToggleSwitchItem : BarCheckItem { }

    public class BarStaticItem : BarItem { }

    /// <summary>
    /// A header is a plain clickable menu item in this stub, unlike DevExpress, where a
    /// BarHeaderItem only labels a group of links.
    /// </summary>
    public class BarHeaderItem : BarItem { }

    public class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        internal override ToolStripItem CreateToolStripItem()
        {
            var t = (ToolStripMenuItem)base.CreateToolStripItem();
            ItemLinks.AddTo(t.DropDownItems);
            return t;
        }
    }

    public class BarSubItem : BarLinkContainerItem
    {
        internal override ToolStripItem CreateToolStripItem()
        {
            var t = (ToolStripMenuItem)base.CreateToolStripItem();
            t.DropDownOpening += (s, e) =>
            {
                foreach (ToolStripItem c in t.DropDownItems) (c.Tag as BarItem)?.shown.Remove(c);
                t.DropDownItems.Clear();
                ItemLinks.AddTo(t.DropDownItems);
            };
            return t;
        }
    }

    /// <summary>
    /// These list items each show as one plain menu item in this stub. DevExpress expands a
    /// BarListItem into its strings, a BarToolbarsListItem into the list of toolbars and a
    /// BarMdiChildrenListItem into the form's MDI child windows.
    /// </summary>
    public class BarListItem : BarItem { }
    public class BarToolbarsListItem : BarItem { }
    public class BarMdiChildrenListItem : BarItem { }

    // An editor on a bar: the item's EditValue is the editor's value; EditValueChanged is raised when it changes.
    public class BarEditItem : BarItem
    {
        object editValue;
        ToolStripControlHost host;
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public object EditValue { get => editValue; set { if (Equals(editValue, value)) return; editValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler HiddenEditor;
        internal override ToolStripItem CreateToolStripItem()
        {
            if (Edit == null) return base.CreateToolStripItem();
            if (host != null) return host;
            var editor = Edit.CreateEditor();
            editor.EditValue = editValue;
            editor.Width = EditWidth > 0 ? EditWidth : 150;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            EditValueChanged += (s, e) => editor.EditValue = editValue;
            host = new ToolStripControlHost(editor) { Tag = this, ToolTipText = Caption };
            shown.Add(host);
            return host;
        }
    }

    // A context menu of bar items; ShowPopup shows it as a ContextMenuStrip at a screen point.
    [DesignerCategory("Code")]
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public void ShowPopup(Point screenPoint)
        {
            var strip = new ContextMenuStrip();
            ItemLinks.AddTo(strip.Items);
            strip.Show(screenPoint);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
