// Stand-in for DevExpress WinForms DevExpress.Utils (appearances, image collections, menus, painting helpers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            // FormatType is ignored: a non-empty FormatString is applied to any IFormattable
            // value, unlike DevExpress, where FormatType None leaves the value unformatted.
            if (FormatString != "" && value is IFormattable f) return f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    [Serializable]
    public class ImageCollectionStreamer { }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// Setting ImageStream loads no images here, unlike DevExpress, where the streamer carries
        /// the designer's serialized images into Images.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public Images Images { get; } = new Images();
        public void InsertGalleryImage(string imageName, string id, Image image, int index)
        {
            Images.list.Insert(Math.Min(index, Images.list.Count), image ?? new Bitmap(ImageSize.Width, ImageSize.Height));
            Images.SetKeyName(index, imageName);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Images : System.Collections.IEnumerable
    {
        internal readonly List<Image> list = new List<Image>();
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        public int Count => list.Count;
        public Image this[int index] => index >= 0 && index < list.Count ? list[index] : null;
        public Image this[string key] { get { foreach (var k in keys) if (k.Value == key) return this[k.Key]; return null; } }
        public int Add(Image image) { list.Add(image); return list.Count - 1; }
        public void SetKeyName(int index, string name) => keys[index] = name;
        public System.Collections.IEnumerator GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        internal virtual ToolStripItem ToToolStrip()
        {
            var i = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
            i.Click += (s, e) => PerformClick();
            return i;
        }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        internal override ToolStripItem ToToolStrip()
        {
            var i = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled };
            foreach (var c in Items) i.DropDownItems.Add(c.ToToolStrip());
            return i;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public ContextMenuStrip ToContextMenu()
        {
            var m = new ContextMenuStrip();
            foreach (var c in Items) m.Items.Add(c.ToToolStrip());
            return m;
        }
    }

    public class DXMenuItemCollection : System.Collections.ObjectModel.Collection<DXMenuItem> { }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
    }
}

namespace DevExpress.Utils.Paint
{
    public class XPaint
    {
        public static XPaint Graphics { get; } = new XPaint();
        // Draws the cell text with the part matching `highlight` (from startIndex) on the highlight colour.
        public void DrawMultiColorString(Drawing.GraphicsCache cache, Rectangle bounds, string text, string highlight, AppearanceObject appearance, Color foreColor, Color highlightBackColor, bool matchCase, int startIndex)
        {
            var g = cache.Graphics; text = text ?? ""; var font = appearance?.Font ?? Control.DefaultFont;
            if (startIndex >= 0 && !string.IsNullOrEmpty(highlight) && startIndex + highlight.Length <= text.Length)
            {
                var x = bounds.X + TextRenderer.MeasureText(g, text.Substring(0, startIndex), font, Size.Empty, TextFormatFlags.NoPadding).Width;
                var w = TextRenderer.MeasureText(g, text.Substring(startIndex, highlight.Length), font, Size.Empty, TextFormatFlags.NoPadding).Width;
                using (var b = new SolidBrush(highlightBackColor)) g.FillRectangle(b, x, bounds.Y, w, bounds.Height);
            }
            TextRenderer.DrawText(g, text, font, bounds, foreColor.IsEmpty ? Color.Black : foreColor, TextFormatFlags.NoPadding | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace DevExpress.Utils.Win { public interface IPopupControl { } }
namespace DevExpress.Utils.Flyout { public class FlyoutPanel : Panel { } }
