// Stand-in for DevExpress WinForms XtraTab: a TabControl whose pages can be hidden (PageVisible).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        internal readonly List<XtraTabPage> all = new List<XtraTabPage>();
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && value.PageVisible) SelectedTab = value; }
        }
        internal void ShowPage(XtraTabPage page, bool visible)
        {
            if (visible && !base.TabPages.Contains(page))
            {
                int index = all.Where(p => p != page && p.PageVisible).TakeWhile(p => all.IndexOf(p) < all.IndexOf(page)).Count();
                base.TabPages.Insert(index, page);
            }
            else if (!visible && base.TabPages.Contains(page)) base.TabPages.Remove(page);
            // Mono moves the selected index over inserted and removed pages without showing or hiding them.
            foreach (Control p in base.TabPages) p.Visible = p == SelectedTab;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// This collection offers only Add, AddRange and enumeration, so a page cannot be removed,
    /// counted or indexed through it as it can in DevExpress. Enumeration also yields hidden pages,
    /// which are kept only in the owner's list.
    /// </summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public void Add(XtraTabPage page) { page.owner = owner; owner.all.Add(page); owner.ShowPage(page, page.PageVisible); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public IEnumerator<XtraTabPage> GetEnumerator() => owner.all.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl owner;
        public bool PageVisible { get => pageVisible; set { pageVisible = value; owner?.ShowPage(this, value); } }
    }

}
