/*
 * Checks that settings survive the end of the app. The light number is saved by leaving the page
 * through the menu. The door number is typed last, with no menu change after it. A fresh
 * ParametersManager reads both, and a new start on the same home shows the loaded-settings notice.
 */
using System.Linq;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;
using Xunit;

namespace DrabeTro.Tests
{
    [Collection(AppCollection.Name)]
    public class KeepSettingsTests
    {
        [Fact]
        public void PagesAndSleepSaveAndTheNextStartLoads()
        {
            string home;
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleGeneralSettings);
                app.Type(app.Screen.Descendants().OfType<EntryCellWithHashView>().Last(), "42");
                app.Menu(AppResources.MenuTitleInfo);
                app.Menu(AppResources.MenuTitleGeneralSettings);
                // No menu change follows this edit, so the check below depends on the settings
                // being saved when the app ends.
                app.Type(app.Screen.Descendants().OfType<EntryCellWithHashView>().First(), "24");
                home = app.Home;
            }

            var loaded = new ParametersManager().GeneralParams;
            Assert.Equal(("24", "42"), (loaded.NumberDoorOpener, loaded.NumberLight));
            using (var app = new AppDriver(home: home))
            {
                Assert.Contains(app.Screen.Descendants().OfType<Label>(), label => label.Text == AppResources.LoadedPreviousSettings);
            }
        }
    }
}
