/*
 * Extension helpers: one flattens a device's nested children into a single list, one extracts the
 * trailing digits of a string, and one checks a device's class id against the known registrars.
 */
using PowerExt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ObleDex
{
    public static class Util
    {
        /// <summary>
        /// Все подключенные к контроллеру
        /// </summary>
        /// <param name="real"></param>
        /// <returns></returns>
        public static List<acc_RealDevice> GetChildren(this acc_RealDevice real)
        {
            // Direct children come first, then each child's descendants in turn: children A and B,
            // where A has A1, give [A, B, A1].
            var lst = real.acc_RealDeviceCollection.ToList();
            foreach (var r in real.acc_RealDeviceCollection)
            {
                lst.AddRange(GetChildren(r));
            }
            return lst;
        }

        public static string GetEndNumber(this string val)
        {
            var ret = "";

            // Trailing whitespace is ignored, and digits are collected from the end until the
            // first non-digit: "Room 12 " gives "12", "abc" gives "".
            foreach (var ch in val.TrimEnd().Reverse())
            {
                if (!"0123456789".Contains(ch))
                    return ret;
                ret = ch + ret;
            }
            return ret; // если одни цифры
        }

        public static bool IsRegistrar(this devices dev)
        {
            return StorageNetExt.Registrars.Contains(dev.DEVICE_CLSID);
        }
    }
}
