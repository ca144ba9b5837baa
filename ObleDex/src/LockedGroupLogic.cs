/*
 * Drives LoRa-server multicast groups for locked groups: it creates a channel address for a group,
 * sends join, schedule and control frames, and records which schedule crc each device was given.
 * Every public method calls APICalling.GetSettings before any server request, except
 * AssignScheduleToGroup, which makes none. All traffic ends in SendHex, which posts one frame to
 * /api/txframes. A failed call sets APICalling.Error, and Fail shows it in a warning box. Group
 * frames go to the group's devaddr unconfirmed; single-device frames go to the device code and are
 * confirmed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Управляемые (закрытые) группы: группе соответствует multicast-канал LoRa-сервера (acc_groups.devaddr), устройства
    /// (devaddr = code) получают через сервер команды: вход в группу, расписание группы, контроль расписания.
    /// </summary>
    public static class LockedGroupLogic
    {
        /// <summary>
        /// LoRa ports that carry the join, schedule and control commands; SendHex passes the port
        /// as given.
        /// </summary>
        public const int PortJoin = 10, PortSchedule = 11, PortControl = 12;
        const string NoGroup = "00000000", ZeroKey = "00000000000000000000000000000000";

        /// <summary>Заводит на сервере multicast-канал со свободным адресом и ключами и даёт его адрес группе.</summary>
        public static bool CreateNewLockedGroup(acc_groups group)
        {
            APICalling.GetSettings();
            var list = APICalling.GetData("/api/multicast_channels");
            if (list == null)
                return Fail("Не удалось получить список групп LoRa-сервера");
            // Taken addresses come from both the server's channels and every local group, compared
            // case-insensitively and without nulls, so a new address clashes with neither.
            var used = new HashSet<string>(JArray.Parse(list).Select(c => (string)c["devaddr"])
                .Concat(new XPQuery<acc_groups>(group.Session).Select(g => g.devaddr)).Where(a => a != null), StringComparer.OrdinalIgnoreCase);
            // Picks the lowest free n from 1 upward; with FF000001 and FF000002 taken, n ends at 3
            // and the address is FF000003.
            var n = 1;
            while (used.Contains(Address(n))) n++;
            var channel = new JObject(new JProperty("devaddr", Address(n)), new JProperty("appskey", NewKey()), new JProperty("nwkskey", NewKey()), new JProperty("fcntdown", 0));
            // A new channel starts with two fresh random keys and a down-counter of 0; a null
            // reply means the server rejected it, and the group is left unchanged.
            if (APICalling.GetData("/api/multicast_channels", null, "POST", channel.ToString(Formatting.None)) == null)
                return Fail("LoRa-сервер не создал группу");
            // Only the in-memory group gets the address; the caller must save it.
            group.devaddr = Address(n);
            return true;
        }

        /// <summary>
        /// Передаёт устройству команду войти в группу. Устройство остаётся в перемещении (old_group), пока оно
        /// не подтвердит вход или перемещение не отменят (CancelMove).
        /// </summary>
        public static void MoveDeviceToGroup(acc_RealDevice rd, acc_groups group)
        {
            APICalling.GetSettings();
            if (!Join(rd, group))
                Fail("Команда перемещения устройства " + rd.Name + " не передана");
            // The device is saved whether or not the command went out.
            rd.Save();
        }

        /// <summary>Возвращает устройство в прежнюю группу и сообщает ему её адрес.</summary>
        public static void CancelMove(acc_RealDevice rd)
        {
            if (rd?.old_group == null)
                return;
            APICalling.GetSettings();
            var back = rd.old_group;
            // The group is restored and old_group cleared before sending, so a failed send still
            // leaves the device back in its old group.
            rd.group = back;
            rd.old_group = null;
            // If the old group is not locked, Join gets null and sends the no-group address with
            // zero keys.
            if (!Join(rd, back.IsLocked ? back : null))
                Fail("Команда возврата устройства " + rd.Name + " в группу не передана");
            rd.Save();
            (rd.Session as UnitOfWork)?.CommitChanges();
        }

        /// <summary>У группы одно расписание: прежние снимаются с неё.</summary>
        public static void AssignScheduleToGroup(acc_groups gr, schedules sch)
        {
            // Every other schedule linked to the group is detached and saved first, so only sch
            // remains linked.
            foreach (var s in gr.schedulesCollection.Where(s => s != sch).ToList())
            {
                s.group = null;
                s.Save();
            }
            sch.group = gr;
            sch.Save();
        }

        /// <summary>Расписание передаётся один раз на адрес группы; его получают устройства, закончившие перемещение.</summary>
        public static void SendScheduleToAllDevicesInGroup(acc_groups group, schedules sch)
        {
            APICalling.GetSettings();
            // Frames go once to the group address; if any frame fails, no device crc is updated.
            if (!SendFrames(group.devaddr, PortSchedule, Frames(sch), false))
            {
                Fail("Расписание группе " + group.Name + " не передано");
                return;
            }
            // Devices still moving are skipped, since they may not have received the multicast.
            foreach (var dev in group.acc_RealDevices.Where(d => !d.IsMoving))
            {
                dev.crc = sch.crc;
                dev.Save();
            }
        }

        public static void SendScheduleToDeviceList(IEnumerable<acc_RealDevice> devices, schedules sch)
        {
            APICalling.GetSettings();
            // The schedule is split into frames once and reused for every device.
            var frames = Frames(sch);
            var failed = new List<string>();
            foreach (var dev in devices)
            {
                if (SendFrames(dev.code, PortSchedule, frames, true))
                {
                    dev.crc = sch.crc;
                    dev.Save();
                }
                else
                    failed.Add(dev.Name);
            }
            // One message lists all the devices that failed, and the loop continues past each
            // failure.
            if (failed.Any())
                Fail("Расписание не передано устройствам: " + string.Join(", ", failed));
        }

        public static void SendScheduleToSingleDevice(acc_RealDevice dev, schedules sch) => SendScheduleToDeviceList(new[] { dev }, sch);

        /// <summary>Команда контроля: устройства группы сверяют своё расписание с crc расписания группы и сообщают результат.</summary>
        public static void StartScheduleControlOperation(acc_groups group)
        {
            APICalling.GetSettings();
            if (!Send(group.devaddr, PortControl, Control(group), false))
                Fail("Команда контроля расписания группе " + group.Name + " не передана");
        }

        public static void StartScheduleControlOperation(acc_RealDevice dev)
        {
            APICalling.GetSettings();
            if (!Send(dev.code, PortControl, Control(dev.group), true))
                Fail("Команда контроля расписания устройству " + dev.Name + " не передана");
        }

        /// <summary>
        /// Address(3) = 0xFF000003, written as "FF000003"; n must stay small enough not to overflow
        /// uint.
        /// </summary>
        static string Address(int n) => (0xFF000000u + (uint)n).ToString("X8");

        static string NewKey()
        {
            var b = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(b);
            return Hex(b);
        }

        static string Hex(byte[] b) => BitConverter.ToString(b).Replace("-", "");

        static List<byte[]> Frames(schedules sch) => ScheduleContent.Parse(sch?.data).Frames();

        static byte[] Control(acc_groups group)
        {
            // Uses the crc of the group's first schedule, or 0 when there is no group or no
            // schedule.
            var crc = group?.schedulesCollection.FirstOrDefault()?.crc ?? 0;
            // Frame is 0x05 followed by the crc big-endian: crc 0x12345678 gives 05 12 34 56 78.
            return new byte[] { 0x05, (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc };
        }

        /// <summary>Команда входа в группу: адрес и ключи её канала; без управляемой группы - выход из групп.</summary>
        static bool Join(acc_RealDevice rd, acc_groups group)
        {
            // Defaults are used when the group is null or has no devaddr.
            string addr = NoGroup, nwk = ZeroKey, app = ZeroKey;
            if (!string.IsNullOrEmpty(group?.devaddr))
            {
                // The channel keys are read back from the server by address instead of being
                // stored locally.
                var ch = APICalling.GetData("/api/multicast_channels", group.devaddr);
                if (ch == null)
                    return false;
                var j = JObject.Parse(ch);
                addr = group.devaddr;
                nwk = (string)j["nwkskey"];
                app = (string)j["appskey"];
            }
            // Payload is "01" followed by the address and the network and application keys, all as
            // hex.
            return SendHex(rd.code, PortJoin, "01" + addr + nwk + app, true);
        }

        /// <summary>
        /// All stops at the first failed frame, so the frames after it are not sent.
        /// </summary>
        static bool SendFrames(string devaddr, int port, List<byte[]> frames, bool confirmed) => frames.All(f => Send(devaddr, port, f, confirmed));

        static bool Send(string devaddr, int port, byte[] data, bool confirmed) => SendHex(devaddr, port, Hex(data), confirmed);

        /// <summary>Кадр в очередь передачи LoRa-сервера.</summary>
        static bool SendHex(string devaddr, int port, string data, bool confirmed)
        {
            // Sets Error itself, since no server call is made, so Fail still has text to show.
            if (string.IsNullOrEmpty(devaddr))
            {
                APICalling.Error = "нет адреса";
                return false;
            }
            // Each frame gets a fresh frid, a 32-digit hex Guid.
            var frame = new JObject(new JProperty("frid", Guid.NewGuid().ToString("N")), new JProperty("devaddr", devaddr), new JProperty("port", port),
                new JProperty("confirmed", confirmed), new JProperty("data", data));
            return APICalling.GetData("/api/txframes", null, "POST", frame.ToString(Formatting.None)) != null;
        }

        static bool Fail(string text)
        {
            // Returns false so callers can write return Fail(...).
            MessageBox.Show(text + ": " + APICalling.Error, "LoRa-сервер", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
