/*
 * Covers the data-transport page: sharing writes an export backup into a shared folder and offers
 * it in a chooser, file names are validated, and "delete everything" clears both the settings and
 * the shared files. Prompts are answered in advance through app.Answer.
 */
using System.IO;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xunit;

namespace DrabeTro.Tests
{
    [Collection(AppCollection.Name)]
    public class DataTests
    {
        /// <summary>
        /// Shared backups are expected under Documents/Android/files in the driver's home.
        /// </summary>
        static string SharedFolder(AppDriver app) => Path.Combine(app.Documents, "Android", "files");

        /// <summary>
        /// The page has a single entry cell, the file name, and it is filled in before share is
        /// tapped.
        /// </summary>
        static void Share(AppDriver app, string name)
        {
            app.Type(app.Find<EntryCellView>(), name);
            app.TapCell(AppResources.TransportPageShareConfig);
        }

        [Fact]
        public void ShareWritesTheBackupAndOffersIt()
        {
            using (var app = new AppDriver())
            {
                app.Settings.GeneralParameters.NumberLight = "66";
                app.Menu(AppResources.MenuTitleDataTransport);
                Share(app, "Door2");
                string backup = Path.Combine(SharedFolder(app), "Door2.tfsbackup");
                Assert.Equal(App.ParamsManager.Export(), File.ReadAllText(backup));
                Assert.Contains("<NumberLight>66</NumberLight>", File.ReadAllText(backup));
                // The output must show the chooser intent and the file URI of the backup.
                Assert.Contains("act=android.intent.action.CHOOSER", app.Output);
                Assert.Contains("file://" + backup, app.Output);

                // The same name again asks first, and only OK replaces the file.
                app.Settings.GeneralParameters.NumberLight = "67";
                // The answers are used in order: "2" goes to the prompt from this tap, which
                // cancels and reports ExportFailed, and "1" goes to the next tap.
                app.Answer("2", "1");
                app.TapCell(AppResources.TransportPageShareConfig);
                app.RunUntilOutput(AppResources.ExportFailed);
                Assert.Contains("<NumberLight>66</NumberLight>", File.ReadAllText(backup));
                app.TapCell(AppResources.TransportPageShareConfig);
                app.RunUntil(() => File.ReadAllText(backup).Contains("<NumberLight>67</NumberLight>"));
            }
        }

        [Fact]
        public void FileNameMustBeLettersAndDigitsAndWritable()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleDataTransport);
                var page = (DataManagerPage)app.Screen;
                var share = app.FindCell<CellView>(AppResources.TransportPageShareConfig);
                // An empty name sets the name error and disables the share command.
                Share(app, "");
                Assert.NotNull(page.ShareFileNameError);
                Assert.False(share.CanExecuteCommand);
                // A dot is not accepted. Nothing is written, and not even the shared folder is
                // created.
                Share(app, "door.2");
                Assert.NotNull(page.ShareFileNameError);
                Assert.False(Directory.Exists(SharedFolder(app)));

                // A directory with the target file name makes the write fail. The name itself is
                // valid, so no name error shows, but the export reports failure after the
                // overwrite prompt is answered.
                Directory.CreateDirectory(Path.Combine(SharedFolder(app), "Busy.tfsbackup"));
                app.Answer("1");
                Share(app, "Busy");
                Assert.Null(page.ShareFileNameError);
                app.RunUntilOutput(AppResources.ExportFailed);
            }
        }

        [Fact]
        public void DeleteEverythingClearsSettingsAndFiles()
        {
            using (var app = new AppDriver())
            {
                app.Settings.GeneralParameters.NumberLight = "66";
                // Saving first makes sure a settings file exists for the delete to remove.
                App.ParamsManager.Save();
                app.Menu(AppResources.MenuTitleDataTransport);
                Share(app, "Door2");

                app.Answer("1");
                app.TapCell(AppResources.DeleteEverything);
                app.RunUntilOutput(AppResources.DeletedEverything);
                Assert.Empty(Directory.GetFileSystemEntries(SharedFolder(app)));
                Assert.False(File.Exists(Path.Combine(app.Documents, ParametersManager.SettingsFileName)));
                // After the delete, NumberLight is back to "8", the value the other tests expect
                // on a fresh start.
                Assert.Equal("8", app.Settings.GeneralParameters.NumberLight);
            }
        }
    }
}
