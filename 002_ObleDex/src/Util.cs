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
            var lst = real.acc_RealDeviceCollection.ToList();
            foreach (var r in real.acc_RealDeviceCollection)
            {
                lst.AddRange(GetChildren(r));
            }
            return lst;
        }

        /// <summary>
        /// Trailing ASCII digits after trailing whitespace is trimmed. "Reader 12 " gives "12",
        /// "Reader" gives "", and "123" gives "123".
        /// </summary>
        public static string GetEndNumber(this string val)
        {
            var ret = "";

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
            var Registrars = new[] {
                "{5146AC11-5AA0-489F-9D33-EB94922E08A5}", // GLOBAL_REGISTRAR, Regula 4.0
                "{FE5DF6CE-1CD0-46CD-A0B0-F728E8C68EAD}", // COMPONENT_REGISTRAR, Регула.компонент v1.3.3 и ниже
                "{8F87B487-0582-4FC5-B38A-92A8523A90FE}", // COMPONENT_REGISTRAR, Регула.компонент с версии 1.4 
                "{C80C8AC8-91FD-47AF-AC53-E654A263962E}", // COMPONENT_REGISTRAR_2, Регула.компонент в режиме видеосъёмки
                "{DB8B677B-BA34-4F6F-B05D-56FA25FB5EFF}", // READER_REGISTRAR .. активный считыватель c видеокамерами PRO
                "{16AEF0D1-13B7-4C30-AC9E-7F35FEC8DEEA}", // 51006 .. USB Active Reader
                "{6A28F709-A003-4C52-A3D0-BBBDC0807B8F}" // 51006 .. USB Passive Reader
            };

            // Exact, case-sensitive match including the braces, so a lowercase or unbraced CLSID
            // is not a registrar.
            return Registrars.Contains(dev.DEVICE_CLSID);
        }
    }
}
