// Stand-in for DevExpress WinForms DevExpress.Data (non-filtering types) and the data-source reading the grids share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class RowDeletingEventArgs : CancelEventArgs
    {
        public RowDeletingEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowDeletingEventHandler(object sender, RowDeletingEventArgs e);

    public class RowDeletedEventArgs : EventArgs
    {
        public RowDeletedEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowDeletedEventHandler(object sender, RowDeletedEventArgs e);

    // Reads rows and field values of a data source: lists, list sources, binding sources, queries.
    // Field paths: "a.b" (nested), "This" (the row), "x!" (the object in x), "x!Key" (the key of the object in x).
    internal static class DataHelper
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource == null) return new object[0];
            if (dataSource is IListSource ls) return ls.GetList();
            if (dataSource is IList l) return l;
            if (dataSource is IEnumerable e) return e.Cast<object>().ToList();
            return new object[0];
        }

        public static object GetValue(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            if (path == "This") return row;
            int bang = path.IndexOf('!');
            if (bang >= 0)
            {
                var obj = GetValue(row, path.Substring(0, bang));
                return path.Substring(bang + 1) == "Key" ? KeyOf(obj) : obj;
            }
            object cur = row;
            foreach (var part in path.Split('.'))
            {
                if (cur == null) return null;
                var pd = TypeDescriptor.GetProperties(cur).Find(part, false);
                if (pd != null) { cur = pd.GetValue(cur); continue; }
                var f = cur.GetType().GetField(part, BindingFlags.Public | BindingFlags.Instance);
                if (f == null) return null;
                cur = f.GetValue(cur);
            }
            return cur;
        }

        public static bool HasField(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return false;
            if (path == "This") return true;
            var first = path.Split('.', '!')[0];
            return TypeDescriptor.GetProperties(row).Find(first, false) != null || row.GetType().GetField(first) != null;
        }

        public static void SetValue(object row, string path, object value)
        {
            if (row == null || string.IsNullOrEmpty(path) || path == "This") return;
            path = path.TrimEnd('!');
            if (path.EndsWith("!Key")) return;
            int dot = path.LastIndexOf('.');
            if (dot >= 0) { row = GetValue(row, path.Substring(0, dot)); path = path.Substring(dot + 1); if (row == null) return; }
            var pd = TypeDescriptor.GetProperties(row).Find(path, false);
            if (pd != null && !pd.IsReadOnly) { pd.SetValue(row, Convert(value, pd.PropertyType)); return; }
            var f = row.GetType().GetField(path, BindingFlags.Public | BindingFlags.Instance);
            f?.SetValue(row, Convert(value, f.FieldType));
        }

        public static object Convert(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            if (type.IsInstanceOfType(value)) return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (value is string s && s == "" && t != typeof(string)) return type.IsValueType && t == type ? Activator.CreateInstance(t) : null;
                return t.IsEnum ? Enum.ToObject(t, value) : System.Convert.ChangeType(value, t);
            }
            catch { return value; }
        }

        public static object KeyOf(object obj)
        {
            if (obj == null) return null;
            for (var t = obj.GetType(); t != null; t = t.BaseType)
                foreach (var m in t.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if ((m is PropertyInfo || m is FieldInfo) && m.GetCustomAttributes(true).Any(a => a.GetType().Name == "KeyAttribute"))
                        return m is PropertyInfo p ? p.GetValue(obj) : ((FieldInfo)m).GetValue(obj);
            return null;
        }

        public static string DisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is DateTime d) return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString();
            return value.ToString();
        }
    }
}

namespace DevExpress.Data.Linq { public class LinqServerModeSource : System.ComponentModel.Component { } }
namespace DevExpress.Data.Linq.Helpers { public class ExpressionEvaluator { } }
