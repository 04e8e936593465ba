/*
 * Edits the general settings page and checks that typed numbers, a switch and two picker choices
 * reach app.Settings.GeneralParameters and the saved settings file. Number validation is covered
 * too: a wrong length and a light number equal to the door number are each rejected with an error,
 * and the stored values stay unchanged.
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
    public class GeneralSettingsTests
    {
        [Fact]
        public void ChangesReachTheGeneralParametersAndAreSaved()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleGeneralSettings);
                // The two hash entry cells are the door-opener number and then the light number.
                var numbers = app.Screen.Descendants().OfType<EntryCellWithHashView>().ToList();
                app.Type(numbers[0], "123");
                app.Type(numbers[1], "456");
                app.Find<Switch>(root: app.FindCell<SwitchCellView>(AppResources.SettingBellOutByCall)).IsToggled = true;

                app.TapCell(AppResources.SettingMaxTalkTime);
                // Each picker is a PickerPage listing the provider's items in order. Tapping one
                // returns to the settings page and stores its SelectionValue.
                var picker = Assert.IsType<PickerPage<ParameterSelectionItem>>(app.Screen);
                var cells = picker.Descendants().OfType<CheckmarkCellView>().ToList();
                var items = ParametersSelectionProvider.GetItems("MaxTalkingTime").ToList();
                Assert.Equal(items.Select(item => item.DisplayString), cells.Select(cell => cell.Title));
                app.Tap(cells[2]);
                Assert.IsType<GeneralParametersPage>(app.Screen);
                app.TapCell(AppResources.SettingCallDelay);
                var delays = app.Screen.Descendants().OfType<CheckmarkCellView>().ToList();
                var delayItems = ParametersSelectionProvider.GetItems("CallDelay").ToList();
                Assert.Equal(delayItems.Select(item => item.DisplayString), delays.Select(cell => cell.Title));
                app.Tap(delays[3]);

                var saved = app.Settings.GeneralParameters;
                Assert.Equal(("123", "456", true, items[2].SelectionValue, delayItems[3].SelectionValue), (saved.NumberDoorOpener, saved.NumberLight, saved.BellOutOnCall, saved.MaxTalkingTime, saved.CallDelay));
                // Leaving the page through the menu writes the settings file.
                app.Menu(AppResources.MenuTitleInfo);
                Assert.Contains("<NumberLight>456</NumberLight>", File.ReadAllText(Path.Combine(app.Documents, ParametersManager.SettingsFileName)));
            }
        }

        [Fact]
        public void DoorAndLightNumbersMustBeDigitsAndDiffer()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleGeneralSettings);
                var viewModel = (GeneralParametersViewModel)app.Screen.BindingContext;
                var numbers = app.Screen.Descendants().OfType<EntryCellWithHashView>().ToList();

                // Typing the current door-opener number into the light field is refused as a
                // duplicate.
                app.Type(numbers[1], app.Settings.GeneralParameters.NumberDoorOpener);
                Assert.Equal(AppResources.LightAndDoorCodesEqualError, viewModel.LightCodeError);
                app.Type(numbers[0], "1234567");
                Assert.Equal(AppResources.Error6DigitNumber, viewModel.DoorCodeError);
                // Neither refused value was stored, so the numbers are still the defaults "9" and
                // "8".
                Assert.Equal(("9", "8"), (app.Settings.GeneralParameters.NumberDoorOpener, app.Settings.GeneralParameters.NumberLight));

                // Changing the door number to "1" removes the conflict, and the light number "9"
                // that was refused before is now stored.
                app.Type(numbers[0], "1");
                Assert.Null(viewModel.LightCodeError);
                Assert.Equal(("1", "9"), (app.Settings.GeneralParameters.NumberDoorOpener, app.Settings.GeneralParameters.NumberLight));
            }
        }
    }
}
