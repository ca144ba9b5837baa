using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MSSQLDrvDotNet;
using PowerCommon;
using PowerExt;
using Xunit;

namespace ObleDex.Tests
{
    /// <summary>Connecting to a database of the connection list, the licence, and a driver action run through FProgressAction.</summary>
    public class ConnectionTests
    {
        /// <summary>Writes a connection list with one MSSQL entry over a new database and points the program at it.</summary>
        static DBInfo NewEntry()
        {
            var ini = Path.Combine(Path.GetTempPath(), "obledex-" + Guid.NewGuid() + ".ini");
            File.WriteAllText(ini, "[{" + Guid.NewGuid() + "}]\nName=Учёт\nCLSID={332883DE-EFB1-4E04-BBD9-CAE0C3C3484E}\nSettings=Server=127.0.0.1;Database=db" + Guid.NewGuid().ToString("N") + "\nLastLogin=admin\n");
            Environment.SetEnvironmentVariable("OBLEDEX_DB_INI", ini);
            return DBInfo.enumAvalDBs()[0];
        }

        [Fact]
        public void ConnectOpensTheListedDatabaseAndASecondConnectionSeesCommittedData()
        {
            var first = new TDatabase(NewEntry());
            Assert.True(first.Connect(false), first.Error);
            Assert.Equal("127.0.0.1 | " + first.settings.Split('=').Last(), first.Server);
            new acc_RealDevice(first.Context) { Name = "Счётчик 1" };
            first.Context.SubmitChanges();

            var second = new TDatabase(DBInfo.enumAvalDBs()[0]);
            Assert.True(second.Connect(), second.Error);
            Assert.Equal(new[] { "Счётчик 1" }, second.Context.qit_acc_RealDevice.Select(r => r.Name));
            second.Disconnect();
            Assert.False(second.IsConnected);

            var unknown = new TDatabase(new DBInfo { id = "{00000000-0000-0000-0000-000000000001}", clsid = first.clsid });
            Assert.False(unknown.Connect());
            Assert.Contains(unknown.id, unknown.Error);
        }

        [Fact]
        public void TheLicenceRefuses()
        {
            var licCheck = new PowerDistributeInfo();
            Assert.Null(licCheck.NotifyIntf);
            Assert.Null(licCheck.Key.IncludedCompsByID(700));
        }

        [Fact]
        public void ADriverActionRunsToItsEndInFProgressAction()
        {
            var db = new TDatabase(NewEntry());
            Assert.True(db.Connect(false), db.Error);
            var dev = new devices(db.Context) { DEVICE_NAME = "Меркурий", DEVICE_NUMBER = "4455", DEVICE_CLSID = "{5CF3B7C8-93A6-40FE-B6B7-257EA35E603B}" };
            db.Context.SubmitChanges();

            // The device's actions, as the device panel lists them.
            var obj = StorageNetExt.CreateInstance(Type.GetTypeFromCLSID(new Guid(dev.DEVICE_CLSID)), true) as IDeviceObject;
            obj.Init(db.DBStorage.Devices.ByID(dev.DEVICE_ID));
            var action = obj.Actions.ByIndex(0);

            var f = new FProgressAction(db.Context.Storage);
            f.AddActionInfo(dev.DEVICE_ID, action.ID, "");
            f.Show();
            f.Run();
            var bClose = f.Controls.Find("bClose", true)[0];
            var log = (TreeView)f.Controls.Find("treeLog", true)[0];
            for (var until = DateTime.Now.AddSeconds(10); DateTime.Now < until && !(bClose.Text == "Закрыть" && log.Nodes.Count > 0); )
                Application.DoEvents();

            Assert.Equal("Закрыть", bClose.Text);
            var root = log.Nodes[0];
            Assert.StartsWith(action.Name + ": Меркурий", root.Text);
            Assert.EndsWith("Заводской номер: 4455", root.Text);
            Assert.Equal("Связь с устройством установлена", root.Nodes[0].Text);
            Assert.Equal(1, root.ImageIndex);
            f.Close();
        }
    }
}
