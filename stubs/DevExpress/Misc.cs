// Stand-in for DevExpress WinForms splash screens, the image gallery and the small printing helpers the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraSplashScreen
{
    // The wait form shows nothing; it only remembers whether it is open and its texts.
    public static class SplashScreenManager
    {
        public static bool IsWaitFormShown { get; private set; }
        public static string Caption { get; private set; }
        public static string Description { get; private set; }
        public static void ShowDefaultWaitForm() => ShowDefaultWaitForm("", "");
        public static void ShowDefaultWaitForm(string caption, string description) { IsWaitFormShown = true; Caption = caption; Description = description; }
        public static void ShowDefaultWaitForm(System.Windows.Forms.Form parentForm, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened, int pendingTime, string caption, string description) => ShowDefaultWaitForm(caption, description);
        public static void CloseDefaultWaitForm() => IsWaitFormShown = false;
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

