using System;
using PowerCommon;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// PatternItem представляет один объект в списке объектов
    /// в ValuesView
    /// </summary>
    public class PatternItem
    {
        private ulong _dbid;
        private object _data;
        private string _typeName;
        private int _logicalId;
        private string _name;
        private object _type;
        param_measures _measure;

        /// <summary>
        /// Depth in the tree: 0 for group or database, 1 for config or device, 2 for archive, 3 for
        /// parameter; other kinds keep 0.
        /// </summary>
        public ushort Level { get; private set; }
        /// <summary>
        /// Значение ID вычисляется на основе данных вложенного объекта Data
        /// Для DevExpress TreeList нужен уникальный ключ каждой строки
        /// поэтому в данном случае ключ вычисляется на клиенте, для каждого
        /// объекта свои правила.
        /// Если объект аннотированного типа IXPSimpleObject, то ID Совпадает с
        /// Объектом, так что его перетаскивать не надо
        /// </summary>
        public ulong ID
        {
            // Each row key ORs a per-kind tag into the high bits and, for database-bound rows, the
            // database key, so rows from different tables and databases stay distinct in one
            // TreeList. Example: adapter ID_ADAPTER 5 in a database whose key is
            // 0x0200000000000000 gives 0x0202000000000005. Checks run in this order and the first
            // matching type decides the key; unknown data gives 0, the same value used as the root
            // parent.
            get
            {
                if (_data is Devices_Type)
                    return (ulong)(_data as Devices_Type).Id | 0x8000000000000000; //идентификаторы объектов Devices_Type
                else if (_data is pt_config)
                    return (ulong)(_data as pt_config).Id | 0x4000000000000000; //идентификаторы объектов pt_config
                else if (_data is pt_adapters)
                    return (ulong)(_data as pt_adapters).Id | 0x2000000000000000; //идентификаторы объектов pt_adapters
                else if (_data is pt_parameters)
                    return (ulong)(_data as pt_parameters).Id; //идентификаторы объектов pt_parameters
                else if (_data is TDatabase)//идентификаторы объектов TDatabase
                    return (ulong)_logicalId << 56;
                else if (_data is devices)
                    return (ulong)(_data as devices).DEVICE_ID | _dbid; //идентификаторы объектов devices
                else if (_data is adapters)
                    return (ulong)(_data as adapters).ID_ADAPTER | 0x0001000000000000 | _dbid; //идентификаторы объектов adapters
                else if (_data is adapter_parameters)
                    return (ulong)(_data as adapter_parameters).ID_PARAMETER | 0x0002000000000000 | _dbid; //идентификаторы объектов adapter_parameters
                else if (_data is string)
                    return (ulong)_logicalId | 0x0020000000000000 | _dbid; //идентификаторы объектов adapter_state
                else if (_data is users)
                    return (ulong)(_data as users).ID_USER | 0x0030000000000000 | _dbid; //идентификаторы объектов users
                else if (_data is IJob)
                    return (ulong)(_data as IPowerDataObject).ID | 0x0040000000000000 | _dbid; //идентификаторы объектов IJob
                else if (_data is IDeviceAction)
                    return (ulong)_logicalId | 0x0050000000000000 | _dbid; //идентификаторы объектов IDeviceAction
                else if (_data is acc_PostAdress)//идентификаторы объектов acc_PostAdress
                    return (ulong)((_data as acc_PostAdress).Id_PostAdress) | _dbid;
                else if (_data is acc_Devices)//идентификаторы объектов acc_Devices
                    return (ulong)((_data as acc_Devices)).real_device.Id_RealDevice | _dbid | 0x2000000000000000;
                else if (_data is acc_RealDevice)//идентификаторы объектов acc_RealDevice
                    return (ulong)((_data as acc_RealDevice)).Id_RealDevice | _dbid | 0x3000000000000000;
                else return 0;
            }
        }
        /// <summary>
        /// ParentID вычисляется аналогично
        /// </summary>
        public ulong ParentID { get; private set; }
        /// <summary>
        /// Имя объекта. Для отображения в дереве и для поиска по имени
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                Save();
            }
        }
        /// <summary>
        /// Вычисляется на основе типа объекта
        /// </summary>
        public object Type { get { return _type; } set { _type = value; Save(); } }
        public Guid GUID { get; set; }
        public string TypeName { get { return _typeName; } set { _typeName = value; } }
        /// <summary>
        /// Логический ID объекта. Объекты делятся на несколько групп по типам.
        /// Например для parameter (параметр архива) задает порядок параметра внутри архива,
        /// а для Device_Type, задает порядок устройства внутри группы.
        /// Поле по смыслу схоже с полем ID в такого рода объектах, однако для совместимости
        /// с группами из другого приложений порядок задается отдельным полем. 
        /// </summary>
        public int LogicalID { get { return _logicalId; } set { _logicalId = value; Save(); } }
        /// <summary>
        /// Мера живой параметр
        /// </summary>
        public param_measures measure { get { return _measure; } set { _measure = value; } }
        /// <summary>
        /// Флаг Отображения параметра. Устройства с веденным ip адресом не допускается.
        /// </summary>
        public bool Warning { get; set; }

        /// <summary>
        /// Index into the tree's image list; 13 is the fallback icon.
        /// </summary>
        public int? ImageIndex
        {
            get
            {
                if (_data is TDatabase) //базы данных
                    return 5;
                else if (_data is devices || _data is acc_Devices || _data is acc_RealDevice) //устройства
                    return 2;
                else if (_data is adapters) //архивы
                    return 3;
                else if (_data is adapter_parameters) //параметры
                    return 0;
                else if (_data is IJob)
                    return 10;
                else if (_data is IDeviceAction)
                    return 6;
                else if (_data is string)
                {
                    // For information strings the logical id selects the icon: 0→0, 1→10, 2→7,
                    // 3→9, anything else 13.
                    switch (_logicalId)
                    {
                        case 0:
                            return 0;
                        case 1:
                            return 10;
                        case 2:
                            return 7;
                        case 3:
                            return 9;
                    }
                    return 13;
                }
                else if (_data is users)
                    return string.IsNullOrEmpty((_data as users).USER_PASSWORD) ? 8 : 11;
                else if (_data is acc_PostAdress)
                    return 1;
                else return 13;
            }
        }


        /// <summary>
        /// Вложенный объект. 
        /// Может принимать значения Devices_Type (группа устройств), pt_config, pt_adapters, pt_parameters (параметры группы),
        /// TDatabase (база данных), devices (устройство), adapters (архив), adapter_parameters (параметр), string (информационые строки),
        /// users (пользователи), IJob (задание, подклассы типов Import, Export, Selection), IDeviceAction (команда)
        /// </summary>
        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// ID базы дынных. Позволяется сравнивать 
        /// </summary>
        public ulong Dbid
        {
            get { return _dbid; }
            set { _dbid = value; }
        }

        public int Order
        {
            // Postal addresses get 0 and all other rows 1, so sorting by Order puts addresses
            // first.
            get { return _data is acc_PostAdress ? 0 : 1; }
        }

        /// <summary>
        /// Runs the other constructor first, so the parent key and logical id given here override
        /// whatever it derived.
        /// </summary>
        public PatternItem(object data, ulong parent_id, int id, ulong dbid)
            :this(data, dbid)
        {
            ParentID = parent_id;
            _logicalId = id;
        }

        /// <summary>
        /// Derives level, parent key, name and type from the wrapped object. Parent keys come from
        /// a temporary PatternItem built over the parent object with the same dbid, so they equal
        /// the parent row's ID only when that row was built with the same dbid.
        /// </summary>
        public PatternItem(object data, ulong dbid)
        {
            _dbid = dbid;
            _data = data;
            if (_data is Devices_Type)
            {
                Level = 0;
                ParentID = 0;
                _name = (_data as Devices_Type).TYPE_NAME;
                _type = _data as Devices_Type;
                TypeName = (_data as Devices_Type).TYPE_NAME;
                // GUID stays Guid.Empty when no type GUID is stored; a non-GUID string makes the
                // Guid constructor throw.
                if ((_data as Devices_Type).Type_Guid != null)
                    GUID = new Guid((_data as Devices_Type).Type_Guid);
            }
            else if (_data is pt_config)
            {
                // Template branches set fields directly instead of Name, Type or LogicalID,
                // because those setters call Save, which for pt_* objects writes back and submits
                // the session.
                Level = 1;
                ParentID = new PatternItem((_data as pt_config).Device_Type, dbid).ID;
                _name = (_data as pt_config).Name;
                TypeName = "";
            }
            else if (_data is pt_adapters)
            {
                Level = 2;
                ParentID = new PatternItem((_data as pt_adapters).Config, dbid).ID;
                _name = (_data as pt_adapters).Name;
                _type = (_data as pt_adapters).AdapterType;
                TypeName = (_data as pt_adapters).AdapterType.ToString();
                _logicalId = (_data as pt_adapters).Logical_Id;
            }
            else if (_data is pt_parameters)
            {
                Level = 3;
                ParentID = new PatternItem((_data as pt_parameters).adapter_id, dbid).ID;
                _name = (_data as pt_parameters).Name;
                _type = (_data as pt_parameters).ParamType;
                TypeName = _type == null ? "" : (_type as acc_ResursType).Name;
                _logicalId = (_data as pt_parameters).Logical_id;
            }
            else if (_data is TDatabase)
            {
                Level = 0;
                ParentID = 0;
                Name = (_data as TDatabase).Name;
                TypeName = "База данных";
                // LogicalID must be set before _dbid is taken from ID, because a database key is
                // built from its logical id.
                LogicalID = (_data as TDatabase).Name_str_index;
                _dbid = ID;
            }
            else if (_data is devices)
            {
                Level = 1;
                ParentID = 0;
                Name = (_data as devices).DEVICE_NAME;
                Type = (_data as devices).DEVICE_TYPE_NAME;
                // The Guid constructor throws if DEVICE_CLSID is null or not a GUID string.
                GUID = new Guid((_data as devices).DEVICE_CLSID);
            }
            else if (_data is adapters)
            {
                Level = 2;
                ParentID = new PatternItem((_data as adapters).devices, dbid).ID;
                Name = (_data as adapters).ADAPTER_NAME;
                TypeName = "";
                LogicalID = (_data as adapters).ADAPTER_LOGICAL_ID;
            }
            else if (_data is adapter_parameters)
            {
                Level = 3;
                ParentID = new PatternItem((_data as adapter_parameters).ADAPTER, dbid).ID;
                Name = (_data as adapter_parameters).PARAMETER_NAME;
                // An enum cast of a value without a named member gives numeric text from ToString.
                Type = ((MSSQLDrvDotNet.ParamType)((_data as adapter_parameters).PARAM_TYPE)).ToString();
                LogicalID = (_data as adapter_parameters).LOGICAL_ID;
            }
            else if (_data is string)
            {
                Name = (string)_data;
            }
            else if (_data is users)
            {
                Name = (_data as users).USER_LOGIN;
                Type = (MSSQLDrvDotNet.UserPermission)((_data as users).USER_ROLE);
            }
            else if (_data is IJob)
            {
                Name = (_data as IPowerDataObject).Name;
                Type = (_data as IJob).IsEnabled ? "Включено" : "Отключено";
            }
            else if (_data is IDeviceAction)
            {
                Name = (_data as IDeviceAction).Name;
            }
            else if (_data is acc_PostAdress)
            {
                Name = (_data as acc_PostAdress).Name;
                TypeName = (_data as acc_PostAdress).LevelType_Id.Name;
                // Top-level addresses hang under the key passed as dbid.
                if ((_data as acc_PostAdress).Parent_Id == null)
                    ParentID = dbid;
                else
                    ParentID = new PatternItem((_data as acc_PostAdress).Parent_Id, dbid).ID;
            }
            else if (_data is acc_Devices)
            {
                Name = (_data as acc_Devices).real_device.Name;
                TypeName = (_data as acc_Devices).real_device.DeviceType.TYPE_NAME;
                ParentID = new PatternItem((_data as acc_Devices).Id_AP_Resurs.Id_acc_Point.Id_Adress, dbid).ID;
            }
            else if (_data is acc_RealDevice)
            {
                Name = (_data as acc_RealDevice).Name;
                TypeName = (_data as acc_RealDevice).DeviceType.TYPE_NAME;
                var _dev = (_data as acc_RealDevice);
                // A real device without a postal address becomes a root row (parent 0).
                ParentID = _dev.Post_Address == null ? 0 : new PatternItem((_data as acc_RealDevice).Post_Address, dbid).ID;
            }
        }

        /// <summary>
        /// Тот очень странный код, которым невотново пользуются для сохранения групп, полученных из дерева
        /// </summary>
        public void Save()
        {
            // Only template objects are written back; for other kinds Save does nothing. Each call
            // submits the whole session, so every Name, Type or LogicalID assignment on a template
            // row is a database write. Type must hold a value castable to the target type, and
            // LogicalID is narrowed to short for archives.
            if(_data is pt_config)
            {
                (_data as pt_config).Name = Name;
                ((dbPowerExtDataContext)((pt_config)_data).Session).SubmitChanges();
            }
            else if(_data is pt_adapters)
            {
                (_data as pt_adapters).Name = Name;
                (_data as pt_adapters).AdapterType = (EAdapterType?)Type;
                (_data as pt_adapters).Logical_Id = (short)LogicalID;
                ((dbPowerExtDataContext)((pt_adapters)_data).Session).SubmitChanges();
            }
            else if (_data is pt_parameters)
            {
                (_data as pt_parameters).Name = Name;
                (_data as pt_parameters).ParamType = (acc_ResursType)Type;
                (_data as pt_parameters).Logical_id = LogicalID;
                ((dbPowerExtDataContext)((pt_parameters)_data).Session).SubmitChanges();
            }
        }
    }

    /// <summary>
    /// Вспомогательные классы для временного использования кода
    /// </summary>
    public class XPObjectItem
    {
        string _Name;
        public XPObjectItem(DevExpress.Xpo.IXPSimpleObject item, string name)
        {
            Object = item;
            _Name = name;
        }
        public DevExpress.Xpo.IXPSimpleObject Object { get; }
        public override string ToString()
        {
            // Reads the member named at construction through XPO class metadata; a non-string
            // value yields null.
            return Object.ClassInfo.GetMember(_Name).GetValue(Object) as string;
        }
    }
}
