/*
 * Covers importing backups: opening a .tfsbackup through an Android view intent, sending a file
 * that is not a backup to a running app, and calling Import directly with text that is not valid.
 * Each good import confirms its prompt with "1" and is written to the settings file, and each
 * failure leaves the settings unchanged.
 */
using System.IO;
using Android.Content;
using DrabeTro.Resx;
using Xunit;

namespace DrabeTro.Tests
{
    [Collection(AppCollection.Name)]
    public class ImportTests
    {
        /// <summary>
        /// Wraps a file path in an ACTION_VIEW intent with a file URI.
        /// </summary>
        static Intent ViewIntent(string path) => new Intent(Intent.ActionView, Android.Net.Uri.FromFile(new Java.IO.File(path)));

        [Fact]
        public void OpeningABackupImportsItsSettings()
        {
            // The first driver only exports a backup with door number "77". The second one starts
            // with the intent and imports it.
            string backup = Path.Combine(Directory.CreateTempSubdirectory("backup").FullName, "door.tfsbackup");
            using (var app = new AppDriver())
            {
                app.Settings.GeneralParameters.NumberDoorOpener = "77";
                File.WriteAllText(backup, App.ParamsManager.Export());
            }

            using (var app = new AppDriver(ViewIntent(backup)))
            {
                app.Answer("1");
                app.RunUntilOutput(AppResources.ImportSuccess);
                Assert.Contains(AppResources.ImportInfo, app.Output);
                Assert.Equal("77", app.Settings.GeneralParameters.NumberDoorOpener);
                Assert.Contains("<NumberDoorOpener>77</NumberDoorOpener>",
                    File.ReadAllText(Path.Combine(app.Documents, ParametersManager.SettingsFileName)));
            }
        }

        [Fact]
        public void AFileThatIsNoBackupIsReportedAndChangesNothing()
        {
            string file = Path.Combine(Directory.CreateTempSubdirectory("backup").FullName, "notes.tfsbackup");
            File.WriteAllText(file, "garbage");
            using (var app = new AppDriver())
            {
                app.Answer("1");
                // The intent goes to the app that is already running.
                app.NewIntent(ViewIntent(file));
                app.RunUntilOutput(AppResources.ImportFailed);
                Assert.Equal("9", app.Settings.GeneralParameters.NumberDoorOpener);
                Assert.False(File.Exists(Path.Combine(app.Documents, ParametersManager.SettingsFileName)));
            }
        }

        [Fact]
        public void ImportRejectsMalformedXmlAndOtherDocuments()
        {
            using (var app = new AppDriver())
            {
                app.Settings.GeneralParameters.NumberLight = "55";
                // Text that is not XML, a different root element and a DOCTYPE are each refused,
                // and the earlier value "55" is kept.
                Assert.False(App.ParamsManager.Import("garbage"));
                Assert.False(App.ParamsManager.Import("<x/>"));
                Assert.False(App.ParamsManager.Import("<!DOCTYPE ParametersCollection []><ParametersCollection/>"));
                Assert.Equal("55", app.Settings.GeneralParameters.NumberLight);
            }
        }
    }
}
