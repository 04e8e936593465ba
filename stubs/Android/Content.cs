// Stand-in for Android.Content and Android.Content.PM (Mono.Android): contexts, intents, the
// content resolver, and the manifest enums the activity's attributes use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Content
{
    public abstract class Context
    {
        public const string AudioService = "audio";
        public const string InputMethodService = "input_method";

        /// <summary>
        /// Only the audio and input method names give a service here; any other name gives null,
        /// even ones Android serves, such as the window service.
        /// </summary>
        public virtual object GetSystemService(string name)
        {
            switch (name)
            {
                case AudioService: return new Android.Media.AudioManager();
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                default: return null;
            }
        }

        /// <summary>The app's external files folder, a folder under the Personal folder; made when missing.</summary>
        public Java.IO.File GetExternalFilesDir(string type)
        {
            var path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                "Android", "files", type ?? "");
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        /// <summary>No other app runs here to take the intent, so it is printed.</summary>
        public virtual void StartActivity(Intent intent) => Console.WriteLine("[start activity] " + intent);

        public ContentResolver ContentResolver { get; } = new ContentResolver();
    }

    public class ContentResolver
    {
        /// <summary>Opens a file URI; no content provider is installed here, so other URIs are not found.</summary>
        public System.IO.Stream OpenInputStream(Android.Net.Uri uri)
        {
            // Only .NET's IOException, a missing file included, becomes Java's
            // FileNotFoundException; a refused read leaves as UnauthorizedAccessException, where
            // Android throws FileNotFoundException.
            try
            {
                if (uri.Scheme == "file")
                    return System.IO.File.OpenRead(uri.Path);
            }
            catch (System.IO.IOException e)
            {
                throw new Java.IO.FileNotFoundException(uri.ToString(), e);
            }
            throw new Java.IO.FileNotFoundException("No content provider: " + uri);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        NewTask = 0x10000000,
    }

    public class Intent
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> m_extras = new Dictionary<string, object>();

        public Intent(string action, Android.Net.Uri data = null)
        {
            Action = action;
            Data = data;
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public IList<string> GetStringArrayListExtra(string name)
            => m_extras.TryGetValue(name, out var value) ? value as IList<string> : null;

        public Intent PutExtra(string name, object value)
        {
            m_extras[name] = value;
            return this;
        }

        /// <summary>Sets the MIME type, lower-cased and without parameters, as Android normalizes it.</summary>
        public Intent SetTypeAndNormalize(string type)
        {
            Type = type?.Split(';')[0].Trim().ToLowerInvariant();
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public static Intent CreateChooser(Intent target, string title)
            => new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        /// <summary>
        /// Android prints flags in hex and extras only as "(has extras)"; this lists flag names and
        /// each non-null extra as key=value, e.g. "Intent { act=android.intent.action.VIEW
        /// flg=GrantReadUriPermission }".
        /// </summary>
        public override string ToString()
            => "Intent { act=" + Action + (Data != null ? " dat=" + Data : "") + (Type != null ? " typ=" + Type : "")
               + (Flags != 0 ? " flg=" + Flags : "")
               + string.Concat(m_extras.Where(e => e.Value != null).Select(e => " " + e.Key + "=" + e.Value)) + " }";
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { SingleInstance = 3 }

    public enum ScreenOrientation { SensorPortrait = 7 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
}
