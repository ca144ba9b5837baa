/*
 * Holds a schedule as scenarios plus a 366-entry day table and round-trips it through Json.NET via
 * Parse and ToString. ParsePoints validates one scenario's switch points and sorts them. Frames
 * turns the whole schedule into one frame per scenario, twelve month frames and a closing frame
 * with a CRC-32 of all earlier frame bytes. Crc recovers that value by rebuilding the frames.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace ObleDex
{
    /// <summary>
    /// Содержимое расписания управляемой группы (schedules.data): сценарии (точки переключения "ЧЧ:ММ=уровень")
    /// и номер сценария на каждый день високосного года. Устройству оно передаётся кадрами, crc - CRC-32 этих кадров.
    /// </summary>
    public class ScheduleContent
    {
        public class Scenario
        {
            public string Name { get; set; }
            public string Points { get; set; }
        }

        public List<Scenario> Scenarios { get; set; } = new List<Scenario>();
        public int[] Days { get; set; } = new int[366];

        /// <summary>
        /// Null or empty data gives an empty schedule whose 366 days are all zero; otherwise
        /// Json.NET fills the properties.
        /// </summary>
        public static ScheduleContent Parse(string data) =>
            string.IsNullOrEmpty(data) ? new ScheduleContent() : JsonConvert.DeserializeObject<ScheduleContent>(data);

        public override string ToString() => JsonConvert.SerializeObject(this);

        /// <summary>Индекс дня в Days (по високосному году).</summary>
        public static int DayIndex(DateTime date) => new DateTime(2000, date.Month, date.Day).DayOfYear - 1;

        /// <summary>Точки "ЧЧ:ММ=уровень" через ';' в порядке времени; ArgumentException при ошибке.</summary>
        public static List<(int hour, int minute, int level)> ParsePoints(string points)
        {
            var result = new List<(int, int, int)>();
            // Empty and blank segments are skipped, so "6:00=50;;" yields one point and null
            // yields an empty list.
            foreach (var p in (points ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                var kv = p.Split('=');
                // "H:mm" accepts hours 0..23 with one or two digits and two-digit minutes. The
                // level must parse as a byte no greater than 100, so "7:30=101", "7:30" or
                // "7:30=5=6" throw.
                if (kv.Length != 2 || !DateTime.TryParseExact(kv[0].Trim(), "H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var t)
                    || !byte.TryParse(kv[1].Trim(), out var level) || level > 100)
                    throw new ArgumentException("Неверная точка переключения \"" + p + "\" (нужно ЧЧ:ММ=уровень 0..100)");
                result.Add((t.Hour, t.Minute, level));
            }
            // Sorted by minutes since midnight, so "18:00=0;6:30=80" gives (6,30,80),(18,0,0); the
            // sort is stable, so equal times keep input order.
            return result.OrderBy(x => x.Item1 * 60 + x.Item2).ToList();
        }

        /// <summary>Кадры расписания: по кадру на сценарий (0x02), на месяц (0x03) и итоговый кадр с crc (0x04).</summary>
        public List<byte[]> Frames()
        {
            var frames = new List<byte[]>();
            for (var i = 0; i < Scenarios.Count; i++)
            {
                var pts = ParsePoints(Scenarios[i].Points);
                // A scenario frame is 0x02, the scenario index and the point count, then three
                // bytes per point: hour, minute, level.
                frames.Add(new byte[] { 0x02, (byte)i, (byte)pts.Count }.Concat(pts.SelectMany(p => new[] { (byte)p.hour, (byte)p.minute, (byte)p.level })).ToArray());
            }
            // A running offset walks Days by leap-year month lengths: January takes entries 0..30,
            // February (29 days) takes 31..59, and the twelve months use all 366.
            for (int m = 1, day = 0; m <= 12; m++)
            {
                var n = DateTime.DaysInMonth(2000, m);
                frames.Add(new byte[] { 0x03, (byte)m }.Concat(Days.Skip(day).Take(n).Select(d => (byte)d)).ToArray());
                day += n;
            }
            // The CRC covers every byte of the scenario and month frames in order, excluding the
            // closing frame, and is stored most significant byte first.
            var crc = Crc32(frames.SelectMany(f => f));
            frames.Add(new byte[] { 0x04, (byte)Scenarios.Count, (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
            return frames;
        }

        public int Crc
        {
            get
            {
                // Rebuilds all frames on every read, so it can throw ArgumentException from
                // ParsePoints.
                var last = Frames().Last();
                return (last[2] << 24) | (last[3] << 16) | (last[4] << 8) | last[5];
            }
        }

        /// <summary>
        /// Reflected CRC-32 with polynomial 0xEDB88320, initial value all ones and a final
        /// inversion, the standard IEEE CRC-32.
        /// </summary>
        static uint Crc32(IEnumerable<byte> bytes)
        {
            var crc = 0xFFFFFFFFu;
            foreach (var b in bytes)
            {
                crc ^= b;
                for (var k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return ~crc;
        }
    }
}
