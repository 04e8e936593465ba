// Stand-in for Android.Views, Android.Views.InputMethods, Android.Net and Android.Resource
// (Mono.Android): a window with no drawing, views that keep their focus and description, the
// input method manager, and URIs.
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags { Fullscreen = 0x400 }

    public class View
    {
        public string ContentDescription { get; set; }
        public object WindowToken { get; } = new object();

        /// <summary>Nothing holds focus without a renderer.</summary>
        public void ClearFocus() { }
    }

    public class Window
    {
        public WindowManagerFlags Flags { get; private set; }
        public View DecorView { get; } = new View();

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0 }

    /// <summary>No soft keyboard shows here: hiding finds none open.</summary>
    public class InputMethodManager
    {
        public bool HideSoftInputFromWindow(object windowToken, HideSoftInputFlags flags) => false;
    }
}

namespace Android.Net
{
    public class Uri
    {
        Uri(string scheme, string path, string text)
        {
            Scheme = scheme;
            Path = path;
            m_text = text;
        }

        readonly string m_text;

        public string Scheme { get; }
        public string Path { get; }

        public static Uri FromFile(Java.IO.File file) => new Uri("file", file.AbsolutePath, "file://" + file.AbsolutePath);

        public static Uri Parse(string uriString)
        {
            var uri = new System.Uri(uriString);
            return new Uri(uri.Scheme, System.Uri.UnescapeDataString(uri.AbsolutePath), uriString);
        }

        public override string ToString() => m_text;
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Color
        {
            public const int Transparent = 17170445;
        }
    }
}
