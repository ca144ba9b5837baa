// Scratch placeholders so PowerExt.csproj builds before the PowerCommon and DevExpress WinForms stand-ins arrive; the integrator deletes this file.
namespace PowerCommon { public interface IDevice { } public interface IDeviceAction { } }
namespace DevExpress.XtraEditors { class _ { } }
namespace DevExpress.XtraTreeList { class _ { } }
namespace DevExpress.XtraTreeList.Nodes { class _ { } }
