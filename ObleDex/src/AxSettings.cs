/*
 * Hosts an ActiveX control given by its class id and connects it to one settings source, chosen by
 * the constructor: a data object used as a device, a TDatabase, a data storage, or a plain
 * settings string with optional storage and device. The constructors only store fields. AxHost
 * later calls AttachInterfaces once the control exists, which casts the control to the matching
 * interface and pushes the stored settings or storage into it. The Settings property reads from
 * whichever interface was attached, and the Leave handlers copy the control's settings back into
 * the device or the database.
 */
using PowerCommon;
using System;
using System.Windows.Forms;

namespace ObleDex
{
    class AxSettings : AxHost
    {
        private Guid Axid;

        private IConfigActiveX _ax = null;

        private IPowerStorageActiveX _aax = null;

        public string Settings
        {
            // Before AttachInterfaces has run, neither interface is set, so this yields an empty
            // string even if a value was already assigned.
            get => _ax == null ? (_aax == null ? "" : _aax.Settings) : _ax.Settings;

            set
            {
                // Kept so that AttachInterfaces can apply it when the control is created later; if
                // a control is already attached, the value is also forwarded at once.
                _settings = value;
                if (_ax != null)
                    _ax.Settings = _settings;
                else if (_aax != null)
                    _aax.Settings = _settings;
            }
        }
        private string _settings = "";

        IPowerDataObject _stg = null;
        TDatabase _db = null;

        IPowerDataStorage _sdb = null;

        IPowerDataStorage _stgact = null;

        IDevice _dev = null;

        public AxSettings(string clsid, IPowerDataObject stg) : base(clsid)
        {
            try
            {
                _stg = stg;
                this.Leave += AxSettings_Leave;
            }
            catch { }
        }

        public AxSettings(string clsid, IDeviceAction act, IPowerDataStorage stg, IDevice dev) : base(clsid)
        {
            _stgact = stg;
            _dev = dev;
        }

        public AxSettings(string clsid, string stg) : base(clsid)
        {
            try
            {
                _settings = stg;
                this.Leave += AxSettings_Leave;
            }
            catch { }
        }
        public AxSettings(string clsid, ref TDatabase db) : base(clsid)
        {
            _db = db;
            _settings = db.settings;
            this.Leave += AaxSettings_Leave;
        }

        public AxSettings(string clsid, IPowerDataStorage sdb) : base(clsid)
        {
            _db = null;
            _stg = null;
            _sdb = sdb;
        }
        
        private void AaxSettings_Leave(object sender, EventArgs e)
        {
            _db.settings = _aax.Settings;
        }

        private void AxSettings_Leave(object sender, EventArgs e)
        {

            // The string-settings constructor also registers this handler, but _stg stays null
            // there, so in that case it does nothing.
            if (_stg != null)
            {
                ((IDevice)_stg).Data = _ax.Settings;
                _stg.Update();
            }

        }
        protected override void AttachInterfaces()
        {
            try
            {
                // The branch order decides the mode: _stg wins over _db, then _sdb, and the last
                // branch covers the string and device-action constructors. In the _stg branch,
                // settings come from the device's Data rather than from _settings.
                if (_stg != null)
                {
                    _ax = (IConfigActiveX)GetOcx();
                    ((IDeviceConfigActiveX)_ax).Init(_stg);

                    var activeX = _ax as IActiveXEnhancedIntf;
                    if (activeX != null && _stg != null)
                    {
                        activeX.SetStorageIntf(((IPowerObject)_stg).DataStorage, _stg);
                    }

                    _ax.Settings = ((IDevice)_stg).Data;
                }
                else if (_db != null)
                {
                    _aax = (IPowerStorageActiveX)GetOcx();
                    _aax.Settings = _settings;
                }
                else if (_sdb != null)
                {
                    var aST = (IStorageActiveX)GetOcx();
                    aST.Storage = _sdb;
                }
                else
                {
                    _ax = (IConfigActiveX)GetOcx();

                    var activeX = _ax as IActiveXEnhancedIntf;
                    if (activeX != null && _stgact != null && _dev!=null)
                        activeX.SetStorageIntf(_stgact, _dev);

                    _ax.Settings = _settings;

                }
            }
            catch { }
        }
    }

}
