// Stand-in for GMap.NET core types (GMap.NET, GMap.NET.MapProviders): positions, modes and providers without tile loading.
namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng) { Lat = lat; Lng = lng; }
        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public enum MouseWheelZoomType
    {
        MousePositionAndCenter,
    }

    public enum AccessMode
    {
        ServerOnly,
    }

    public class GMaps
    {
        public static GMaps Instance { get; } = new GMaps();
        /// <summary>
        /// Only stored in this stub; GMap.NET uses it to choose between server and cache tiles.
        /// </summary>
        public AccessMode Mode { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider WikiMapiaMap = new GMapProvider();
    }
}
