// Scratch placeholders so PowerExt.csproj builds before the PowerCommon stand-ins arrive; the integrator deletes this file.
namespace PowerCommon { public interface IDevice { } public interface IDeviceAction { } }
