// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init and
// the platform services it hands to Xamarin.Forms' core, with no renderer and no drawing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public class ViewInitializedEventArgs : EventArgs
    {
        public VisualElement View { get; internal set; }
        public Android.Views.View NativeView { get; internal set; }
    }

    public static class Forms
    {
        public static Context Context { get; private set; }

        public static event EventHandler<ViewInitializedEventArgs> ViewInitialized;

        internal static void SendViewInitialized(VisualElement view, Android.Views.View nativeView)
            => ViewInitialized?.Invoke(view, new ViewInitializedEventArgs { View = view, NativeView = nativeView });

        public static void Init(Activity activity, Bundle bundle)
        {
            Context = activity;
            // The app's files live in the Personal folder, which .NET names only once it exists.
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create);
            Looper.MainThread = Thread.CurrentThread;
            Device.PlatformServices = new AndroidPlatformServices(activity);
            Device.Info = new AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            DependencyService.Register<IDeserializer, Deserializer>();
        }

        class AndroidPlatformServices : IPlatformServices
        {
            readonly Activity m_activity;

            public AndroidPlatformServices(Activity activity) { m_activity = activity; }

            public bool IsInvokeRequired => Thread.CurrentThread != Looper.MainThread;

            /// <summary>
            /// Always Light, where Xamarin.Forms on Android follows the system's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => Looper.Post(action);

            public Ticker CreateTicker() => new LooperTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
                => string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

            /// <summary>Sizes in scaled pixels, as a phone's theme gives them.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Body: return 16;
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Large: return 22;
                    case NamedSize.Title: return 24;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>
            /// Every URI fails with NotSupportedException, so nothing loads from the network, where
            /// Xamarin.Forms downloads over HTTP.
            /// </summary>
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
                => Task.FromException<Stream>(new NotSupportedException("No network on this stand-in: " + uri));

            public IIsolatedStorageFile GetUserStoreForApplication()
                => throw new NotSupportedException("Application properties are kept by the IDeserializer.");

            public void OpenUriAction(Uri uri)
                => m_activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.ToString())));

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => Looper.Post(() => { if (!callback()) timer.Dispose(); }), null, interval, interval);
            }

            public void QuitApplication() => m_activity.Finish();

            /// <summary>
            /// A zero size for every view, where a renderer would measure it natively.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
                => new SizeRequest(Size.Zero);
        }

        /// <summary>A phone screen of 1080 x 1920 pixels at 2.625 pixels a unit.</summary>
        class AndroidDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(1080 / ScalingFactor, 1920 / ScalingFactor);
            public override double ScalingFactor => 2.625;
        }

        /// <summary>Ticks animations at 60 frames a second on the main thread.</summary>
        class LooperTicker : Ticker
        {
            Timer m_timer;

            protected override void EnableTimer()
                => m_timer = new Timer(_ => Looper.Post(() => SendSignals()), null, 16, 16);

            protected override void DisableTimer() => m_timer?.Dispose();
        }

        class ResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// An empty dictionary, so Device.Styles keys such as BodyStyle get no platform values,
            /// where Forms on Android fills them from the theme.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>Keeps Application.Properties in PropertyStore.forms in the Personal folder.</summary>
        class Deserializer : IDeserializer
        {
            static string FilePath
                => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "PropertyStore.forms");

            static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                if (!File.Exists(FilePath))
                    return Task.FromResult<IDictionary<string, object>>(null);
                using (var stream = File.OpenRead(FilePath))
                    return Task.FromResult<IDictionary<string, object>>((Dictionary<string, object>)Serializer.ReadObject(stream));
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                using (var stream = File.Create(FilePath))
                    Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
                return Task.CompletedTask;
            }
        }
    }
}
