using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using PowerExt;
using Xunit;
using static ObleDex.Tests.MainWindowTests;

namespace ObleDex.Tests
{
    /// <summary>More of Main3's jobs behind the licence: driver actions, the data tab, the Itelma correction, plug-ins and error feedback.</summary>
    public class MainWindowMoreTests
    {
        [Fact]
        public void TheDriverActionsOfTheSelectedDeviceAreListedAndOneRunsToItsEnd()
        {
            using (var w = new Window(Metered))
            {
                w.Get<XtraTabControl>("xtraTabControl1").SelectedTabPage = w.Get<XtraTabPage>("tabAction");
                w.Focus("Счётчик А");
                var list = w.Get<ListView>("devOpsListView");
                Assert.Equal(new[] { "Чтение заводского номера", "Синхронизация времени" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(0, list.SelectedIndices[0]);

                list.Items[1].Selected = true;
                list.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Выполнить").PerformClick();
                var f = Application.OpenForms.OfType<FProgressAction>().Single();
                var bClose = f.Controls.Find("bClose", true)[0];
                var log = (TreeView)f.Controls.Find("treeLog", true)[0];
                for (var until = DateTime.Now.AddSeconds(10); DateTime.Now < until && !(bClose.Text == "Закрыть" && log.Nodes.Count > 0);)
                    Application.DoEvents();
                Assert.StartsWith("Синхронизация времени: Меркурий", log.Nodes[0].Text);
                Assert.Contains("Время установлено", log.Nodes[0].Text);

                // Closing the finished window reloads the device's data node.
                var data = w.Node("База данных");
                data.Nodes.Clear();
                Click(bClose);
                Assert.Empty(Application.OpenForms.OfType<FProgressAction>());
                Assert.Equal(new[] { "Энергия" }, Children(data));
            }
        }
    }
}
