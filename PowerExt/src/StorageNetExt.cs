namespace PowerExt
{
    using System;
    using System.Linq;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using MSSQLDrvDotNet;
    using PowerCommon;

    /// <summary>The program's own extension of the maker's storage connection: one database's XPO context and COM storage.</summary>
    public partial class StorageNetExt
    {
        /// <summary>Driver CLSIDs of the registrars (readers that register passes), braced and upper case.</summary>
        public static readonly string[] Registrars = {
            "{5146AC11-5AA0-489F-9D33-EB94922E08A5}", // GLOBAL_REGISTRAR, Regula 4.0
            "{FE5DF6CE-1CD0-46CD-A0B0-F728E8C68EAD}", // COMPONENT_REGISTRAR, Регула.компонент v1.3.3 и ниже
            "{8F87B487-0582-4FC5-B38A-92A8523A90FE}", // COMPONENT_REGISTRAR, Регула.компонент с версии 1.4 
            "{C80C8AC8-91FD-47AF-AC53-E654A263962E}", // COMPONENT_REGISTRAR_2, Регула.компонент в режиме видеосъёмки
            "{DB8B677B-BA34-4F6F-B05D-56FA25FB5EFF}", // READER_REGISTRAR .. активный считыватель c видеокамерами PRO
            "{16AEF0D1-13B7-4C30-AC9E-7F35FEC8DEEA}", // 51006 .. USB Active Reader
            "{6A28F709-A003-4C52-A3D0-BBBDC0807B8F}" // 51006 .. USB Passive Reader
        };

        public static bool isRegistrar(Guid clsid) { return Registrars.Contains(clsid.ToString("B").ToUpperInvariant()); }

        public dbPowerExtDataContext StorageContext { get; private set; }
        public IPowerDataStorage Stg { get; private set; }
        public DBInfo DBInfo { get; private set; }
        internal IDataLayer Layer { get; private set; }

        /// <summary>
        /// Opens the database of entry id. Interactive callers pass only id and login: the entry is taken from the
        /// connection list; otherwise pass, settings and clsid are used as given. On failure err says why and null is returned.
        /// </summary>
        public static StorageNetExt Connect2DB(out string err, string id, string login, bool b1, string pass, string settings, string clsid, bool b2)
        {
            err = null;
            var info = DBInfo.enumAvalDBs().FirstOrDefault(d => d.id == id);
            if (info == null && string.IsNullOrEmpty(settings))
            {
                err = "Подключение " + id + " не найдено в списке баз данных";
                return null;
            }
            info = info ?? new DBInfo { id = id };
            info.lastLogin = login;
            if (!string.IsNullOrEmpty(settings))
            {
                info.settings = settings;
                info.clsid = clsid;
                info.lastPass = pass;
            }
            var type = StorageNet.TypeByClsid(info.clsid);
            var conn = type.HasValue ? StorageNet.SqlStringBySettings(info.settings, type.Value, 15) : null;
            if (conn == null)
            {
                err = type.HasValue ? "Неверные параметры подключения: " + info.settings : "Неизвестный тип сервера: " + info.clsid;
                return null;
            }
            var ext = new StorageNetExt { DBInfo = info, Layer = XpoDefault.GetDataLayer(conn.ConnectionString, AutoCreateOption.DatabaseAndSchema) };
            ext.Stg = new PowerStorage.PowerDataStorage(ext.Layer);
            ext.StorageContext = new dbPowerExtDataContext(ext);
            return ext;
        }

        public void LogOFF()
        {
            Layer.Connection.Close();
            StorageContext = null;
        }

        /// <summary>Activator.CreateInstance for a driver's COM class; where COM activation is not available, the stand-in driver.
        /// Mono off Windows has none, and some of its builds abort the process on it instead of throwing.</summary>
        public static object CreateInstance(Type type, bool nonPublic = false)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) return new PowerStorage.DeviceDriver();
            try { return Activator.CreateInstance(type, nonPublic); }
            catch (Exception) { return new PowerStorage.DeviceDriver(); }
        }
    }
}
