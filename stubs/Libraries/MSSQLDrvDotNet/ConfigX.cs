// Stand-in for the maker's connection settings editor (MSSQLDrvDotNet.ConfigX): one text box per settings key.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace MSSQLDrvDotNet
{
    public class ConfigX : UserControl
    {
        readonly TableLayoutPanel _table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        readonly List<(string key, TextBox box)> _rows = new List<(string, TextBox)>();
        bool _loading;

        readonly ServerTypes _type;
        public bool IsChanged { get; private set; }

        public ConfigX(ServerTypes type)
        {
            _type = type;
            Dock = DockStyle.Fill;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(_table);
            Settings = "";
        }

        /// <summary>"key=value;..." text of the non-empty boxes. Setting it rebuilds the boxes and clears IsChanged.</summary>
        public string Settings
        {
            get
            {
                var b = new DbConnectionStringBuilder();
                foreach (var r in _rows.Where(r => r.box.Text.Length > 0))
                    b[r.key] = r.box.Text;
                return b.ConnectionString;
            }
            set
            {
                _loading = true;
                _table.Controls.Clear();
                _rows.Clear();
                var keys = new List<string> { "Server", "Database" };
                if (_type == ServerTypes.MySQL || _type == ServerTypes.Oracle) keys.Insert(1, "Port");
                var b = new DbConnectionStringBuilder();
                try { b.ConnectionString = value ?? ""; } catch (ArgumentException) { }
                keys.AddRange(b.Keys.Cast<string>().Where(k => !keys.Contains(k, StringComparer.OrdinalIgnoreCase)));
                foreach (var k in keys)
                {
                    var box = new TextBox { Name = k, Dock = DockStyle.Fill, Text = b.TryGetValue(k, out var v) ? v?.ToString() : "" };
                    box.TextChanged += (s, e) => { if (!_loading) IsChanged = true; };
                    _table.Controls.Add(new Label { Text = k, AutoSize = true, Anchor = AnchorStyles.Left });
                    _table.Controls.Add(box);
                    _rows.Add((k, box));
                }
                IsChanged = false;
                _loading = false;
            }
        }
    }
}
