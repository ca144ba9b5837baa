// Stand-in for GMap.NET's map control (GMap.NET.WindowsForms.GMapControl): draws no tiles; keeps position and zoom,
// maps screen points to lat/lng linearly around the centre, drags with DragButton, zooms at the mouse with the wheel.
using System;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public enum HelperLineOptions
    {
        DontShow,
    }

    public enum ScaleModes
    {
        Integer,
    }

    public class GMapControl : UserControl
    {
        double _zoom;
        Point? _dragFrom;

        public PointLatLng Position { get; set; }
        public int MinZoom { get; set; } = 2;
        public int MaxZoom { get; set; } = 17;
        public double Zoom
        {
            get => _zoom;
            set { _zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }
        public GMapProvider MapProvider { get; set; }
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; } = true;
        public MouseButtons DragButton { get; set; } = MouseButtons.Right;
        public bool MouseWheelZoomEnabled { get; set; } = true;
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool MarkersEnabled { get; set; } = true;
        public bool PolygonsEnabled { get; set; } = true;
        public bool RoutesEnabled { get; set; } = true;
        public bool GrayScaleMode { get; set; }
        public bool NegativeMode { get; set; }
        public bool ShowTileGridLines { get; set; }
        public Color EmptyTileColor { get; set; } = Color.Navy;
        public Color SelectedAreaFillColor { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public int RetryLoadTile { get; set; }

        /// <summary>Degrees per pixel: the whole world (360°) is 256 pixels wide at zoom 0.</summary>
        double Scale => 360.0 / (256.0 * Math.Pow(2, _zoom));

        /// <summary>
        /// Maps linearly around Position at Scale degrees per pixel and clamps latitude to ±90.
        /// GMap.NET instead projects through the map provider's projection, which is Mercator for
        /// most providers, so points away from the centre come out differently.
        /// </summary>
        public PointLatLng FromLocalToLatLng(int x, int y) =>
            new PointLatLng(Math.Max(-90, Math.Min(90, Position.Lat - (y - Height / 2.0) * Scale)),
                            Position.Lng + (x - Width / 2.0) * Scale);

        /// <summary>
        /// Only fills the control with EmptyTileColor. GMap.NET draws tiles, markers, routes and
        /// polygons here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(EmptyTileColor);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanDragMap && e.Button == DragButton) _dragFrom = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragFrom is Point p)
            {
                var a = FromLocalToLatLng(p.X, p.Y);
                var b = FromLocalToLatLng(e.X, e.Y);
                Position = new PointLatLng(Position.Lat + a.Lat - b.Lat, Position.Lng + a.Lng - b.Lng);
                _dragFrom = e.Location;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragFrom = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheelZoomEnabled && e.Delta != 0)
            {
                Position = FromLocalToLatLng(e.X, e.Y);
                Zoom += Math.Sign(e.Delta);
            }
            base.OnMouseWheel(e);
        }
    }
}
