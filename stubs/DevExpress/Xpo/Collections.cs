// Stand-in for DevExpress XPO collections (DevExpress.Xpo): XPCollection and XPCollection<T>, bindable to WinForms lists and grids.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public enum XPCollectionChangedType { BeforeAdd, AfterAdd, BeforeRemove, AfterRemove }

    public class XPCollectionChangedEventArgs : EventArgs
    {
        public XPCollectionChangedEventArgs(XPCollectionChangedType collectionChangedType, object changedObject)
        {
            CollectionChangedType = collectionChangedType;
            ChangedObject = changedObject;
        }
        public XPCollectionChangedType CollectionChangedType { get; }
        public object ChangedObject { get; }
    }

    public delegate void XPCollectionChangedEventHandler(object sender, XPCollectionChangedEventArgs e);

    // A plain collection loads the session's objects of its type that fit Criteria and Filter (new ones included) and then keeps
    // them until Reload; an association collection always lists the objects whose reference points at its owner.
    public abstract class XPBaseCollection : Component, IBindingList, ITypedList, ISupportInitialize
    {
        Session session;
        CriteriaOperator criteria, filter;
        readonly object owner;
        readonly XPMemberInfo[] refPath;
        List<object> items;
        (long, long) stamp;

        protected XPBaseCollection() { }
        internal XPBaseCollection(Session session, object owner, XPMemberInfo collectionMember, Type elementType)
        {
            this.session = session;
            this.owner = owner;
            refPath = XPClassInfo.Get(elementType).AssociationPath(collectionMember.AssociationName, owner.GetType());
        }

        internal abstract Type ItemType { get; }
        public Session Session { get => session; set { if (session != null) session.Deleted -= OnDeleted; session = value; if (value != null) value.Deleted += OnDeleted; Reset(); } }
        public CriteriaOperator Criteria { get => criteria; set { criteria = value; Reset(); } }
        public CriteriaOperator Filter { get => filter; set { filter = value; Reset(); } }
        public bool DeleteObjectOnRemove { get; set; }
        public string DisplayableProperties { get; set; }
        public int Count => Items.Count;
        public bool IsReadOnly => false;
        public event ListChangedEventHandler ListChanged;
        public event XPCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Reload only drops the cached list, and the next read rebuilds it from the session's
        /// objects, unlike DevExpress, which reloads from the data store.
        /// </summary>
        public void Reload() => Reset();
        protected void Reset()
        {
            items = null;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        internal List<object> Items
        {
            get
            {
                var s = session;
                if (s == null || ItemType == null) return items ?? (items = new List<object>());
                if (owner != null)
                {
                    if (items == null || !stamp.Equals(s.Stamp))
                        items = s.Associated(ItemType, refPath, owner).Where(Fits).ToList();
                }
                else if (items == null) items = s.TxView(ItemType).Where(Fits).ToList();
                else if (!stamp.Equals(s.Stamp)) items.RemoveAll(Session.IsDeletedObject);
                stamp = s.Stamp;
                return items;
            }
        }
        // Deleted objects leave a loaded list at once, and its views are told.
        void OnDeleted(object s, EventArgs e) { if (items != null && items.RemoveAll(Session.IsDeletedObject) > 0) ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1)); }
        protected override void Dispose(bool disposing) { if (session != null) session.Deleted -= OnDeleted; base.Dispose(disposing); } // a closed form's list hears no more
        bool Fits(object o) => (criteria == null || criteria.Fit(o)) && (filter == null || filter.Fit(o));

        internal int AddCore(object o)
        {
            CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.BeforeAdd, o));
            if (owner != null) { XPClassInfo.SetPath(refPath, o, owner); session.MarkChanged(o); }
            var list = Items;
            int i = list.IndexOf(o);
            if (i < 0) { list.Add(o); i = list.Count - 1; }
            CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.AfterAdd, o));
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, i));
            return i;
        }

        internal bool RemoveCore(object o)
        {
            int i = Items.IndexOf(o);
            if (i < 0) return false;
            CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.BeforeRemove, o));
            if (owner != null) { XPClassInfo.SetPath(refPath, o, null); session.MarkChanged(o); }
            items?.Remove(o);
            if (DeleteObjectOnRemove) session.Delete(o);
            CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.AfterRemove, o));
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, i));
            return true;
        }

        public void RemoveAt(int index) => RemoveCore(Items[index]);
        public void Clear() { foreach (var o in Items.ToList()) RemoveCore(o); }

        int IList.Add(object value) => AddCore(value);
        bool IList.Contains(object value) => Items.Contains(value);
        int IList.IndexOf(object value) => Items.IndexOf(value);
        void IList.Insert(int index, object value) => AddCore(value);
        void IList.Remove(object value) => RemoveCore(value);
        object IList.this[int index] { get => Items[index]; set => throw new NotSupportedException("Replace items through Add and Remove."); }
        bool IList.IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        IEnumerator IEnumerable.GetEnumerator() => Items.ToList().GetEnumerator();

        object IBindingList.AddNew()
        {
            var o = (session ?? throw new InvalidOperationException("The collection has no Session.")).CreateObject(ItemType, false);
            AddCore(o);
            return o;
        }
        bool IBindingList.AllowNew => true;
        bool IBindingList.AllowEdit => true;
        bool IBindingList.AllowRemove => true;
        bool IBindingList.SupportsChangeNotification => true;
        bool IBindingList.SupportsSearching => false;
        /// <summary>
        /// Nothing sorts here, and ApplySort throws, unlike DevExpress, whose XPCollection sorts
        /// through its Sorting property.
        /// </summary>
        bool IBindingList.SupportsSorting => false;
        bool IBindingList.IsSorted => false;
        PropertyDescriptor IBindingList.SortProperty => null;
        ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException("SupportsSorting is false.");
        void IBindingList.RemoveSort() => throw new NotSupportedException("SupportsSorting is false.");
        int IBindingList.Find(PropertyDescriptor property, object key) => throw new NotSupportedException("SupportsSearching is false.");

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) => ItemType?.Name ?? "";

        // Columns: DisplayableProperties when set, else This, the public properties and for references "X!" and "X!Key".
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (listAccessors != null && listAccessors.Length > 0) return TypeDescriptor.GetProperties(listAccessors[listAccessors.Length - 1].PropertyType);
            var t = ItemType;
            if (t == null) return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            var native = TypeDescriptor.GetProperties(t);
            var ci = XPClassInfo.Get(t);
            var names = !string.IsNullOrEmpty(DisplayableProperties) ? DisplayableProperties.Split(';').Select(n => n.Trim())
                : new[] { "This" }.Concat(native.Cast<PropertyDescriptor>().Where(p => p.ComponentType != typeof(XPBaseObject))
                    .SelectMany(p => ci.FindMember(p.Name)?.ReferenceType != null ? new[] { p.Name + "!", p.Name + "!Key", p.Name } : new[] { p.Name }));
            return new PropertyDescriptorCollection(names.Select(n => Describe(t, ci, native, n)).Where(d => d != null).ToArray());
        }

        static PropertyDescriptor Describe(Type t, XPClassInfo ci, PropertyDescriptorCollection native, string name)
        {
            if (name == "This") return new XPPropertyDescriptor(name, t, t, o => o, null);
            var m = name.EndsWith("!Key") ? ci.FindMember(name.Substring(0, name.Length - 4)) : name.EndsWith("!") ? ci.FindMember(name.Substring(0, name.Length - 1)) : null;
            if (m != null)
            {
                if (name.EndsWith("!")) return new XPPropertyDescriptor(name, t, m.MemberType, m.GetValue, m.SetValue);
                var key = m.ReferenceType?.KeyProperty;
                if (key == null) return null;
                return new XPPropertyDescriptor(name, t, key.MemberType, o => m.GetValue(o) is object r ? key.GetValue(r) : null,
                    (o, v) => m.SetValue(o, v == null ? null : ((IXPSimpleObject)o).Session.GetObjectByKey(m.MemberType, v)));
            }
            var p = native[name];
            if (p != null) return p;
            return name.Contains(".") ? new XPPropertyDescriptor(name, t, typeof(object), o => OperandProperty.Evaluate(o, name), null) : null;
        }

        sealed class XPPropertyDescriptor : PropertyDescriptor
        {
            readonly Type component, type;
            readonly Func<object, object> get;
            readonly Action<object, object> set;
            public XPPropertyDescriptor(string name, Type component, Type type, Func<object, object> get, Action<object, object> set) : base(name, null)
            {
                this.component = component; this.type = type; this.get = get; this.set = set;
            }
            public override Type ComponentType => component;
            public override Type PropertyType => type;
            public override bool IsReadOnly => set == null;
            public override bool CanResetValue(object c) => false;
            public override object GetValue(object c) => c == null ? null : get(c);
            public override void SetValue(object c, object value) { set(c, value); OnValueChanged(c, EventArgs.Empty); }
            public override void ResetValue(object c) { }
            public override bool ShouldSerializeValue(object c) => false;
        }
    }

    public class XPCollection : XPBaseCollection
    {
        Type objectType;
        public XPCollection() { }
        public XPCollection(IContainer container) { container?.Add(this); }
        public XPCollection(Session session, Type objType) : this(session, objType, null) { }
        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria)
        {
            Session = session;
            objectType = objType;
            Criteria = theCriteria;
        }
        public Type ObjectType { get => objectType; set { objectType = value; Reset(); } }
        internal override Type ItemType => objectType;
        public object this[int index] => Items[index];
        public int Add(object newObject) => AddCore(newObject);
        public void Remove(object theObject) => RemoveCore(theObject);
        public bool Contains(object theObject) => Items.Contains(theObject);
        public int IndexOf(object theObject) => Items.IndexOf(theObject);
    }

    public class XPCollection<T> : XPBaseCollection, IList<T>
    {
        public XPCollection(Session session) : this(session, (CriteriaOperator)null) { }
        public XPCollection(Session session, CriteriaOperator theCriteria)
        {
            Session = session;
            Criteria = theCriteria;
        }
        internal XPCollection(Session session, object owner, XPMemberInfo collectionMember) : base(session, owner, collectionMember, typeof(T)) { }

        internal override Type ItemType => typeof(T);
        public T this[int index] { get => (T)Items[index]; set => throw new NotSupportedException("Replace items through Add and Remove."); }
        public void Add(T newObject) => AddCore(newObject);
        public bool Remove(T theObject) => RemoveCore(theObject);
        public bool Contains(T theObject) => Items.Contains(theObject);
        public int IndexOf(T theObject) => Items.IndexOf(theObject);
        public void Insert(int index, T newObject) => AddCore(newObject);
        public void CopyTo(T[] array, int arrayIndex) => Items.Cast<T>().ToList().CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => Items.Cast<T>().ToList().GetEnumerator();
    }
}
