// Stand-in for DevExpress XPO data layers (DevExpress.Xpo, DevExpress.Xpo.DB): one in-memory store per database, shared by its sessions.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }

    public interface IDataStore { AutoCreateOption AutoCreateOption { get; } }

    // Committed rows per persistent class: key (store form) -> values of the class's persistent members.
    public class InMemoryDataStore : IDataStore
    {
        internal readonly object Sync = new object();
        internal readonly Dictionary<Type, Table> Tables = new Dictionary<Type, Table>();
        internal long Version;
        internal readonly string Name;
        public InMemoryDataStore() : this(AutoCreateOption.DatabaseAndSchema) { }
        public InMemoryDataStore(AutoCreateOption autoCreateOption) : this(autoCreateOption, "") { }
        internal InMemoryDataStore(AutoCreateOption option, string name) { AutoCreateOption = option; Name = name; }
        public AutoCreateOption AutoCreateOption { get; }

        internal Table GetTable(Type t)
        {
            // Tables are created on first use whatever the store's AutoCreateOption, so None and
            // SchemaAlreadyExists change nothing here; in XPO, None makes a table that needs
            // creating an error (SchemaCorrectionNeededException) instead.
            if (!Tables.TryGetValue(t, out var tb)) Tables[t] = tb = new Table();
            return tb;
        }
        internal IEnumerable<KeyValuePair<Type, Table>> TablesOf(Type t) => Tables.Where(p => t.IsAssignableFrom(p.Key)).ToList();
    }

    internal sealed class Table
    {
        public readonly SortedDictionary<object, object[]> Rows = new SortedDictionary<object, object[]>(Comparer<object>.Default);
        long lastKey;

        public object NextKey(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(Guid)) return Guid.NewGuid();
            return Convert.ChangeType(++lastKey, t);
        }
        public void Seen(object key)
        {
            if (key is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.UInt64)
                lastKey = Math.Max(lastKey, Convert.ToInt64(key));
        }
    }

    // A key made of several members (a struct key); members are in store form.
    internal sealed class CompoundKey : IComparable
    {
        internal readonly object[] V;
        public CompoundKey(object[] v) { V = v; }
        public override bool Equals(object obj) => obj is CompoundKey k && k.V.Length == V.Length && V.Zip(k.V, Equals).All(b => b);
        public override int GetHashCode() => V.Aggregate(17, (h, x) => h * 31 + (x?.GetHashCode() ?? 0));
        public int CompareTo(object obj)
        {
            var k = (CompoundKey)obj;
            for (int i = 0; i < V.Length; i++)
            {
                int c = V[i] == null ? (k.V[i] == null ? 0 : -1) : k.V[i] == null ? 1 : Comparer<object>.Default.Compare(V[i], k.V[i]);
                if (c != 0) return c;
            }
            return 0;
        }
        public override string ToString() => "(" + string.Join(", ", V) + ")";
    }

    internal sealed class InMemoryConnection : IDbConnection
    {
        readonly InMemoryDataStore store;
        public InMemoryConnection(InMemoryDataStore store) { this.store = store; }
        public string ConnectionString { get => store.Name; set { } }
        public int ConnectionTimeout => 0;
        public string Database => store.Name;
        public ConnectionState State { get; private set; } = ConnectionState.Open;
        public void Open() => State = ConnectionState.Open;
        public void Close() => State = ConnectionState.Closed;
        public void Dispose() { }
        public void ChangeDatabase(string databaseName) => throw new NotSupportedException("The in-memory store has no databases to change to.");
        public IDbTransaction BeginTransaction() => throw new NotSupportedException("Use Session transactions with the in-memory store.");
        public IDbTransaction BeginTransaction(IsolationLevel il) => BeginTransaction();
        public IDbCommand CreateCommand() => throw new NotSupportedException("The in-memory store runs no SQL commands.");
    }
}

namespace DevExpress.Xpo
{
    public interface IDataLayer : IDisposable
    {
        AutoCreateOption AutoCreateOption { get; }
        IDbConnection Connection { get; }
    }

    public class SimpleDataLayer : IDataLayer
    {
        internal readonly InMemoryDataStore Store;
        readonly InMemoryConnection connection;
        public SimpleDataLayer(IDataStore provider)
        {
            // Any IDataStore other than InMemoryDataStore throws ArgumentException here; XPO's
            // SimpleDataLayer works over any provider, such as the SQL connection providers.
            Store = provider as InMemoryDataStore ?? throw new ArgumentException("Only InMemoryDataStore is available.", nameof(provider));
            connection = new InMemoryConnection(Store);
        }
        public AutoCreateOption AutoCreateOption => Store.AutoCreateOption;
        public IDbConnection Connection => connection;
        public void Dispose() { }
    }

    public static class XpoDefault
    {
        static readonly Dictionary<string, InMemoryDataStore> stores = new Dictionary<string, InMemoryDataStore>();
        static IDataLayer dataLayer;
        static Session session;

        public static IDataLayer DataLayer
        {
            get { lock (stores) return dataLayer ?? (dataLayer = new SimpleDataLayer(new InMemoryDataStore())); }
            set { dataLayer = value; }
        }
        public static Session Session
        {
            get { lock (stores) return session ?? (session = new Session(DataLayer)); }
            set { session = value; }
        }
        // The same connection string always gives the same store, so every session of one database shares its rows.
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption defaultAutoCreateOption)
        {
            // XPO instead builds a new connection provider on each call for the database the
            // string names, so rows are shared there through that database, not through a cached
            // in-memory store.
            lock (stores)
            {
                var name = connectionString ?? "";
                if (!stores.TryGetValue(name, out var s)) stores[name] = s = new InMemoryDataStore(defaultAutoCreateOption, name);
                return s;
            }
        }
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption defaultAutoCreateOption) =>
            new SimpleDataLayer(GetConnectionProvider(connectionString, defaultAutoCreateOption));
    }
}
