/*
 * Android host for the shared Xamarin.Forms App, plus two dependency-service implementations
 * registered above: a PCM sound player and a text-file manager. The activity starts the App and
 * exposes each view's StyleId natively. It accepts view intents for .tfsbackup files and, once the
 * user confirms the import dialog, reads the file or content stream and passes its whole text to
 * the params import. OnCreate must set PlatformSoundPlayer.audioManager before GetSampleRate is
 * called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Views;
using Application = Android.App.Application;
using IO = Java.IO;
using Xamarin.Forms;
[assembly: Dependency(typeof(DrabeTro.Droid.FileManager))]
[assembly: Dependency(typeof(DrabeTro.Droid.PlatformSoundPlayer))]

namespace DrabeTro.Droid
{
    /// <summary>
    /// The file-scheme patterns repeat ".*." so that names with up to six extra dots before
    /// .tfsbackup still match Android's non-backtracking path patterns. Names with more dots will
    /// not match.
    /// </summary>
    [Activity(Label = "ZENVETO Set", Icon = "@drawable/icon", MainLauncher = true, LaunchMode = LaunchMode.SingleInstance,
              ScreenOrientation = ScreenOrientation.SensorPortrait,
              ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault }, 
                  DataScheme = "file",
                  DataPathPatterns = new[] { ".*.tfsbackup", ".*..*.tfsbackup", ".*..*..*.tfsbackup", ".*..*..*..*.tfsbackup",
                                             ".*..*..*..*..*.tfsbackup", ".*..*..*..*..*..*.tfsbackup", ".*..*..*..*..*..*..*.tfsbackup" },
                  DataMimeType = "*/*", DataHost = "*")]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault },
                  DataScheme = "content", DataMimeType = "application/tfsbackup", DataHost = "*")]
	public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

            // This is assigned before the App loads, so shared code can ask for the sample rate as
            // soon as it starts.
            PlatformSoundPlayer.audioManager = (AudioManager)GetSystemService(Context.AudioService);

            global::Xamarin.Forms.Forms.Init(this, bundle);

			LoadApplication(new App());

            ActionBar.SetIcon(Android.Resource.Color.Transparent);

            Window.AddFlags(WindowManagerFlags.Fullscreen);

            // A view with a blank StyleId keeps its existing content description.
            Forms.ViewInitialized += (object sender, ViewInitializedEventArgs e) =>
            {
                if (!string.IsNullOrWhiteSpace(e.View.StyleId))
                {
                    e.NativeView.ContentDescription = e.View.StyleId;
                }
            };

            HandleIntent(Intent);
		}

        // With SingleInstance launch mode, a later view intent reaches the running activity here
        // rather than through OnCreate.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            HandleIntent(intent);
        }

        void HandleIntent(Intent intent)
        {
            if (intent.Action == Intent.ActionView)
            {
                App.Current.ShowStartPage();
                // The continuation may run off the main thread, so the UI work is marshalled back.
                // A cancelled, faulted or false dialog result does nothing, and no result is
                // shown.
                App.Current.ShowImportDialog().ContinueWith(task =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (task.Status == TaskStatus.RanToCompletion && task.Result)
                        {
                            System.IO.Stream stream = null;
                            switch (intent.Data?.Scheme)
                            {
                                case "file":
                                    IList<string> paths = intent.GetStringArrayListExtra(Intent.ExtraStream);
                                    // The first path in the stream extra is preferred, and the
                                    // intent's data path is the fallback.
                                    string path = paths?.FirstOrDefault() ?? intent.Data?.Path;
                                    if (path != null && File.Exists(path))
                                    {
                                        try {
                                            // Access or IO errors leave stream null, which is
                                            // reported as a failed import.
                                            stream = File.OpenRead(path); }
                                        catch (Exception e) when (e is UnauthorizedAccessException || e is IOException) {}
                                    }
                                    break;

                                case "content":
                                    try
                                    {
                                        stream = ContentResolver.OpenInputStream(intent.Data);
                                    }
                                    catch (IO.FileNotFoundException) { }
                                    break;
                            }

                            // This stays false for an unknown scheme, an unopened stream, a read
                            // error, or an Import that returns false. Once the user has confirmed,
                            // a result is always shown.
                            bool success = false;
                            if (stream != null)
                            {
                                try
                                {
                                    // Disposing the reader also closes the underlying stream.
                                    using (var reader = new StreamReader(stream))
                                        success = App.ParamsManager.Import(reader.ReadToEnd());
                                }
                                catch (IOException) { }
                            }
                            App.Current.ShowImportResult(success);
                        }
                    });
                });
            }
        }
	}

    public class PlatformSoundPlayer : IPlatformSoundPlayer
    {
        /// <summary>
        /// The track is kept so the next call can stop and release it, which means only one sound
        /// plays at a time.
        /// </summary>
        AudioTrack prevAudioTrack;

        public static AudioManager audioManager;

        public void PlaySound(int samplingRate, byte[] pcmData)
        {
            if (prevAudioTrack != null)
            {
                prevAudioTrack.Stop();
                prevAudioTrack.Release();
            }
            // In static mode the whole buffer is written before play. The data holds 16-bit mono
            // samples at 2 bytes each, so 88200 bytes at 44100 Hz is one second of sound.
            AudioTrack audioTrack = new AudioTrack(Android.Media.Stream.Music, samplingRate,
                                                   ChannelOut.Mono, Encoding.Pcm16bit,
                                                   2 * pcmData.Length, AudioTrackMode.Static);
            audioTrack.Write(pcmData, 0, pcmData.Length);
            audioTrack.Play();
            prevAudioTrack = audioTrack;
        }

        public int GetSampleRate()
        {
            // The output sample rate is returned as a string and parsed here.
            return int.Parse(audioManager.GetProperty(AudioManager.PropertyOutputSampleRate));
        }
    }

    public class FileManager : IFileManager
    {
        /// <summary>
        /// Only IOException is caught. A missing file still returns true.
        /// </summary>
        public bool Delete(string fileName)
        {
            try
            {
                File.Delete(GetFullFilePath(fileName));
                return true;
            }
            catch(IOException) { return false; }
        }

        public bool IsWritableFileExists(string fileName)
        {
            return File.Exists(GetFullFilePath(fileName));
        }

        public void SaveText(string fileName, string text)
        {
            File.WriteAllText(GetFullFilePath(fileName), text);
        }

        public string LoadText(string fileName)
        {
            return File.ReadAllText(GetFullFilePath(fileName));
        }

        /// <summary>
        /// Every name resolves under the personal folder, so "a.txt" becomes that folder followed
        /// by /a.txt.
        /// </summary>
        public string GetFullFilePath(string fileName)
        {
            string targetDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            return Path.Combine(targetDir, fileName);
        }

        public bool ResetAll()
        {
            // This clears the external files directory, not the personal folder used by the other
            // methods. Each file's Delete result is ignored, and the method always returns true.
            foreach (IO.File file in Application.Context.GetExternalFilesDir(null).ListFiles())
            {
                file.Delete();
            }
            return true;
        }
    }
}
