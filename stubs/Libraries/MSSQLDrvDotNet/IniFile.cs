// Stand-in for the maker's INI reader (MSSQLDrvDotNet.IniFile): parses INI text; also writes it back for DBInfo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MSSQLDrvDotNet
{
    public class IniFile
    {
        internal readonly Dictionary<string, Dictionary<string, string>> Sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<string> Order = new List<string>();

        public void Load(string text)
        {
            Sections.Clear();
            Order.Clear();
            Dictionary<string, string> cur = null;
            foreach (var raw in (text ?? "").Split('\n'))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
                if (line[0] == '[' && line.EndsWith("]"))
                    cur = Section(line.Substring(1, line.Length - 2).Trim(), true);
                else if (cur != null && line.IndexOf('=') > 0)
                {
                    int i = line.IndexOf('=');
                    cur[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
        }

        public string GetKeyValue(string section, string key)
        {
            var s = Section(section, false);
            return s != null && s.TryGetValue(key, out var v) ? v : null;
        }

        internal Dictionary<string, string> Section(string name, bool create)
        {
            if (!Sections.TryGetValue(name, out var s) && create)
            {
                Sections[name] = s = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                Order.Add(name);
            }
            return s;
        }

        internal bool RemoveSection(string name) => Sections.Remove(name) && Order.RemoveAll(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) > 0;

        internal static IniFile FromFile(string path)
        {
            var ini = new IniFile();
            ini.Load(File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "");
            return ini;
        }

        internal void SaveTo(string path)
        {
            var sb = new StringBuilder();
            foreach (var name in Order)
            {
                sb.Append('[').Append(name).Append("]\n");
                foreach (var kv in Sections[name])
                    sb.Append(kv.Key).Append('=').Append(kv.Value).Append('\n');
                sb.Append('\n');
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }
    }
}
