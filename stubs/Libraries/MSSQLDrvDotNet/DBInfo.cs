// Stand-in for the maker's list of database connections (MSSQLDrvDotNet.DBInfo), kept in an INI file:
// path from the environment variable OBLEDEX_DB_INI, else "databases.ini" beside the program.
using System;
using System.IO;
using System.Linq;

namespace MSSQLDrvDotNet
{
    public class DBInfo
    {
        public string id;
        public string Name;
        public string clsid;
        public string settings;
        public string lastLogin;
        public string lastPass;
        protected int _Name_str_index;
        public int Name_str_index => _Name_str_index;
        public int lastLogin_str_index;

        /// <summary>True when the entry names one of the known database drivers.</summary>
        public bool Found => StorageNet.TypeByClsid(clsid).HasValue;

        internal static string IniPath
        {
            get
            {
                var p = Environment.GetEnvironmentVariable("OBLEDEX_DB_INI");
                return string.IsNullOrEmpty(p) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "databases.ini") : p;
            }
        }

        public static DBInfo[] enumAvalDBs()
        {
            var ini = IniFile.FromFile(IniPath);
            return ini.Order.Select(sec =>
            {
                var s = ini.Sections[sec];
                string v(string k) => s.TryGetValue(k, out var x) ? x : null;
                int.TryParse(v("NameStrIndex"), out var ni);
                int.TryParse(v("LastLoginStrIndex"), out var li);
                return new DBInfo
                {
                    id = sec, Name = v("Name"), clsid = v("CLSID"), settings = v("Settings"),
                    lastLogin = v("LastLogin"), lastPass = v("LastPass"), _Name_str_index = ni, lastLogin_str_index = li
                };
            }).ToArray();
        }

        /// <summary>Writes the entry (all but its settings) into its section, named by id.</summary>
        public bool Save_in_ini() => Edit(ini =>
        {
            var s = ini.Section(id, true);
            s["Name"] = Name ?? "";
            s["CLSID"] = clsid ?? "";
            s["LastLogin"] = lastLogin ?? "";
            s["LastPass"] = lastPass ?? "";
            s["NameStrIndex"] = _Name_str_index.ToString();
            s["LastLoginStrIndex"] = lastLogin_str_index.ToString();
            return true;
        });

        public bool Save_Settings() => Edit(ini =>
        {
            ini.Section(id, true)["Settings"] = settings ?? "";
            return true;
        });

        public bool Remove_in_ini() => Edit(ini => ini.RemoveSection(id));

        bool Edit(Func<IniFile, bool> change)
        {
            if (string.IsNullOrEmpty(id)) return false;
            try
            {
                var path = IniPath;
                var ini = IniFile.FromFile(path);
                if (!change(ini)) return false;
                ini.SaveTo(path);
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }
    }
}
