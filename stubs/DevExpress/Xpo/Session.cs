// Stand-in for DevExpress XPO (DevExpress.Xpo): sessions, units of work, persistent objects and LINQ queries over the in-memory store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public interface IXPSimpleObject
    {
        XPClassInfo ClassInfo { get; }
        Session Session { get; }
    }

    // A session keeps its own live objects (identity map per class) loaded from the committed rows of its store;
    // changes reach the store (and so other sessions) only when saved outside a transaction or on commit.
    public class Session : IDisposable
    {
        [ThreadStatic] internal static Session Creating;
        [ThreadStatic] internal static bool CreatingLoad;

        readonly InMemoryDataStore store;
        readonly Dictionary<Type, Dictionary<object, object>> map = new Dictionary<Type, Dictionary<object, object>>();
        readonly List<object> created = new List<object>();
        readonly HashSet<object> toSave = new HashSet<object>(RefEq.I), toDelete = new HashSet<object>(RefEq.I), changed = new HashSet<object>(RefEq.I);
        readonly Dictionary<Type, ((long, long), List<object>)> views = new Dictionary<Type, ((long, long), List<object>)>();
        readonly Dictionary<(Type, XPMemberInfo, XPMemberInfo), ((long, long), ILookup<object, object>)> links = new Dictionary<(Type, XPMemberInfo, XPMemberInfo), ((long, long), ILookup<object, object>)>();
        bool explicitTransaction;
        int loading;
        internal long Version;

        public Session() : this(null) { }
        /// <summary>
        /// Only a SimpleDataLayer over an InMemoryDataStore is accepted here, and any other layer
        /// throws ArgumentException; XPO sessions accept any IDataLayer, such as one over a SQL
        /// provider.
        /// </summary>
        public Session(IDataLayer layer)
        {
            DataLayer = layer ?? XpoDefault.DataLayer;
            store = (DataLayer as SimpleDataLayer)?.Store ?? throw new ArgumentException("Only SimpleDataLayer over InMemoryDataStore is available.", nameof(layer));
        }

        public static Session DefaultSession => XpoDefault.Session;
        public IDataLayer DataLayer { get; }
        public IDbConnection Connection => DataLayer.Connection;
        public virtual bool InTransaction => explicitTransaction;
        internal virtual bool AutoSave => false;
        internal bool IsLoading => loading > 0;
        internal (long, long) Stamp => (Version, store.Version);

        public XPClassInfo GetClassInfo(object theObject) => XPClassInfo.Get(theObject.GetType());
        public XPClassInfo GetClassInfo(Type classType) => XPClassInfo.Get(classType);
        public XPClassInfo GetClassInfo<ClassType>() => XPClassInfo.Get(typeof(ClassType));

        public bool IsNewObject(object theObject) => created.Contains(theObject);

        public T GetObjectByKey<T>(object id) => (T)GetObjectByKey(typeof(T), id);
        public object GetObjectByKey(Type classType, object id)
        {
            var key = GetClassInfo(classType).KeyProperty?.ToStore(id);
            if (key == null) return null;
            foreach (var p in map)
                if (classType.IsAssignableFrom(p.Key) && p.Value.TryGetValue(key, out var o)) return o;
            lock (store.Sync)
                foreach (var p in store.TablesOf(classType))
                    if (p.Value.Rows.TryGetValue(key, out var row)) return Load(p.Key, key, row);
            return null;
        }

        public ICollection GetObjectsByKey(XPClassInfo classInfo, ICollection idCollection, bool alwaysGetFromDb)
        {
            var list = new List<object>();
            foreach (var id in idCollection)
            {
                var o = GetObjectByKey(classInfo.ClassType, id);
                if (o == null) continue;
                if (alwaysGetFromDb && !changed.Contains(o) && !toSave.Contains(o)) Reload(o);
                list.Add(o);
            }
            return list;
        }

        public XPQuery<T> Query<T>() => new XPQuery<T>(this);
        public XPQuery<T> QueryInTransaction<T>() => new XPQuery<T>(this, true);

        public void Save(object theObject)
        {
            if (IsDeletedObject(theObject)) return;
            if (InTransaction) { toSave.Add(theObject); Version++; }
            else Commit(new[] { theObject }, new object[0]);
        }

        public void Delete(ICollection objects)
        {
            foreach (var o in objects.Cast<object>().ToList()) Delete(o);
        }
        public void Delete(object theObject)
        {
            var saves = new List<object>();
            var dels = new List<object>();
            DeleteCore(theObject, saves, dels);
            if (InTransaction) { toSave.UnionWith(saves); toDelete.UnionWith(dels); }
            else Commit(saves, dels);
            Version++;
            Deleted?.Invoke(this, EventArgs.Empty);
        }
        internal event EventHandler Deleted; // the session's loaded collections drop what is deleted

        // Non-aggregated children lose their reference to the deleted object; aggregated ones (and those whose key holds it) are deleted too.
        void DeleteCore(object o, List<object> saves, List<object> dels)
        {
            if (!(o is XPBaseObject b) || b.isDeleted) return;
            b.isDeleted = true;
            foreach (var m in GetClassInfo(o).Members.Where(x => x.IsAssociationList))
            {
                var et = m.CollectionElementType;
                var path = XPClassInfo.Get(et).AssociationPath(m.AssociationName, o.GetType());
                foreach (var c in Associated(et, path, o).ToList())
                    if (m.IsAggregated || path[0].IsKey) DeleteCore(c, saves, dels);
                    else { XPClassInfo.SetPath(path, c, null); MarkChanged(c); saves.Add(c); }
            }
            if (!created.Remove(o)) dels.Add(o);
        }

        public void BeginTransaction() => explicitTransaction = true;
        public void CommitTransaction()
        {
            var saves = toSave.Concat(AutoSave ? changed.Concat(created) : Enumerable.Empty<object>()).ToList();
            Commit(saves, toDelete.ToList());
            toSave.Clear(); toDelete.Clear(); changed.Clear();
            explicitTransaction = false;
        }
        public void RollbackTransaction()
        {
            DropChanges();
            explicitTransaction = false;
        }

        // Forgets new objects, undeletes and restores every loaded object to its committed values.
        public void DropChanges()
        {
            foreach (XPBaseObject o in created) o.isDeleted = true;
            foreach (XPBaseObject o in toDelete) o.isDeleted = false;
            created.Clear(); toDelete.Clear(); toSave.Clear(); changed.Clear();
            lock (store.Sync)
                foreach (var p in map.ToList())
                {
                    var table = store.GetTable(p.Key);
                    foreach (var e in p.Value.ToList())
                        if (table.Rows.TryGetValue(e.Key, out var row)) Populate(e.Value, row);
                        else p.Value.Remove(e.Key);
                }
            Version++;
        }

        public void Reload(object theObject) => Reload(theObject, false);
        public void Reload(object theObject, bool forceAggregatesReload)
        {
            if (!(theObject is XPBaseObject b) || IsNewObject(theObject)) return;
            lock (store.Sync)
                if (b.storeKey != null && store.GetTable(theObject.GetType()).Rows.TryGetValue(b.storeKey, out var row)) Populate(theObject, row);
            changed.Remove(theObject); toSave.Remove(theObject);
            Version++;
            if (forceAggregatesReload)
                foreach (var m in GetClassInfo(theObject).Members.Where(x => x.IsAssociationList && x.IsAggregated))
                {
                    var path = XPClassInfo.Get(m.CollectionElementType).AssociationPath(m.AssociationName, theObject.GetType());
                    foreach (var c in Associated(m.CollectionElementType, path, theObject).ToList()) Reload(c, true);
                }
        }

        public void Dispose() { }

        // ---- internals used by objects, collections and queries ----
        internal void RegisterNew(object o) { created.Add(o); Version++; }
        internal void MarkChanged(object o)
        {
            if (loading > 0) return;
            changed.Add(o);
            Version++;
        }
        internal static bool IsDeletedObject(object o) => o is XPBaseObject b && b.isDeleted;

        internal object CreateObject(Type t, bool load)
        {
            Creating = this;
            CreatingLoad = load;
            try
            {
                var c = t.GetConstructor(new[] { typeof(Session) });
                return c != null ? c.Invoke(new object[] { this }) : Activator.CreateInstance(t, true);
            }
            finally { Creating = null; }
        }

        object Load(Type t, object key, object[] row)
        {
            if (!map.TryGetValue(t, out var m)) map[t] = m = new Dictionary<object, object>();
            if (m.TryGetValue(key, out var o)) return o;
            o = CreateObject(t, true);
            m[key] = o;
            ((XPBaseObject)o).storeKey = key;
            Populate(o, row);
            return o;
        }

        void Populate(object o, object[] row)
        {
            var props = GetClassInfo(o).PersistentProperties;
            loading++;
            try { for (int i = 0; i < props.Count; i++) props[i].SetValue(o, props[i].FromStore(row[i], this)); }
            finally { loading--; }
        }

        // Committed rows of t (and its subclasses) as this session's live objects, in key order.
        internal List<object> CommittedView(Type t)
        {
            var list = new List<object>();
            lock (store.Sync)
                foreach (var p in store.TablesOf(t))
                    foreach (var r in p.Value.Rows.ToList()) list.Add(Load(p.Key, r.Key, r.Value));
            return list;
        }

        // What this session sees inside its transaction: committed rows less its deletions, plus its new objects.
        // (Cached until the session or its store changes; callers must not modify the list.)
        internal List<object> TxView(Type t)
        {
            if (views.TryGetValue(t, out var v) && v.Item1.Equals(Stamp)) return v.Item2;
            var list = CommittedView(t);
            list.RemoveAll(IsDeletedObject);
            list.AddRange(created.Where(o => t.IsInstanceOfType(o) && !IsDeletedObject(o)));
            views[t] = (Stamp, list);
            return list;
        }

        // Objects of t whose association reference (path) points at owner, from an index kept until the next change.
        internal IEnumerable<object> Associated(Type t, XPMemberInfo[] path, object owner)
        {
            var key = (t, path[0], path.Length > 1 ? path[1] : null);
            if (!links.TryGetValue(key, out var e) || !e.Item1.Equals(Stamp))
                links[key] = e = (Stamp, TxView(t).ToLookup(o => XPClassInfo.GetPath(path, o), RefEq.I));
            return e.Item2[owner];
        }

        void Commit(IEnumerable<object> saves, IEnumerable<object> dels)
        {
            var del = dels.Where(o => !IsNewObject(o)).Distinct(RefEq.I).ToList();
            var save = new List<object>();
            var seen = new HashSet<object>(RefEq.I);
            foreach (var o in saves) AddWithNewReferences(o, save, seen);
            if (save.Count == 0 && del.Count == 0) return;
            lock (store.Sync)
            {
                foreach (var o in save.Where(IsNewObject))
                {
                    var k = GetClassInfo(o).KeyProperty ?? throw new InvalidOperationException($"The persistent class {o.GetType().Name} has no [Key] member.");
                    var v = k.GetValue(o);
                    if (k.IsAutoGenerate && (v == null || v.Equals(Activator.CreateInstance(v.GetType()))))
                    {
                        loading++;
                        try { k.SetValue(o, store.GetTable(o.GetType()).NextKey(k.MemberType)); } finally { loading--; }
                    }
                }
                var removed = new HashSet<(Type, object)>(del.Select(o => (o.GetType(), ((XPBaseObject)o).storeKey)));
                var added = new HashSet<(Type, object)>();
                foreach (var o in save.Where(IsNewObject))
                {
                    var id = (o.GetType(), GetClassInfo(o).KeyOf(o));
                    if (!added.Add(id) || store.GetTable(id.Item1).Rows.ContainsKey(id.Item2) && !removed.Contains(id))
                        throw new InvalidOperationException($"Duplicate key {id.Item2} in table {GetClassInfo(o).TableName}.");
                }
                foreach (XPBaseObject o in del)
                {
                    store.GetTable(o.GetType()).Rows.Remove(o.storeKey);
                    Map(o.GetType()).Remove(o.storeKey);
                }
                foreach (XPBaseObject o in save)
                {
                    var t = o.GetType();
                    var table = store.GetTable(t);
                    var key = GetClassInfo(o).KeyOf(o);
                    if (o.storeKey != null && !Equals(o.storeKey, key)) { table.Rows.Remove(o.storeKey); Map(t).Remove(o.storeKey); }
                    table.Rows[key] = GetClassInfo(o).PersistentProperties.Select(m => m.ToStore(m.GetValue(o))).ToArray();
                    table.Seen(key);
                    Map(t)[key] = o;
                    o.storeKey = key;
                    created.Remove(o);
                }
                store.Version++;
            }
            foreach (var o in save.Concat(del)) { toSave.Remove(o); changed.Remove(o); toDelete.Remove(o); }
            Version++;
        }

        Dictionary<object, object> Map(Type t) => map.TryGetValue(t, out var m) ? m : map[t] = new Dictionary<object, object>();

        // A saved object takes along the new objects it refers to, so that no committed row points at a missing key.
        void AddWithNewReferences(object o, List<object> save, HashSet<object> seen)
        {
            if (o == null || IsDeletedObject(o) || !seen.Add(o)) return;
            save.Add(o);
            foreach (var m in GetClassInfo(o).PersistentProperties)
            {
                var v = m.GetValue(o);
                var refs = m.IsStruct ? m.SubMembers.Select(s => s.GetValue(v)) : new[] { v };
                foreach (var r in refs)
                    if (r is XPBaseObject rb && rb.Session == this && IsNewObject(r)) AddWithNewReferences(r, save, seen);
            }
        }

        sealed class RefEq : IEqualityComparer<object>
        {
            public static readonly RefEq I = new RefEq();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }
    }

    // A unit of work is always in a transaction: new and changed objects are written by CommitChanges.
    public class UnitOfWork : Session
    {
        public UnitOfWork() : base(null) { }
        public UnitOfWork(IDataLayer layer) : base(layer) { }
        public override bool InTransaction => true;
        internal override bool AutoSave => true;
        public void CommitChanges() => CommitTransaction();
    }

    public abstract class XPBaseObject : IXPSimpleObject, INotifyPropertyChanged
    {
        internal bool isDeleted;
        internal object storeKey;
        Dictionary<string, XPBaseCollection> collections;

        protected XPBaseObject(Session session)
        {
            var creating = DevExpress.Xpo.Session.Creating;
            bool load = creating != null && DevExpress.Xpo.Session.CreatingLoad;
            DevExpress.Xpo.Session.Creating = null;
            Session = creating ?? session ?? DevExpress.Xpo.Session.DefaultSession;
            if (!load) { Session.RegisterNew(this); AfterConstruction(); }
        }

        public Session Session { get; }
        public XPClassInfo ClassInfo => Session.GetClassInfo(this);
        public bool IsDeleted => isDeleted;
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void AfterConstruction() { }
        public void Save() => Session.Save(this);
        public void Delete() => Session.Delete(this);
        public void Reload() => Session.Reload(this);

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            propertyValueHolder = newValue;
            Session.MarkChanged(this);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        protected XPCollection<T> GetCollection<T>(string propertyName) where T : class
        {
            if (collections == null) collections = new Dictionary<string, XPBaseCollection>();
            if (!collections.TryGetValue(propertyName, out var c))
                collections[propertyName] = c = new XPCollection<T>(Session, this, ClassInfo.GetMember(propertyName));
            return (XPCollection<T>)c;
        }
    }

    public class XPLiteObject : XPBaseObject
    {
        public XPLiteObject(Session session) : base(session) { }
    }

    // LINQ to objects over the session's live objects: the committed rows, or inTransaction also its own changes.
    public class XPQuery<T> : IOrderedQueryable<T>
    {
        readonly IQueryable<T> query;
        public XPQuery(Session session) : this(session, false) { }
        public XPQuery(Session session, bool inTransaction)
        {
            Session = session;
            query = Items(session, inTransaction).AsQueryable();
        }
        static IEnumerable<T> Items(Session s, bool tx)
        {
            foreach (var o in tx ? s.TxView(typeof(T)) : s.CommittedView(typeof(T))) yield return (T)o;
        }
        public Session Session { get; }
        public Type ElementType => typeof(T);
        public Expression Expression => query.Expression;
        /// <summary>
        /// Operators run as LINQ to Objects on the live objects, so any .NET method in a query
        /// works here, whereas XPO translates the expression to criteria and throws
        /// NotSupportedException for calls it cannot translate.
        /// </summary>
        public IQueryProvider Provider => new NullSafeProvider(query.Provider);
        public IEnumerator<T> GetEnumerator() => query.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => query.ToList().GetEnumerator();
    }
}
