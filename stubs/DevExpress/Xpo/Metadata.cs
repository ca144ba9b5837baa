// Stand-in for DevExpress XPO metadata (DevExpress.Xpo.Metadata): classes and members of persistent types, read by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.Metadata
{
    public class XPClassInfo
    {
        /// <summary>
        /// Class infos are cached per Type for the whole process here, whereas in XPO each
        /// XPDictionary holds its own class infos and sessions take them from their dictionary.
        /// </summary>
        static readonly Dictionary<Type, XPClassInfo> cache = new Dictionary<Type, XPClassInfo>();
        readonly Dictionary<string, XPMemberInfo> byName;

        internal static XPClassInfo Get(Type t)
        {
            lock (cache)
            {
                if (!cache.TryGetValue(t, out var ci)) cache[t] = ci = new XPClassInfo(t);
                return ci;
            }
        }

        XPClassInfo(Type t)
        {
            ClassType = t;
            TableName = t.GetCustomAttribute<PersistentAttribute>()?.MapTo ?? t.Name;
            var list = new List<XPMemberInfo>();
            var seen = new HashSet<string>();
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            for (var bt = t; bt != null && bt != typeof(object) && bt != typeof(ValueType); bt = bt.BaseType)
                foreach (var m in bt.GetMembers(all))
                {
                    bool persistentAttr = m.IsDefined(typeof(PersistentAttribute), true);
                    bool ok = m is PropertyInfo p ? p.GetIndexParameters().Length == 0 && p.GetMethod != null && (p.GetMethod.IsPublic || persistentAttr)
                        : m is FieldInfo f && (f.IsPublic || persistentAttr) && !f.IsDefined(typeof(CompilerGeneratedAttribute));
                    if (ok && seen.Add(m.Name)) list.Add(new XPMemberInfo(this, m));
                }
            Members = list;
            byName = list.ToDictionary(m => m.Name);
            PersistentProperties = list.Where(m => m.IsPersistent).ToList();
            KeyProperty = list.FirstOrDefault(m => m.IsKey);
        }

        public Type ClassType { get; }
        public string FullName => ClassType.FullName;
        public string TableName { get; }
        public XPMemberInfo KeyProperty { get; }
        public IList<XPMemberInfo> Members { get; }
        public IList<XPMemberInfo> PersistentProperties { get; }
        public XPMemberInfo FindMember(string memberName) => byName.TryGetValue(memberName, out var m) ? m : null;
        /// <summary>
        /// An unknown name throws MissingMemberException in this stub, where XPO throws its own
        /// PropertyMissingException.
        /// </summary>
        public XPMemberInfo GetMember(string memberName) => FindMember(memberName) ?? throw new MissingMemberException(ClassType.Name, memberName);

        // The key of an object in store form (numbers in the key's type, struct keys as CompoundKey).
        internal object KeyOf(object o)
        {
            if (KeyProperty == null) throw new InvalidOperationException($"The persistent class {ClassType.Name} has no [Key] member.");
            return KeyProperty.ToStore(KeyProperty.GetValue(o));
        }

        // The reference member (or struct-key part) of this class that carries the association and can hold an owner of ownerType.
        internal XPMemberInfo[] AssociationPath(string name, Type ownerType)
        {
            foreach (var m in Members)
            {
                if (m.AssociationName == name && !m.IsCollection && m.MemberType.IsAssignableFrom(ownerType)) return new[] { m };
                if (m.IsStruct && m.IsPersistent)
                    foreach (var s in m.SubMembers)
                        if (s.AssociationName == name && s.MemberType.IsAssignableFrom(ownerType)) return new[] { m, s };
            }
            throw new InvalidOperationException($"No reference with [Association(\"{name}\")] to {ownerType.Name} in {ClassType.Name}.");
        }
        internal static object GetPath(XPMemberInfo[] path, object o)
        {
            foreach (var m in path) { if (o == null) return null; o = m.GetValue(o); }
            return o;
        }
        internal static void SetPath(XPMemberInfo[] path, object o, object v)
        {
            if (path.Length == 1) { path[0].SetValue(o, v); return; }
            var box = path[0].GetValue(o);
            path[1].SetValue(box, v);
            path[0].SetValue(o, box);
        }
        public override string ToString() => FullName;
    }

    public class XPMemberInfo
    {
        readonly PropertyInfo prop;
        readonly FieldInfo field;
        internal readonly string AssociationName;

        internal XPMemberInfo(XPClassInfo owner, MemberInfo m)
        {
            Owner = owner;
            Name = m.Name;
            prop = m as PropertyInfo;
            field = m as FieldInfo;
            MemberType = prop?.PropertyType ?? field.FieldType;
            var key = m.GetCustomAttribute<KeyAttribute>(true);
            IsKey = key != null;
            IsAutoGenerate = key?.AutoGenerate ?? false;
            AssociationName = m.GetCustomAttribute<AssociationAttribute>(true)?.Name;
            IsAggregated = m.IsDefined(typeof(AggregatedAttribute), true);
            IsCollection = typeof(XPBaseCollection).IsAssignableFrom(MemberType);
            bool declared = m.IsDefined(typeof(PersistentAttribute), true);
            IsPersistent = !IsCollection && !m.IsDefined(typeof(NonPersistentAttribute), true) && !m.IsDefined(typeof(PersistentAliasAttribute), true)
                && (declared || (field != null ? field.IsPublic && !field.IsInitOnly : prop.SetMethod != null && prop.SetMethod.IsPublic));
        }

        public XPClassInfo Owner { get; }
        public string Name { get; }
        public Type MemberType { get; }
        public bool IsKey { get; }
        public bool IsAutoGenerate { get; }
        public bool IsPersistent { get; }
        public bool IsCollection { get; }
        public bool IsAggregated { get; }
        public bool IsAssociationList => IsCollection && AssociationName != null;
        public bool IsStruct => MemberType.IsValueType && !MemberType.IsPrimitive && !MemberType.IsEnum && Nullable.GetUnderlyingType(MemberType) == null && MemberType.Namespace != "System";
        public XPClassInfo ReferenceType => typeof(IXPSimpleObject).IsAssignableFrom(MemberType) ? XPClassInfo.Get(MemberType) : null;
        internal Type CollectionElementType => IsCollection && MemberType.IsGenericType ? MemberType.GetGenericArguments()[0] : null;
        internal IList<XPMemberInfo> SubMembers => IsStruct ? XPClassInfo.Get(MemberType).PersistentProperties : null;

        public object GetValue(object theObject) => prop != null ? prop.GetValue(theObject) : field.GetValue(theObject);

        public void SetValue(object theObject, object theValue)
        {
            theValue = Coerce(theValue);
            if (field != null) field.SetValue(theObject, theValue);
            else if (prop.SetMethod != null) prop.SetValue(theObject, theValue);
        }

        object Coerce(object v)
        {
            var t = Nullable.GetUnderlyingType(MemberType) ?? MemberType;
            if (v == null) return MemberType.IsValueType && t == MemberType ? Activator.CreateInstance(MemberType) : null;
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return Enum.ToObject(t, v);
            return v is IConvertible && (t.IsPrimitive || t == typeof(decimal) || t == typeof(string)) ? Convert.ChangeType(v, t) : v;
        }

        // Committed form of a value: references as the referenced key, struct keys as CompoundKey, arrays copied.
        internal object ToStore(object v)
        {
            if (v == null || v is CompoundKey) return v;
            if (v is IXPSimpleObject p) return p.ClassInfo.KeyOf(p);
            if (IsStruct && MemberType.IsInstanceOfType(v)) return new CompoundKey(SubMembers.Select(s => s.ToStore(s.GetValue(v))).ToArray());
            if (v is Array a) return a.Clone();
            var t = Nullable.GetUnderlyingType(MemberType) ?? MemberType;
            if (!t.IsInstanceOfType(v) && v is IConvertible && (t.IsPrimitive || t == typeof(decimal)))
                try { return Convert.ChangeType(v, t); } catch (Exception e) when (e is InvalidCastException || e is OverflowException || e is FormatException) { }
            return v;
        }

        // Live value in a session: references resolved there by key, struct keys rebuilt.
        internal object FromStore(object s, Session session)
        {
            if (ReferenceType != null) return s == null ? null : session.GetObjectByKey(MemberType, s);
            if (IsStruct)
            {
                var box = Activator.CreateInstance(MemberType);
                if (s is CompoundKey ck)
                    for (int i = 0; i < SubMembers.Count; i++) SubMembers[i].SetValue(box, SubMembers[i].FromStore(ck.V[i], session));
                return box;
            }
            return s is Array a ? a.Clone() : s;
        }
        public override string ToString() => Name;
    }
}
