// Stand-in for DevExpress XPO (scratch): the few XPO members the model and its tests need until the full XPO stand-in arrives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }
}

namespace DevExpress.Xpo
{
    public interface IDataLayer { }

    public static class XpoDefault
    {
        class Layer : IDataLayer { }
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption defaultAutoCreateOption) => new Layer();
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IDataLayer layer) { }
        public void CommitChanges() { }
    }

    public static class ModelScratchSessionMembers
    {
        static IEnumerable<object> All(Session s) =>
            (IEnumerable<object>)typeof(Session).GetField("objects", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(s);
        internal static IEnumerable<T> Objects<T>(Session s) => All(s).OfType<T>().ToList();
        public static void Delete(this Session s, object theObject) => ((IList)All(s)).Remove(theObject);
        public static void Delete(this Session s, ICollection objects) { foreach (var o in objects.Cast<object>().ToList()) s.Delete(o); }
        public static void Save(this Session s, object theObject) { }
        public static void Reload(this Session s, object theObject) { }
        public static void Delete(this XPBaseObject o) => o.Session.Delete(o);
        public static void Save(this XPBaseObject o) { }
    }

    public class XPQuery<T> : IQueryable<T>
    {
        readonly IQueryable<T> q;
        public XPQuery(Session session) { q = ModelScratchSessionMembers.Objects<T>(session).AsQueryable(); }
        public Type ElementType => q.ElementType;
        public Expression Expression => q.Expression;
        public IQueryProvider Provider => q.Provider;
        public IEnumerator<T> GetEnumerator() => q.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
