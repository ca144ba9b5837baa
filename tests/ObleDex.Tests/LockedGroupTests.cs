/*
 * Drives the locked-group logic, the schedule forms and the LoRa registration form against a local
 * LoRa server and a fresh database per test, then checks both what reached the server and what was
 * committed. Server traffic is read through Frames, which parses the transmit-frame requests
 * logged after a given request count. Each step therefore records server.Requests.Length before
 * acting and compares only the frames that step caused. Lamp and Schedule build the devices and
 * the one-scenario schedule the tests share, and Dialogs answers and counts modal messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LoraServer;
using Newtonsoft.Json.Linq;
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>Locked groups and their schedules (LockedGroupLogic, the schedule forms) and LoRa registration, against the LoRa server stand-in.</summary>
    public class LockedGroupTests
    {
        /// <summary>The frames queued on the server since skip: (devaddr, port, confirmed, data).</summary>
        internal static List<(string, int, bool, string)> Frames(LoraServerStandIn server, int skip = 0) =>
            server.Requests.Skip(skip).Where(r => r.Method == "POST" && r.Path == "/api/txframes" && r.Authorized).Select(r => JObject.Parse(r.Body))
                .Select(j => ((string)j["devaddr"], (int)j["port"], (bool)j["confirmed"], (string)j["data"])).ToList();

        /// <summary>
        /// The serial number is "EUI" followed by the code, so a null code still yields the serial
        /// "EUI" while code itself stays null; the fault test relies on this for a device without
        /// an address.
        /// </summary>
        static acc_RealDevice Lamp(dbPowerExtDataContext ctx, string code, acc_groups group = null) =>
            new acc_RealDevice(ctx) { Name = "Светильник " + code, code = code, SERIAL_NUM = "EUI" + code, group = group };

        internal static schedules Schedule(dbPowerExtDataContext ctx, string name)
        {
            // One scenario with three switch points. crc comes from the same content object that
            // data is serialised from, so the two agree without any form being involved.
            var content = new ScheduleContent { Scenarios = { new ScheduleContent.Scenario { Name = "Будни", Points = "18:00=100; 23:30=40; 06:30=0" } } };
            return new schedules(ctx) { name = name, data = content.ToString(), crc = content.Crc };
        }

        /// <summary>
        /// Eight upper-case hex digits. A negative int prints as its two's-complement bits, so -1
        /// gives FFFFFFFF, the same form the crc takes inside frames.
        /// </summary>
        static string Hex(int crc) => crc.ToString("X8");

        [Fact]
        public void ALockedGroupTakesDevicesAndItsScheduleThroughTheLoraServer()
        {
            using (var server = new Lora())
            {
                // With FF000001 already taken on the server before the group is made, the new
                // group's channel is expected at FF000002, as asserted below.
                APICalling.GetData("/api/multicast_channels", null, "POST", "{\"devaddr\":\"FF000001\"}");
                var db = NewDb(); var ctx = Open(db);
                var group = new acc_groups(ctx);
                // Name and the locked flag are set only after creation, so creation depends on the
                // server alone.
                Assert.True(LockedGroupLogic.CreateNewLockedGroup(group));
                group.Name = "Улица Ленина"; group.locked = true;
                var channel = JObject.Parse(server.Entity("/api/multicast_channels/FF000002"));
                Assert.Equal("FF000002", group.devaddr);
                // The expected join payload is "01", the channel address and its two session keys
                // as the server stored them, so the test never needs to know how the keys were
                // made.
                var join = "01FF000002" + channel["nwkskey"] + channel["appskey"];

                // Moved by the menu from no group: the device is told its group.
                var lamp1 = Lamp(ctx, "0A000001");
                // MoveDeviceToGroup expects the caller to have set old_group and group already, as
                // the menu does; old_group is null here because the lamp had no group.
                lamp1.old_group = lamp1.group; lamp1.group = group;
                int n = server.Requests.Length;
                LockedGroupLogic.MoveDeviceToGroup(lamp1, group);
                Assert.Equal(new[] { ("0A000001", LockedGroupLogic.PortJoin, true, join) }, Frames(server, n));

                // A move into a group the server does not know stays pending; cancelling it returns the device.
                var other = new acc_groups(ctx) { Name = "Чужая", locked = true, devaddr = "FF0000AA" };
                var lamp2 = Lamp(ctx, "0A000002", group);
                // Committing makes the lamp's current group the stored one, which cancelling the
                // move must bring back.
                ctx.CommitChanges();
                lamp2.old_group = group; lamp2.group = other;
                using (var d = new Dialogs(DialogResult.OK))
                {
                    // other is unknown to the server, so the move is expected to stay pending
                    // (IsMoving) instead of completing.
                    LockedGroupLogic.MoveDeviceToGroup(lamp2, other);
                    Assert.True(lamp2.IsMoving);
                    n = server.Requests.Length;
                    // Cancelling shows one message and re-sends the join for the original group,
                    // as the frame check after the block expects.
                    LockedGroupLogic.CancelMove(lamp2);
                    Assert.Single(d.Shown);
                }
                Assert.Equal(new[] { ("0A000002", LockedGroupLogic.PortJoin, true, join) }, Frames(server, n));
                // A new session sees committed rows only, so this proves that CancelMove committed
                // the device back to its group with old_group cleared.
                var stored = Open(db).GetObjectByKey<acc_RealDevice>(lamp2.Id_RealDevice);
                Assert.Equal((group.id, (acc_groups)null), (stored.group.id, stored.old_group));

                // The group's schedule replaces the one it had; sent once to the group's address, then to one device.
                var old = Schedule(ctx, "Зима"); old.group = group;
                var sch = Schedule(ctx, "Лето");
                LockedGroupLogic.AssignScheduleToGroup(group, sch);
                ctx.CommitChanges();
                Assert.Equal(new[] { "Лето" }, group.schedulesCollection.Select(s => s.name));
                // Setting old_group again marks lamp2 as still moving, so the group send below
                // must leave its crc at 0 while lamp1 takes the schedule's crc.
                lamp2.old_group = other;
                n = server.Requests.Length;
                LockedGroupLogic.SendScheduleToAllDevicesInGroup(group, sch);
                var frames = Frames(server, n);
                // Fourteen frames in all: one leading frame, twelve more, then a closing frame
                // carrying the crc. Every one goes unconfirmed to the group's address.
                Assert.Equal(1 + 12 + 1, frames.Count);
                Assert.All(frames, f => Assert.Equal(("FF000002", LockedGroupLogic.PortSchedule, false), (f.Item1, f.Item2, f.Item3)));
                Assert.Equal("020003061E00120064171E28", frames[0].Item4);
                // Index 13 is the last of the fourteen frames.
                Assert.Equal("0401" + Hex(sch.crc), frames[13].Item4);
                Assert.Equal((sch.crc, 0), (lamp1.crc, lamp2.crc));

                n = server.Requests.Length;
                LockedGroupLogic.SendScheduleToSingleDevice(lamp2, sch);
                // The same fourteen frames go to a single device, confirmed, and its crc is
                // updated even though it is still marked as moving.
                Assert.Equal(14, Frames(server, n).Count(f => f.Item1 == "0A000002" && f.Item3));
                Assert.Equal(sch.crc, lamp2.crc);

                n = server.Requests.Length;
                // The control frame carries the schedule's crc. Sent to the group it goes
                // unconfirmed to the multicast address; sent to a device it goes confirmed to the
                // device's own address, in call order.
                LockedGroupLogic.StartScheduleControlOperation(group);
                LockedGroupLogic.StartScheduleControlOperation(lamp1);
                Assert.Equal(new[] { ("FF000002", LockedGroupLogic.PortControl, false, "05" + Hex(sch.crc)), ("0A000001", LockedGroupLogic.PortControl, true, "05" + Hex(sch.crc)) },
                    Frames(server, n));
            }
        }

        [Fact]
        public void ScenariosAppliedToCalendarDaysMakeTheScheduleAndItsCrc()
        {
            var db = NewDb(); var ctx = Open(db);
            var sch = new schedules(ctx) { name = "Лето" };
            ctx.CommitChanges();
            using (var f = new ApplyScenariosToCalendarDaysForm(ctx, sch))
            {
                f.Show();
                var grid = Field<DataGridView>(f, "gridScenarios");
                // The hour 6:30 without a leading zero must be accepted just like 06:30.
                grid.Rows.Add("Будни", "18:00=100; 23:30=40; 6:30=0");
                grid.Rows.Add("Лишний", "12:00=100");
                grid.Rows.Add("Праздник", "17:00=100;07:00=0");
                // Rows added in code raise no end-of-edit event, so the handler is invoked by
                // reflection for the second row's points cell (column 1, row 1), as if the user
                // had just finished editing it.
                f.GetType().GetMethod("gridScenarios_CellEndEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(1, 1) });
                var calendar = Field<MonthCalendar>(f, "calendar");
                using (var shot = new System.Drawing.Bitmap(calendar.Width, calendar.Height))
                {
                    // The day grid (the calendar's middle third) shows the days' numbers in black.
                    calendar.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, shot.Width, shot.Height));
                    // Finding pixels darker than 0.3 brightness in the middle third of the
                    // rendered calendar shows that the day numbers are drawn visibly.
                    Assert.Contains(Enumerable.Range(shot.Height / 3, shot.Height / 3).SelectMany(y => Enumerable.Range(0, shot.Width).Select(x => shot.GetPixel(x, y))), c => c.GetBrightness() < 0.3);
                }
                // Three consecutive days across the turn of the year get the scenario at combo
                // index 2, then one later day gets index 1; combo indexes follow the grid's row
                // order.
                calendar.SelectionRange = new SelectionRange(new DateTime(2025, 12, 31), new DateTime(2026, 1, 2));
                Field<ComboBox>(f, "cbScenario").SelectedIndex = 2;
                Field<DevExpress.XtraEditors.SimpleButton>(f, "bApply").PerformClick();
                calendar.SelectionRange = new SelectionRange(new DateTime(2026, 1, 3), new DateTime(2026, 1, 3));
                Field<ComboBox>(f, "cbScenario").SelectedIndex = 1;
                Field<DevExpress.XtraEditors.SimpleButton>(f, "bApply").PerformClick();
                // The scenario "Лишний" deleted by its row header and Delete: its day goes back to the first, "Праздник" keeps its days.
                FocusOn(grid);
                // Selecting the whole row 1 with the current cell on it makes Delete remove the
                // scenario rather than clear a cell.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.Rows[1].Selected = true;
                Key(grid, Keys.Delete);
                // The day of the removed scenario falls back to the first scenario and leaves the
                // list, which shows only days off the first scenario. The surviving scenario is
                // renumbered as 2.
                Assert.Equal(new[] { "01.01 - 2. Праздник", "02.01 - 2. Праздник", "31.12 - 2. Праздник" }, Field<ListBox>(f, "listDays").Items.Cast<string>());
                Field<DevExpress.XtraEditors.SimpleButton>(f, "bOK").PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            // Read through a new session, so only what OK committed counts.
            var stored = Open(db).GetObjectByKey<schedules>(sch.id);
            var content = ScheduleContent.Parse(stored.data);
            Assert.Equal(new[] { "Будни", "Праздник" }, content.Scenarios.Select(s => s.Name));
            // Days has 366 slots indexed from 0 and holds scenario indexes; exactly slots 0, 1 and
            // 365 hold 1, the surviving second scenario.
            Assert.Equal(new[] { 0, 1, 365 }, Enumerable.Range(0, 366).Where(i => content.Days[i] == 1));
            // The crc is the CRC-32 of the frames before the last, as the device computes it.
            var frames = content.Frames();
            // The stored crc is checked against an independent CRC-32 over the concatenated bytes
            // of every frame except the last, since the last frame is the one that carries the
            // crc.
            Assert.Equal(Crc32(frames.Take(frames.Count - 1).SelectMany(x => x)), stored.crc);
            Assert.Equal("0301010100", BitConverter.ToString(frames[2]).Replace("-", "").Substring(0, 10));
        }

        /// <summary>
        /// Bitwise reflected CRC-32: start with all ones, pass each byte through eight shift steps
        /// with polynomial 0xEDB88320, and complement at the end. With no input the register stays
        /// 0xFFFFFFFF and the result is 0. The cast to int keeps all 32 bits, so results above
        /// 0x7FFFFFFF come out negative, just as crc is stored.
        /// </summary>
        static int Crc32(IEnumerable<byte> data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in data)
            {
                uint c = (crc ^ b) & 0xFF;
                // Each step drops the low bit and folds in the polynomial when that bit was set;
                // after eight steps c is the table value for this byte.
                for (int i = 0; i < 8; i++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                crc = c ^ (crc >> 8);
            }
            return (int)~crc;
        }

        [Fact]
        public void TheScheduleManagerAddsRenamesEditsAndDeletesSchedules()
        {
            var db = NewDb(); var ctx = Open(db);
            new schedules(ctx) { name = "Зима" };
            ctx.CommitChanges();
            using (var f = new ScheduleManagerForm(ctx))
            {
                f.Show();
                var grid = Field<DataGridView>(f, "gridSchedules");
                // bAdd appends an empty row at index 1, under the existing schedule, and the test
                // names it directly in the cell.
                Field<DevExpress.XtraEditors.SimpleButton>(f, "bAdd").PerformClick();
                grid.Rows[1].Cells[0].Value = "Лето";
                // The callback plays the edit dialog: it adds one scenario and presses OK, and its
                // return value is what the manager gets from its modal call.
                using (new Dialogs(d =>
                {
                    Field<DataGridView>(d, "gridScenarios").Rows.Add("Ночь", "20:00=100;05:00=0");
                    Field<DevExpress.XtraEditors.SimpleButton>(d, "bOK").PerformClick();
                    return d.DialogResult;
                }))
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "bEdit").PerformClick();
                // Reading through a new session proves the dialog's OK committed a non-zero crc;
                // the grid's second column shows that crc as eight hex digits.
                var crc = Open(db).Query<schedules>().Single(s => s.name == "Лето").crc;
                Assert.NotEqual(0, crc);
                Assert.Equal(crc.ToString("X8"), grid.Rows[1].Cells[1].Value);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // Deleting the first row asks for confirmation, and Yes lets it go, leaving only
                // the new schedule.
                using (new Dialogs(DialogResult.Yes))
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "bDelete").PerformClick();
                Assert.Equal(1, grid.RowCount);
            }
            Assert.Equal(new[] { "Лето" }, Open(db).Query<schedules>().Select(s => s.name));
        }

        [Fact]
        public void LoraRegistrationRegistersTheCheckedManageableDevices()
        {
            // The saved address is an old one until the user saves the server's in LoRa → "Настройки API…".
            using (var server = new Lora(port: 1))
            {
                using (var api = Shown(new APISettings()))
                {
                    // The dialog saves the real port into the program's LoRa settings, so the
                    // registration form below connects to the running server.
                    api.n_LoRaPort.EditValue = (decimal)server.Port;
                    Field<DevExpress.XtraEditors.SimpleButton>(api, "okButton").PerformClick();
                }
                var db = NewDb(); var ctx = Open(db);
                var addr = new acc_PostAdress(ctx) { Name = "Ленина, 1", Latitude = 55.5, Longitude = 37.25 };
                var a = Lamp(ctx, "0A000001"); a.Post_Address = addr;
                var b = Lamp(ctx, "0A000002");
                // A device without a serial number is not offered; neither is the child device on
                // the next line, so the grid lists only the two top-level lamps.
                new acc_RealDevice(ctx) { Name = "Без номера", code = "0A000003" };
                new acc_RealDevice(ctx) { Name = "Канал", code = "0A000004", SERIAL_NUM = "E4", Parent = b };
                ctx.CommitChanges();
                using (var f = new FLoraRegistration(ctx))
                {
                    f.Show();
                    var label = Field<DevExpress.XtraEditors.LabelControl>(f, "lServer");
                    Assert.Equal("LoRa-сервер: 127.0.0.1:" + server.Port, label.Text);
                    // Both labels must be at least their preferred height, so their text is not
                    // cut off.
                    Assert.All(new[] { label, Field<DevExpress.XtraEditors.LabelControl>(f, "lProfile") }, l => Assert.True(l.Height >= l.PreferredHeight));
                    var grid = Field<DataGridView>(f, "gridDevices");
                    Assert.Equal(new[] { "0A000001", "0A000002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                    Field<TextBox>(f, "tbProfile").Text = "Class C";
                    // Cells 4 to 6 hold three keys: the first becomes the device's appkey, the
                    // second and third the node's appskey and nwkskey. Row 1 is checked with no
                    // keys, so it is reported rather than registered.
                    grid.Rows[0].SetValues(true, null, "0A000001", "EUI0A000001", "K1", "K2", "K3");
                    grid.Rows[1].Cells[0].Value = true;
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "bRegister").PerformClick();
                    Assert.Equal(new object[] { "зарегистрировано", "не заданы ключи" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[7].Value));
                    // The node's location comes from the address's latitude and longitude, and its
                    // profile from the text box.
                    Assert.Equal("{\"devaddr\":\"0A000001\",\"appskey\":\"K2\",\"nwkskey\":\"K3\",\"profile\":\"Class C\",\"location\":\"55.5, 37.25\",\"fcntdown\":0}", server.Entity("/api/nodes/0A000001"));
                    Assert.Equal("{\"deveui\":\"EUI0A000001\",\"appkey\":\"K1\",\"profile\":\"Class C\",\"node\":\"0A000001\"}", server.Entity("/api/devices/EUI0A000001"));
                    // After the status cell is cleared, Check queries the server again: row 0 is
                    // found registered, row 1 is reported absent.
                    grid.Rows[0].Cells[7].Value = null;
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "bCheck").PerformClick();
                    Assert.Equal(new object[] { "зарегистрировано", "нет" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[7].Value));
                }
            }
            Properties.Settings.Default.Save();
        }

        [Fact]
        public void FaultsOfTheLoraServerOrOfAGroupAreReportedAndChangeNothing()
        {
            var db = NewDb(); var ctx = Open(db);
            var group = new acc_groups(ctx) { Name = "Без адреса", locked = true };
            var sch = Schedule(ctx, "Лето");
            var lamp = Lamp(ctx, "0A000001", group);
            // With no code this device has no address to send to.
            var noCode = Lamp(ctx, null, group);
            // Nothing listens on the port: no group is made.
            using (new Lora(port: new LoraServerStandIn("Admin", "secret").Port))
            using (var d = new Dialogs(DialogResult.OK))
            {
                // With no server answering, creation fails with a single message and leaves
                // devaddr unset.
                Assert.False(LockedGroupLogic.CreateNewLockedGroup(group));
                Assert.Single(d.Shown);
            }
            Assert.Null(group.devaddr);
            using (var server = new Lora())
            using (var d = new Dialogs(DialogResult.OK))
            {
                // A group without a channel address gets no schedule; a device without an address is named and keeps its crc.
                LockedGroupLogic.SendScheduleToAllDevicesInGroup(group, sch);
                LockedGroupLogic.SendScheduleToDeviceList(new[] { noCode, lamp }, sch);
                // One message for the group without a channel address and one naming the device
                // without an address; only lamp's fourteen frames reach the server, and only its
                // crc changes.
                Assert.Equal(2, d.Shown.Count);
                Assert.Equal(14, Frames(server).Count);
                Assert.Equal((0, sch.crc), (noCode.crc, lamp.crc));
            }
        }

        [Fact]
        public void AWrongSwitchPointIsRefusedByTheScheduleDialog()
        {
            var db = NewDb(); var ctx = Open(db);
            var sch = new schedules(ctx) { name = "Лето" };
            ctx.CommitChanges();
            using (var f = new ApplyScenariosToCalendarDaysForm(ctx, sch))
            using (var d = new Dialogs(DialogResult.OK))
            {
                f.Show();
                // 25 is not a valid hour. OK shows one message and keeps the dialog open, so
                // nothing is written: the stored crc stays 0 and data stays null.
                Field<DataGridView>(f, "gridScenarios").Rows.Add("Ночь", "25:00=100");
                Field<DevExpress.XtraEditors.SimpleButton>(f, "bOK").PerformClick();
                Assert.Single(d.Shown);
                Assert.Equal(DialogResult.None, f.DialogResult);
            }
            Assert.Equal((0, (string)null), (Open(db).GetObjectByKey<schedules>(sch.id).crc, sch.data));
        }
    }
}
