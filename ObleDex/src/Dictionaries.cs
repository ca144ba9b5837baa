/*
 * Holds shared lookup data as static members: Russian display strings for user field data types
 * and customer kinds, the lists that collect them in a fixed order, a description for each import
 * mode, and a small color list. The data-type constants serve both as list entries and as the
 * value IsEnumDataType compares against.
 */
using System.Collections.Generic;
using PowerExt;

namespace ObleDex
{
    using System.Drawing;

    public class Dictionaries
    {

        public const string UserEnumDataType = "Пользовательское перечисление";
        public const string IntegerDataType = "Целое число";
        public const string DoubleDataType = "Число с плавающей запятой";
        public const string StringDataType = "Строка";
        public const string DateTimeDataType = "ДатаВремя";

        /// <summary>
        /// Entries appear in this order. The list is a mutable static, so any caller that adds or
        /// removes items changes it for every other user.
        /// </summary>
        public static List<string> UserFieldTypes = new List<string>
        {
            IntegerDataType,
            DoubleDataType,
            StringDataType,            
            DateTimeDataType,
            UserEnumDataType
        };

        public const string PrivateCustomerString = "Физическое лицо";
        public const string CorporateCustomerString = "Юридическое лицо";
        public const string MainAccPointCustomerString = "Головная точка учета";

        public static List<string> CustomerTypes = new List<string>
        {
            PrivateCustomerString,
            CorporateCustomerString,
            MainAccPointCustomerString,
        };


        /// <summary>
        /// Uses plain string equality with the constant, so only that exact text with matching case
        /// counts as an enumeration type; null returns false.
        /// </summary>
        public static bool IsEnumDataType(string dt)
        {
            return dt == UserEnumDataType;
        }

        /// <summary>
        /// Covers only the four import modes listed; looking up any other mode through the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<ImportMode,string> ImportModeDescriptionDictionary = new Dictionary<ImportMode, string>()
        {
            { ImportMode.ImportDevicesAsFullCopy,"Добавить выбранные устройства с полным сохранением структуры архивов" },
            { ImportMode.ImportDevicesWithAddingAdaptersAsChildren,"Добавить выбранные устройства с преобразованием архивов в подчиненные устройства" },
            { ImportMode.AddAdaptersToRealDevice,"Добавить выбранные архивы к указанному физическому устройству" },
            { ImportMode.AddAdaptersAsChildrenToRealDevice,"Добавить выбранные архивы к указанному физическому устройству в качестве подчиненных устройств" }
        };

        public static List<Color> ColorSelection = new List<Color>()
        {
            Color.FromArgb(0x36, 0x19, 0x99),
            Color.FromArgb(0xfa, 0xe6, 0x2d),
            Color.FromArgb(0xee, 0x78, 0x79),
        };

    }
}
