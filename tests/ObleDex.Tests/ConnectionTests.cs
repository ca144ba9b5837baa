/*
 * Connects to a database of the connection list through TDatabase, checking the server text, that
 * a second connection reads what the first committed, and that an id absent from the list fails.
 */
using System.Linq;
using MSSQLDrvDotNet;
using PowerExt;
using Xunit;

namespace ObleDex.Tests
{
    /// <summary>Connecting to a database of the connection list (TDatabase).</summary>
    public class ConnectionTests
    {
        [Fact]
        public void ConnectOpensTheListedDatabaseAndASecondConnectionSeesCommittedData()
        {
            using (var list = new ConnectionList())
            {
                var first = list.Connect();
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
                // The error text names the unknown id.
                Assert.Contains(unknown.id, unknown.Error);
            }
        }
    }
}
