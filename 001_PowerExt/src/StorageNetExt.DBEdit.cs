namespace PowerExt
{
    using MSSQLDrvDotNet;

    // Only the members TDatabase compiles against (FDBEdit lists TDatabase records and never connects);
    // the connection work of StorageNetExt replaces this file.
    public partial class StorageNetExt
    {
        public dbPowerExtDataContext StorageContext { get; private set; }
        public object Stg { get; private set; }
        public DBInfo DBInfo { get; private set; }

        public static StorageNetExt Connect2DB(out string err, string id, string login, bool useLogin, string pass, string settings, string clsid, bool silent)
        {
            err = "Подключение к БД не реализовано";
            return null;
        }

        public void LogOFF() { }
    }
}
