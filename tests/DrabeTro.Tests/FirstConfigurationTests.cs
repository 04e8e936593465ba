/*
 * Covers the first-configuration assistant and the start screen that follows saved settings. The
 * PIN page needs a valid PIN typed twice before Next is enabled, and Next leads on to the
 * button-count page. A second AppDriver started on the same home shows the loaded-settings notice
 * and can throw those settings away.
 */
using System.IO;
using System.Linq;
using DrabeTro.Resx;
using DrabeTro.ViewModels;
using DrabeTro.Views;
using Xamarin.Forms;
using Xunit;

namespace DrabeTro.Tests
{
    [Collection(AppCollection.Name)]
    public class FirstConfigurationTests
    {
        static Button FindButton(AppDriver app, string text) => app.Find<Button>(b => b.Text == text);

        /// <summary>
        /// Returns the page's first two entry cells as PIN and repeat, plus the Next button.
        /// </summary>
        static (EntryCellView, EntryCellView, Button) OpenFirstPinPage(AppDriver app)
        {
            app.Tap(FindButton(app, AppResources.FirstConfAssistantButton));
            Assert.IsType<FirstPINPage>(app.Screen);
            var entries = app.Screen.Descendants().OfType<EntryCellView>().ToList();
            return (entries[0], entries[1], FindButton(app, AppResources.NaviBarButtonNext));
        }

        [Fact]
        public void NewPinLeadsToTheBellButtonSetup()
        {
            using (var app = new AppDriver())
            {
                var (pin, repeat, next) = OpenFirstPinPage(app);
                Assert.False(next.IsEnabled);
                app.Type(pin, "4711");
                app.Type(repeat, "4711");
                // The entries can be typed in any order. Next is enabled only once both hold the
                // same valid PIN, here "4712".
                app.Type(repeat, "4712");
                app.Type(pin, "4712");
                Assert.True(next.IsEnabled);
                app.Tap(next);
                Assert.IsType<ButtonCountSettingPage>(app.Screen);
                Assert.Equal(("4712", "4712"), (app.Settings.GeneralParameters.NewPin, app.Settings.GeneralParameters.NewPinRepeat));
                Assert.True(App.ParamsManager.isFirstConf);
            }
        }

        [Fact]
        public void PinMustHaveFourToSixDigitsBeRepeatedAndNotBe0000()
        {
            using (var app = new AppDriver())
            {
                var (pin, repeat, next) = OpenFirstPinPage(app);
                var viewModel = (GeneralParametersViewModel)app.Screen.BindingContext;

                app.Type(pin, "123");
                Assert.Equal(AppResources.Error4To6DigitNumber, viewModel.PinError);
                app.Type(pin, "12a4");
                Assert.Equal(AppResources.Error4To6DigitNumber, viewModel.PinError);
                app.Type(pin, "1234");
                app.Type(repeat, "1235");
                Assert.Equal(AppResources.NewPinRepeatError, viewModel.PinRepeatError);
                Assert.False(next.IsEnabled);
                // Matching "0000" entries are still refused.
                app.Type(pin, "0000");
                app.Type(repeat, "0000");
                Assert.False(next.IsEnabled);
                // No refused entry reaches the settings, so NewPin stays empty.
                Assert.Equal("", app.Settings.GeneralParameters.NewPin);
            }
        }

        [Fact]
        public void SavedSettingsOfferANewConfiguration()
        {
            string home;
            using (var app = new AppDriver())
            {
                App.ParamsManager.Save();
                // The home folder outlives the first driver, so the second start reads the file
                // saved here.
                home = app.Home;
            }
            string settings = Path.Combine(home, "Documents", ParametersManager.SettingsFileName);
            using (var app = new AppDriver(home: home))
            {
                Assert.Contains(app.Screen.Descendants().OfType<Label>(), label => label.Text == AppResources.LoadedPreviousSettings);
                app.Tap(FindButton(app, AppResources.NewConfButton));
                // Choosing a new configuration deletes the settings file and brings back the
                // assistant button.
                Assert.False(File.Exists(settings));
                Assert.DoesNotContain(app.Screen.Descendants().OfType<Label>(), label => label.Text == AppResources.LoadedPreviousSettings);
                FindButton(app, AppResources.FirstConfAssistantButton);
            }
        }
    }
}
