// Stand-in for the maker's parameter type and user permission enums (MSSQLDrvDotNet.ParamType, UserPermission).
namespace MSSQLDrvDotNet
{
    public enum ParamType
    {
        Abstract,
        Current,
        Integral,
        Differential,
        Average,
        None,
    }

    public enum UserPermission
    {
        Administrator,
        Manager,
        User,
    }
}
