// Stand-in for the maker's storage driver helpers (MSSQLDrvDotNet.ServerTypes, StorageNet.SqlStringBySettings).
using System;
using System.Data.Common;

namespace MSSQLDrvDotNet
{
    public enum ServerTypes
    {
        MSSQL,
        MySQL,
        Oracle,
        Firebird,
    }

    public class StorageNet
    {
        static readonly (Guid clsid, ServerTypes type, string provider)[] Drivers =
        {
            (new Guid("332883DE-EFB1-4E04-BBD9-CAE0C3C3484E"), ServerTypes.MSSQL, "MSSqlServer"),
            (new Guid("CEE4DE54-7427-4354-BE5C-224B5CEC1AFD"), ServerTypes.MySQL, "MySql"),
            (new Guid("3AA7C1CA-370D-4CE6-8E17-3737A2924494"), ServerTypes.Oracle, "Oracle"),
            (new Guid("88CD3EC2-0042-425D-BFD7-0070D9874BD7"), ServerTypes.Firebird, "Firebird"),
        };

        public static ServerTypes? TypeByClsid(string clsid)
        {
            if (!Guid.TryParse(clsid, out var g)) return null;
            foreach (var d in Drivers)
                if (d.clsid == g) return d.type;
            return null;
        }

        /// <summary>
        /// Connection string of a database entry: the provider of the server type, the keys of the
        /// settings in their order, and the timeout. The same settings always give the same string.
        /// Null when the settings are empty or not in "key=value;..." form.
        /// </summary>
        public static DbConnectionStringBuilder SqlStringBySettings(string settings, ServerTypes type, int timeout)
        {
            if (string.IsNullOrWhiteSpace(settings)) return null;
            DbConnectionStringBuilder parsed;
            try { parsed = new DbConnectionStringBuilder { ConnectionString = settings }; }
            catch (ArgumentException) { return null; }
            var ret = new DbConnectionStringBuilder();
            ret["XpoProvider"] = Array.Find(Drivers, d => d.type == type).provider;
            foreach (string k in parsed.Keys)
                ret[k] = parsed[k];
            ret["Connect Timeout"] = timeout;
            return ret;
        }
    }
}
