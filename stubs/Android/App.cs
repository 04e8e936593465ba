// Stand-in for Android.App (Mono.Android): the manifest attributes, the activity with its
// lifecycle, the application context, and Instrumentation, through which the system (here the
// launcher example or a test) drives an activity.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string[] DataPathPatterns { get; set; }
        public string DataMimeType { get; set; }
        public string DataHost { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class ActionBar
    {
        public int Icon { get; private set; }

        public void SetIcon(int resId) => Icon = resId;
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public Android.Views.Window Window { get; } = new Android.Views.Window();
        /// <summary>No view takes focus without a renderer.</summary>
        public Android.Views.View CurrentFocus => null;
        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }

        public virtual void OnBackPressed() => Finish();

        /// <summary>
        /// Finish only sets IsFinishing here; on Android it also makes the system pause, stop and
        /// destroy the activity, while here no lifecycle call follows it.
        /// </summary>
        public void Finish() => IsFinishing = true;

        internal void PerformCreate(Bundle bundle) => OnCreate(bundle);
        internal void PerformStart() => OnStart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformDestroy() => OnDestroy();
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
    }

    /// <summary>The system's calls into an activity's lifecycle.</summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.PerformCreate(icicle);
        public void CallActivityOnStart(Activity activity) => activity.PerformStart();
        public void CallActivityOnResume(Activity activity) => activity.PerformResume();
        public void CallActivityOnPause(Activity activity) => activity.PerformPause();
        public void CallActivityOnDestroy(Activity activity) => activity.PerformDestroy();
        public void CallActivityOnNewIntent(Activity activity, Intent intent) => activity.PerformNewIntent(intent);
    }
}
