// Stand-in for DevExpress XPO (DevExpress.Xpo): sessions and persistent objects over an in-memory store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DevExpress.Xpo
{
    public class Session : IDisposable
    {
        static Session defaultSession;
        public static Session DefaultSession => defaultSession ?? (defaultSession = new Session());

        readonly List<object> objects = new List<object>();

        internal void Register(object obj) { if (!objects.Contains(obj)) objects.Add(obj); }

        public T GetObjectByKey<T>(object key) => (T)GetObjectByKey(typeof(T), key);

        public object GetObjectByKey(Type classType, object key) =>
            objects.FirstOrDefault(o => classType.IsInstanceOfType(o) && Equals(XPBaseObject.KeyOf(o), key));

        public void Dispose() { }
    }

    public abstract class XPBaseObject
    {
        protected XPBaseObject(Session session)
        {
            Session = session;
            session.Register(this);
            AfterConstruction();
        }

        public Session Session { get; }

        public virtual void AfterConstruction() { }

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            propertyValueHolder = newValue;
            return true;
        }

        protected XPCollection<T> GetCollection<T>(string propertyName) => new XPCollection<T>(Session, this, propertyName);

        internal static object KeyOf(object obj)
        {
            foreach (var m in obj.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                if (m.IsDefined(typeof(KeyAttribute), true))
                    return m is PropertyInfo p ? p.GetValue(obj) : ((FieldInfo)m).GetValue(obj);
            return null;
        }
    }

    public class XPLiteObject : XPBaseObject
    {
        public XPLiteObject(Session session) : base(session) { }
    }

    public class XPCollection<T> : List<T>
    {
        public XPCollection(Session session, object owner, string propertyName) { }
    }
}
