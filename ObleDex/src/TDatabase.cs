/*
 * Describes one configured database and manages its connection. The constructor copies a DBInfo
 * record and creates a braced GUID id when none is given. GetType maps the driver class id to a
 * server type, and TypeDb and Server turn that into display text. Connect goes through
 * StorageNetExt and, on success, fills Context, DBStorage and ExtStorage and copies the stored
 * credential fields back. Refresh moves an open connection over from an earlier instance, and
 * Disconnect logs off both storages.
 */
using System;
using PowerExt;
using MSSQLDrvDotNet;
using PowerCommon;


namespace ObleDex
{
    public class TDatabase : DBInfo
    {
        public dbPowerExtDataContext Context
        {
            get; private set;
        }

        public IPowerDataStorage DBStorage
        {
            get; private set;
        }

        public StorageNetExt ExtStorage
        {
            get; private set;
        }

        public bool IsConnected
        {
            get; private set;
        }

        public string TypeDb
        {
            get
            {
                // A clsid outside the four known ids gives null, which matches no case, so the
                // result is an empty string.
                switch (GetType())
                {
                    case ServerTypes.Firebird: return "Firebird .Net";
                    case ServerTypes.MSSQL: return "MSSql .Net";
                    case ServerTypes.MySQL: return "MySql .Net";
                    case ServerTypes.Oracle: return "Oracle .Net";
                }
                return "";
            }
        }

        public string Server
        {
            get
            {
                string ret = "";
                if (GetType().HasValue)
                {
                    // Builds the display text from the parsed settings. For example, Server "srv1"
                    // and Database "base" give "srv1 | base"; with no Server key the result starts
                    // with " | ".
                    var conn = StorageNet.SqlStringBySettings(settings, GetType().Value, 15);
                    if (conn == null)
                        return "";
                    if (conn.ContainsKey("Server"))
                        ret += conn["Server"] as string;
                    if (conn.ContainsKey("Database"))
                        ret += (" | " + conn["Database"]?.ToString());
                }
                return ret;
            }

        }

        public string Error = "";

        public TDatabase(DBInfo info)
        {
            Name = info.Name;
            clsid = info.clsid;
            // Format "B" writes the GUID in braces, so a record with an empty id gets a new and
            // unique one.
            id = String.IsNullOrEmpty(info.id) ? Guid.NewGuid().ToString("B") : info.id;
            lastLogin = info.lastLogin;
            lastPass = info.lastPass;
            settings = info.settings;
            _Name_str_index = info.Name_str_index;
            lastLogin_str_index = info.lastLogin_str_index;
        }

        /// <summary>
        /// Takes over the connection objects of an earlier instance when that instance is
        /// connected; otherwise it clears them.
        /// </summary>
        public void Refresh(TDatabase old)
        {
            if (old.IsConnected)
            {
                ExtStorage = old.ExtStorage;
                Context = old.Context;
                DBStorage = old.DBStorage;
                IsConnected = true;
            }
            else
            {
                IsConnected = false;
                Context = null;
                DBStorage = null;
                ExtStorage = null;
            }
        }

        /// <summary>
        /// Hides object.GetType, so a call to GetType() inside this class means the server type.
        /// new Guid throws if clsid is null or not in a GUID format.
        /// </summary>
        public ServerTypes? GetType()
        {
            if (new Guid(clsid).Equals(new Guid("332883DE-EFB1-4E04-BBD9-CAE0C3C3484E")))
                return ServerTypes.MSSQL;
            else if (new Guid(clsid).Equals(new Guid("CEE4DE54-7427-4354-BE5C-224B5CEC1AFD")))
                return ServerTypes.MySQL;
            else if (new Guid(clsid).Equals(new Guid("3AA7C1CA-370D-4CE6-8E17-3737A2924494")))
                return ServerTypes.Oracle;
            else if (new Guid(clsid).Equals(new Guid("88CD3EC2-0042-425D-BFD7-0070D9874BD7")))
                return ServerTypes.Firebird;
            else
                return null;
        }

        public bool Connect(bool interactive = true)
        {
            bool ret = false;
            string err;
            // Interactive mode passes empty credentials and settings; the non-interactive call
            // passes the stored password, settings and clsid.
            if (interactive)
            {
                ExtStorage = StorageNetExt.Connect2DB(out err, this.id, this.lastLogin, true, "", "", "", false);
            }
            else
            {
                ExtStorage = StorageNetExt.Connect2DB(out err, this.id, this.lastLogin, true, lastPass, settings, clsid, true);
            }
            ret = ExtStorage != null;
            if (ret)
            {
                Context = ExtStorage.StorageContext;
                DBStorage = (IPowerDataStorage)ExtStorage.Stg;
                // The connection may update the password and the name and login indexes, so they
                // are copied back onto this record.
                lastPass = ExtStorage.DBInfo.lastPass;
                _Name_str_index = ExtStorage.DBInfo.Name_str_index;
                lastLogin_str_index = ExtStorage.DBInfo.lastLogin_str_index;
            }
            else
            {
                Error = err;
            }
            // The result is stored in IsConnected and also returned.
            return IsConnected = ret;
        }

        /// <summary>
        /// Requires an earlier successful Connect or Refresh, because DBStorage and ExtStorage are
        /// called directly.
        /// </summary>
        internal void Disconnect()
        {
            DBStorage.LogOFF();
            ExtStorage.LogOFF();
            Context = null;
            IsConnected = false;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
