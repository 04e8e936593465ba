/*
 * Writes text to a file in the app's external files directory, then opens a system chooser so
 * another app can receive it, and returns a ShareResult for the outcome.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Java.IO;
using DrabeTro.Droid;
[assembly: Xamarin.Forms.Dependency(typeof(ShareProvider))]
namespace DrabeTro.Droid
{
    public class ShareProvider : IShareProvider
    {
        public ShareResult ShareAsFile(string fileName, string fileContent, bool replaceExistingFile)
        {
            // When external storage is not mounted, no file is touched.
            if (Android.OS.Environment.ExternalStorageState != Android.OS.Environment.MediaMounted)
                return ShareResult.Error;

            var file = new File(Application.Context.GetExternalFilesDir(null), fileName);
            // An existing file is kept unless the caller allows replacing it.
            if (!replaceExistingFile && file.Exists())
                return ShareResult.NameColisionError;

            try
            {
                // With replacing allowed, FileWriter overwrites an existing file's content;
                // disposing closes the writer.
                using (var writer = new FileWriter(file))
                {
                    writer.Write(fileContent);
                    writer.Flush();
                }
            }
            catch (IOException)
            {
                // Only IOException is mapped here; any other exception reaches the caller.
                return ShareResult.IOError;
            }

            var uri = Android.Net.Uri.FromFile(file);

            var intent = new Intent(Android.Content.Intent.ActionSend);
            intent.SetTypeAndNormalize("application/octet-stream");
            intent.PutExtra(Intent.ExtraStream, uri);

            // The chooser has no title, and the flags go on the chooser intent itself; NewTask is
            // needed because it starts from the application context, not an activity.
            intent = Intent.CreateChooser(intent, (string)null);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewTask);

            Application.Context.StartActivity(intent);

            // Success means the chooser was started, not that anything was actually shared.
            return ShareResult.Success;
        }
    }
}
