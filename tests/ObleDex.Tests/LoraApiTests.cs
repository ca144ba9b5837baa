/*
 * Calls the LoRa HTTP API through APICalling and DigestAuthFixer against a local server, checking
 * the results and also the exact sequence of requests the server logged. Log renders that sequence
 * as method and path, adding 401 to every request the server refused, so the login handshake can
 * be asserted as one string.
 */
using System.Linq;
using LoraServer;
using Xunit;

namespace ObleDex.Tests
{
    /// <summary>APICalling and DigestAuthFixer against the LoRa server stand-in on 127.0.0.1, through the program's LoRa settings.</summary>
    public class LoraApiTests
    {
        static string Log(LoraServerStandIn server) =>
            string.Join(" ", server.Requests.Select(r => r.Method + " " + r.Path + (r.Authorized ? "" : " 401")));

        [Fact]
        public void AnUnauthorisedCallLogsInTakesATokenAndRepeatsOnceThenTheTokenServes()
        {
            using (var server = new Lora())
            {
                Assert.Equal("", APICalling.GetData("/api/nodes", null, "POST", "{\"devaddr\":\"0A0B0C0D\",\"profile\":\"A\"}"));
                Assert.Equal("[{\"devaddr\":\"0A0B0C0D\",\"profile\":\"A\"}]", APICalling.GetData("/api/nodes"));
                // The PUT's own result followed by the entity read back afterwards must make up
                // exactly the updated JSON.
                Assert.Equal("{\"devaddr\":\"0A0B0C0D\",\"profile\":\"B\"}", APICalling.GetData("/api/nodes", "0A0B0C0D", "PUT", "{\"devaddr\":\"0A0B0C0D\",\"profile\":\"B\"}") + server.Entity("/api/nodes/0A0B0C0D"));
                Assert.Equal("", APICalling.GetData("/api/nodes", "0A0B0C0D", "DELETE"));
                // The first POST is refused, so the client logs in through GET /api/servers
                // (refused once, then accepted), fetches a token and repeats the POST exactly
                // once. Every later call carries the token and gets no 401.
                Assert.Equal("POST /api/nodes 401 GET /api/servers 401 GET /api/servers GET /api/token POST /api/nodes GET /api/nodes PUT /api/nodes/0A0B0C0D DELETE /api/nodes/0A0B0C0D",
                    Log(server));
                Assert.Null(server.Entity("/api/nodes/0A0B0C0D"));
            }
        }

        [Fact]
        public void AWrongPasswordOrAMissingEntityGivesNullWithTheError()
        {
            using (var server = new Lora("wrong"))
            {
                Assert.Null(APICalling.GetData("/api/nodes"));
                // A failed login returns null and leaves its message in APICalling.Error; a
                // missing entity below does the same with the server's text.
                Assert.Equal("Ошибка при авторизации на API-сервере", APICalling.Error);
            }
            using (var server = new Lora())
            {
                Assert.Null(APICalling.GetData("/api/nodes", "FFFF"));
                Assert.Equal("Not found", APICalling.Error);
            }
        }

        [Fact]
        public void DigestLoginRegistersANodeAndItsDevice()
        {
            using (var server = new Lora())
            {
                var fixer = new DigestAuthFixer();
                // Init logs in with the given credentials and returns false for a wrong password,
                // as the last assertion shows.
                Assert.True(fixer.Init(server.Host, "Admin", "secret"));
                Assert.True(fixer.SetDevice(new Device { DevAddr = "01020304", DevEUI = "00AA", AppKey = "K1", AppsKey = "K2", NwksKey = "K3", ServerProfile = "P", Latitude = 55.5f, Longitude = 37.25f }));
                // The float coordinates are written into the node's location as "55.5, 37.25", and
                // fcntdown starts at 0.
                Assert.Equal("{\"devaddr\":\"01020304\",\"appskey\":\"K2\",\"nwkskey\":\"K3\",\"profile\":\"P\",\"location\":\"55.5, 37.25\",\"fcntdown\":0}", server.Entity("/api/nodes/01020304"));
                Assert.Equal("{\"deveui\":\"00AA\",\"appkey\":\"K1\",\"profile\":\"P\",\"node\":\"01020304\"}", server.Entity("/api/devices/00AA"));
                Assert.False(new DigestAuthFixer().Init(server.Host, "Admin", "bad"));
            }
        }
    }
}
