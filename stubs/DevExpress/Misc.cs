// Stand-in for DevExpress WinForms splash screens, the image gallery and the small printing helpers the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraSplashScreen
{
    // The wait form shows nothing.
    public static class SplashScreenManager
    {
        public static void ShowDefaultWaitForm(string caption, string description) { }
        public static void ShowDefaultWaitForm(System.Windows.Forms.Form parentForm, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened, int pendingTime, string caption, string description) { }
        public static void CloseDefaultWaitForm() { }
    }
}

namespace DevExpress.Images
{
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();
        public Image GetImage(string id) => new Bitmap(32, 32);
    }
}

namespace DevExpress.XtraPrinting.Native
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) { foreach (var i in source) action(i); }
    }
}

