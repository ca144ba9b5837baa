using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using LoraServer;
using MSSQLDrvDotNet;
using ObleDex.Properties;
using PowerExt;
using Xunit;

namespace ObleDex.Tests
{
    /// <summary>What the tests share: a fresh database, a form's private fields and handlers, a shown form.</summary>
    static class Helpers
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static string NewDb() => "test-" + Guid.NewGuid();
        public static dbPowerExtDataContext Open(string db) => new dbPowerExtDataContext(XpoDefault.GetDataLayer(db, AutoCreateOption.DatabaseAndSchema));

        /// <summary>A field of o, declared in its class or a base class.</summary>
        public static T Field<T>(object o, string name)
        {
            for (var t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, Members) is FieldInfo f) return (T)f.GetValue(o);
        }

        /// <summary>Runs an event handler of o (declared in its class or a base class) with o as sender; its exception is thrown as it is.</summary>
        public static void Call(object o, string handler, EventArgs e = null)
        {
            for (var t = o.GetType(); ; t = t.BaseType)
                if (t.GetMethod(handler, Members) is MethodInfo m)
                {
                    try { m.Invoke(o, new object[] { o, e ?? EventArgs.Empty }); }
                    catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
                    return;
                }
        }

        public static T Shown<T>(T f) where T : Form { f.Show(); Application.DoEvents(); return f; }
        public static int Handle(ColumnView v, object row) => Enumerable.Range(0, v.RowCount).First(h => v.GetRow(h) == row);

        /// <summary>The user clicks the grid's cell of row and column.</summary>
        public static DataGridView ClickCell(ColumnView v, object row, GridColumn column)
        {
            var g = Field<DataGridView>(v.GridControl, "grid");
            FocusOn(g);
            g.CurrentCell = g.Rows[Handle(v, row)].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.Tag == column);
            Application.DoEvents();
            return g;
        }

        /// <summary>The user clicks the cell and presses F2: its editor opens (null where the view refuses it).</summary>
        public static BaseEdit OpenCell(ColumnView v, object row, GridColumn column)
        {
            ClickCell(v, row, column).BeginEdit(true);
            Application.DoEvents();
            return v.ActiveEditor;
        }

        /// <summary>The user types the text into the editor, or picks the item with that text, the date or the number.</summary>
        public static void TypeInto(BaseEdit editor, object value)
        {
            switch (editor.Controls[0])
            {
                case ComboBox c when c.DropDownStyle == ComboBoxStyle.DropDownList: c.SelectedIndex = c.Items.IndexOf(value); break;
                case DateTimePicker p: p.Checked = true; p.Value = (DateTime)value; break;
                case NumericUpDown n: n.Value = Convert.ToDecimal(value); break;
                case Control c: c.Text = (string)value; break;
            }
            Application.DoEvents();
        }

        /// <summary>The user opens the editor's list with its arrow and picks the item with that text.</summary>
        public static void Pick(BaseEdit editor, string text)
        {
            var list = (ComboBox)editor.Controls[0];
            list.DroppedDown = true;
            TypeInto(editor, text);
            list.DroppedDown = false;
        }

        /// <summary>The user edits the cell: its editor opens, the value is typed or picked, Enter posts it.</summary>
        public static void EditCell(ColumnView v, object row, GridColumn column, object value)
        {
            var editor = OpenCell(v, row, column);
            TypeInto(editor, value);
            Key(editor.Controls[0], Keys.Enter);
        }

        /// <summary>The user presses key in the focused control c.</summary>
        public static void Key(Control c, Keys key) { typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(key) }); Application.DoEvents(); }

        /// <summary>The user clicks c: the focus moves to it.</summary>
        public static void FocusOn(Control c) { c.Focus(); Application.DoEvents(); }

        /// <summary>The user clicks the tree's node: the tree takes the focus, if the window lets it, and the node is selected.</summary>
        public static TreeView ClickNode(TreeList t, TreeListNode n)
        {
            var view = Field<TreeView>(t, "view");
            FocusOn(view);
            view.SelectedNode = Field<Dictionary<TreeListNode, TreeNode>>(t, "viewNodes")[n];
            Application.DoEvents();
            return view;
        }

        /// <summary>The user double-clicks the tree's node (on the text of column, by default the first): it is focused and its editor opens.</summary>
        public static void DoubleClickNode(TreeList t, TreeListNode n, DevExpress.XtraTreeList.Columns.TreeListColumn column = null)
        {
            var view = ClickNode(t, n);
            var tn = view.SelectedNode;
            var x = tn.Bounds.X + t.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).TakeWhile(c => c != column && column != null).Sum(c => TextRenderer.MeasureText(n.GetDisplayText(c) + "  |  ", view.Font).Width);
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", Members).Invoke(view, new object[] { new TreeNodeMouseClickEventArgs(tn, MouseButtons.Left, 2, x + 2, tn.Bounds.Y) });
            Application.DoEvents();
        }

        /// <summary>The user Ctrl+clicks the tree's node: it is focused and joins the selection.</summary>
        public static void CtrlClickNode(TreeList t, TreeListNode n)
        {
            using (new MainWindowTests.Modifiers(Keys.Control)) ClickNode(t, n);
        }

        /// <summary>The window's focused control, where the user's keys go.</summary>
        public static Control Focused(Form f) { Control c = f; while (c is ContainerControl cc && cc.ActiveControl != null) c = cc.ActiveControl; return c; }

        /// <summary>The user types text: it goes to the window's focused control, which is returned.</summary>
        public static Control TypeKeys(Form f, string text) { var c = Focused(f); c.Text = text; Application.DoEvents(); return c; }
    }

    /// <summary>A connection list with one MSSQL entry over a new database, named by OBLEDEX_DB_INI until disposed.</summary>
    sealed class ConnectionList : IDisposable
    {
        readonly string ini = Path.Combine(Path.GetTempPath(), "obledex-" + Guid.NewGuid() + ".ini"), old = Environment.GetEnvironmentVariable("OBLEDEX_DB_INI");

        public ConnectionList(string text = null)
        {
            File.WriteAllText(ini, text ?? "[{" + Guid.NewGuid() + "}]\nName=Учёт\nCLSID={332883DE-EFB1-4E04-BBD9-CAE0C3C3484E}\nSettings=Server=127.0.0.1;Database=db" + Guid.NewGuid().ToString("N") + "\nLastLogin=admin\n");
            Environment.SetEnvironmentVariable("OBLEDEX_DB_INI", ini);
        }

        /// <summary>A new connection to the listed database.</summary>
        public TDatabase Connect()
        {
            var db = new TDatabase(DBInfo.enumAvalDBs()[0]);
            Assert.True(db.Connect(false), db.Error);
            return db;
        }

        public void Dispose() { Environment.SetEnvironmentVariable("OBLEDEX_DB_INI", old); File.Delete(ini); }
    }

    /// <summary>The LoRa server stand-in, started, with the program's LoRa settings pointed at it (or at port) until disposed.</summary>
    sealed class Lora : LoraServerStandIn, IDisposable
    {
        readonly object[] old = { APISettings.LoRaIP, APISettings.LoRaPort, APISettings.LoRaUserName, APISettings.LoRaPassword,
            Settings.Default.LoRaIP, Settings.Default.LoRaPort, Settings.Default.LoraUserName, Settings.Default.LoraPassword };

        public Lora(string password = "secret", int port = 0) : base("Admin", "secret")
        {
            Start();
            Set("127.0.0.1", port > 0 ? port : Port, "Admin", password);
        }

        static void Set(string ip, int port, string user, string password)
        {
            var s = Settings.Default;
            s.LoRaIP = APISettings.LoRaIP = ip; s.LoRaPort = APISettings.LoRaPort = port; s.LoraUserName = APISettings.LoRaUserName = user; s.LoraPassword = APISettings.LoRaPassword = password;
            APICalling.GetSettings();
        }

        public new void Dispose()
        {
            base.Dispose();
            Set((string)old[4], (int)old[5], (string)old[6], (string)old[7]);
            APISettings.LoRaIP = (string)old[0]; APISettings.LoRaPort = (int)old[1]; APISettings.LoRaUserName = (string)old[2]; APISettings.LoRaPassword = (string)old[3];
        }
    }
}
