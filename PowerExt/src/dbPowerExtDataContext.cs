/*
 * Wraps one XPO unit of work over the database. It exposes a LINQ query root for several entity
 * types, a commit call and a delete that can follow associations. Deletes and edits made through
 * it are held until SubmitChanges commits them together.
 */
namespace PowerExt
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using DevExpress.Xpo;

    public class dbPowerExtDataContext : UnitOfWork
    {
        /// <summary>
        /// Leaves Storage null, since there is no StorageNetExt to take it from.
        /// </summary>
        public dbPowerExtDataContext(IDataLayer layer) : base(layer) { }
        /// <summary>A new context over the database of ext, with its COM storage.</summary>
        public dbPowerExtDataContext(StorageNetExt ext) : base(ext.Layer) { Storage = ext.Stg; }

        public PowerCommon.IPowerDataStorage Storage { get; private set; }

        /// <summary>
        /// Each read returns a new query bound to this unit of work.
        /// </summary>
        public XPQuery<acc_RealDevice> qit_acc_RealDevice { get { return new XPQuery<acc_RealDevice>(this); } }
        public XPQuery<acc_PostAdress> qit_acc_PostAdress { get { return new XPQuery<acc_PostAdress>(this); } }
        public XPQuery<acc_groups> qit_acc_groups { get { return new XPQuery<acc_groups>(this); } }
        public XPQuery<devices> devices { get { return new XPQuery<devices>(this); } }
        public XPQuery<customers> customers { get { return new XPQuery<customers>(this); } }
        public XPQuery<Devices_Type> Devices_Type { get { return new XPQuery<Devices_Type>(this); } }

        public void SubmitChanges() { CommitChanges(); }

        /// <summary>Deletes obj; with cascade, first the objects of its association collections, recursively.</summary>
        public void Remove(object obj, bool cascade) { Remove(obj, cascade, new HashSet<object>()); }

        /// <summary>
        /// done records every object already visited, so shared children and association cycles are
        /// deleted once and the recursion ends.
        /// </summary>
        void Remove(object obj, bool cascade, HashSet<object> done)
        {
            if (obj == null || !done.Add(obj)) return;
            // Only collection properties marked Association are followed. The list is copied
            // before recursing, because deleting children changes the collection. Children are
            // removed before their owner.
            if (cascade)
                foreach (var p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.IsDefined(typeof(AssociationAttribute), true) && typeof(IEnumerable).IsAssignableFrom(p.PropertyType))
                        foreach (var child in ((IEnumerable)p.GetValue(obj)).Cast<object>().ToList())
                            Remove(child, true, done);
            this.Delete(obj);
        }
    }
}
