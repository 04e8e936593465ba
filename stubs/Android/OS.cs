// Stand-in for Android.OS (Mono.Android): the bundle, external storage state, and the main
// thread's message loop, which runs on the thread that starts the activity.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
    public class Bundle { }

    public static class Environment
    {
        public const string MediaMounted = "mounted";
        public const string MediaRemoved = "removed";

        /// <summary>The external storage is a folder under the Personal folder: mounted while that exists.</summary>
        public static string ExternalStorageState
            => System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) ? MediaMounted : MediaRemoved;
    }

    /// <summary>The main thread's message queue.</summary>
    public static class Looper
    {
        static readonly BlockingCollection<Action> s_messages = new BlockingCollection<Action>();

        static readonly TimeSpan Poll = TimeSpan.FromMilliseconds(50);

        internal static Thread MainThread { get; set; }

        internal static void Post(Action action) => s_messages.Add(action);

        /// <summary>
        /// Runs the queued messages on the calling thread until <paramref name="until"/> holds or
        /// the time is up; returns whether it holds.
        /// </summary>
        public static bool Loop(Func<bool> until, TimeSpan timeout)
        {
            var deadline = DateTime.UtcNow + timeout;
            while (!until())
            {
                var left = deadline - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                    return false;
                if (s_messages.TryTake(out var message, left < Poll ? left : Poll))
                    message();
            }
            return true;
        }
    }
}
