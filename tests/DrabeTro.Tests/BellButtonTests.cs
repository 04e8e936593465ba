/*
 * Drives the bell-button setup through an AppDriver and checks the view models and the model in
 * App.ParamsManager behind them. The helpers chain into one path: open the bell-button menu, pick
 * a button count, tap the first layout image, then open single buttons from the config page. Each
 * test builds its own AppDriver in a using block, so it is disposed when the test ends. The
 * AppCollection attribute puts every test class here in one xUnit collection, so their tests do
 * not run in parallel.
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
    public class BellButtonTests
    {
        /// <summary>
        /// The label is matched on its exact text, so callers must pass the count as it is
        /// displayed (see the upper-cased "none" label below). The app then runs until the count
        /// page has been left.
        /// </summary>
        static void ChooseCount(AppDriver app, string count)
        {
            app.Tap(app.Find<Label>(label => label.Text == count));
            app.RunUntil(() => !(app.Screen is ButtonCountSettingPage));
        }

        /// <summary>Two buttons on the first layout: the door plate, with the default call targets.</summary>
        static DoorbellConfigViewModel SetUpTwoButtons(AppDriver app)
        {
            app.Menu(AppResources.MenuTitleBellTaster);
            ChooseCount(app, "2");
            Assert.IsType<DoorbellLayoutSelectPage>(app.Screen);
            // The first Image that has a gesture recognizer is taken as the first layout, so this
            // relies on the order of images in the visual tree.
            app.Tap(app.Screen.Descendants().OfType<Image>().First(image => image.GestureRecognizers.Any()));
            Assert.IsType<DoorbellConfigPage>(app.Screen);
            return (DoorbellConfigViewModel)app.Screen.BindingContext;
        }

        /// <summary>
        /// The button is found by the identity of its Command, not by its text, because a button's
        /// text changes once it is named.
        /// </summary>
        static void OpenButton(AppDriver app, DoorbellConfigViewModel config, int index)
        {
            app.Tap(app.Find<Button>(button => button.Command == config.Buttons[index].Command));
            Assert.IsType<ButtonParamsConfigPage>(app.Screen);
        }

        static EntryCellView CallTarget(AppDriver app) => app.Find<EntryCellView>(cell => cell.Subtitle == AppResources.BellItemSettingCallNrInfo);

        static void Confirm(AppDriver app) => app.Tap(app.Screen.ToolbarItems.Single(item => item.Text == AppResources.NaviBarButtonDone));

        /// <summary>
        /// Answers are queued ahead of the tap on the last toolbar item that leads to the prompts.
        /// The app then runs until the config page is gone.
        /// </summary>
        static void Edit(AppDriver app, params string[] answers)
        {
            app.Answer(answers);
            app.Tap(app.Screen.ToolbarItems.Last());
            app.RunUntil(() => !(app.Screen is DoorbellConfigPage));
        }

        [Fact]
        public void ButtonsAreSetUpConfirmedAndLeadToTheTransfer()
        {
            using (var app = new AppDriver())
            {
                var config = SetUpTwoButtons(app);
                // Two buttons with their default call targets already count as Complete, before
                // any of them has been opened.
                Assert.Equal(DoorbellConfigPageState.Complete, config.State);
                OpenButton(app, config, 0);
                app.Type(app.Find<EntryCellView>(cell => cell.Subtitle == AppResources.ButtonNameInfo), "Miller");
                app.Type(CallTarget(app), "12#");
                app.Find<Switch>(root: app.FindCell<SwitchCellView>(AppResources.BellItemSettingLight)).IsToggled = true;
                app.Find<Switch>(root: app.FindCell<SwitchCellView>(AppResources.BellItemSettingDoorOpenAutomatic)).IsToggled = true;
                app.TapCell(AppResources.BellItemSettingSwitchFrequency);
                var frequencies = app.Screen.Descendants().OfType<CheckmarkCellView>().ToList();
                // The frequency list must show the provider's SwitchFrequency items in the same
                // order.
                Assert.Equal(ParametersSelectionProvider.GetItems("SwitchFrequency").Select(item => item.DisplayString), frequencies.Select(cell => cell.Title));
                // The third entry is tapped, and the model check below expects SwitchFrequency 2
                // for it.
                app.Tap(frequencies[2]);
                // Tapping the frequency cell again after a choice shows a page whose only entry
                // cell takes the switch name. The two Back steps return to the config page.
                app.TapCell(AppResources.BellItemSettingSwitchFrequency);
                app.Type(app.Find<EntryCellView>(), "Garage");
                app.Back();
                app.Back();

                Assert.Equal("Miller", config.Buttons[0].Name);
                var model = App.ParamsManager.BellButtonAtIndex(0);
                // The model holds every edit before Confirm is tapped. Only the settings file
                // waits for the confirmation checked below.
                Assert.Equal(("12#", true, 2, "Garage", true), (model.CallTarget, model.LightOn, model.SwitchFrequency, model.SwitchName, model.DoorOpenerAutomatic));
                Confirm(app);
                Assert.Equal(DoorbellConfigPageState.Confirmed, config.State);
                var saved = File.ReadAllText(Path.Combine(app.Documents, ParametersManager.SettingsFileName));
                Assert.Contains("<BellButtonCount>2</BellButtonCount>", saved);
                Assert.Contains("<DoorOpenerAutomatic>true</DoorOpenerAutomatic>", saved);
                OpenButton(app, config, 1);
                app.Type(CallTarget(app), "45");
                app.Back();
                // Editing a button after confirming drops the state back to Complete until it is
                // confirmed again.
                Assert.Equal(DoorbellConfigPageState.Complete, config.State);
                Confirm(app);
                app.Tap(app.Find<Button>(button => button.Text == AppResources.TransportButtonTitle));
                Assert.IsType<TransportInfoPinPage>(app.Screen);
            }
        }

        [Fact]
        public void CallTargetTakesTwoTo32DigitsStarsAndHashes()
        {
            using (var app = new AppDriver())
            {
                var config = SetUpTwoButtons(app);
                OpenButton(app, config, 1);
                var viewModel = (ButtonParamsViewModel)app.Screen.BindingContext;
                // "1" is too short and "12+3" has a character outside digits, '*' and '#'. Both
                // show the same error.
                app.Type(CallTarget(app), "1");
                Assert.Equal(AppResources.Error2To32Chars, viewModel.CallTargetError);
                app.Type(CallTarget(app), "12+3");
                Assert.Equal(AppResources.Error2To32Chars, viewModel.CallTargetError);
                // Rejected input never reaches the model: button index 1 keeps its default target
                // "32".
                Assert.Equal("32", App.ParamsManager.BellButtonAtIndex(1).CallTarget);
                // Twelve characters made of stars, hashes and digits are accepted and stored at
                // once.
                app.Type(CallTarget(app), "*#0123456789");
                Assert.Null(viewModel.CallTargetError);
                Assert.Equal("*#0123456789", App.ParamsManager.BellButtonAtIndex(1).CallTarget);
            }
        }

        [Fact]
        public void NoButtonAsksThenConfirmsAnEmptyDoorPlate()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleBellTaster);
                // The resource text for "none" holds a literal backslash-n, so it is turned into a
                // line break and upper-cased to match the label.
                ChooseCount(app, AppResources.ButtonCountNone.Replace("\\n", "\n").ToUpper());
                Assert.Contains(AppResources.AlertBodyNoButton, app.Output);
                var config = Assert.IsType<DoorbellConfigViewModel>(app.Screen.BindingContext);
                // With no buttons there is nothing to set up, so the page is Confirmed at once
                // with count 0 and the single-button layout.
                Assert.Equal(DoorbellConfigPageState.Confirmed, config.State);
                Assert.Equal((0, BellControlLayout.SingleButton), (App.ParamsManager.BellButtonCount, App.ParamsManager.BellCtrlLayout));
            }
        }

        [Fact]
        public void ANewCountKeepsTheOldButtonsAndPadsWithNewOnes()
        {
            using (var app = new AppDriver())
            {
                var config = SetUpTwoButtons(app);
                OpenButton(app, config, 0);
                app.Type(app.Find<EntryCellView>(cell => cell.Subtitle == AppResources.ButtonNameInfo), "Miller");
                app.Back();
                Confirm(app);

                // The change-button answer leads back to the count page for the existing
                // configuration.
                Edit(app, AppResources.ActionSelectionChangeButton);
                ChooseCount(app, "3");
                Assert.IsType<DoorbellReorderPage>(app.Screen);
                // The old button keeps its name and the new second button shows the no-name text.
                // The third entry is expected to read CodeSwitchTimeNotSelected.
                Assert.Equal(new[] { "Miller", AppResources.ConfigPageNoName, AppResources.CodeSwitchTimeNotSelected },
                    ((DoorbellReorderViewModel)app.Screen.BindingContext).Buttons.Select(button => button.Name));
                // The reorder page's only toolbar item accepts the order and returns to the config
                // page.
                app.Tap(app.Screen.ToolbarItems.Single());
                config = Assert.IsType<DoorbellConfigViewModel>(app.Screen.BindingContext);
                Assert.Equal(new[] { "Miller", AppResources.ConfigPageNoName, AppResources.ConfigPageNoName }, config.Buttons.Select(button => button.Name));
                // The added third button gets the next default target, "33".
                Assert.Equal("33", App.ParamsManager.BellButtonAtIndex(2).CallTarget);
            }
        }

        [Fact]
        public void DeletingResetsToTheCountPage()
        {
            using (var app = new AppDriver())
            {
                SetUpTwoButtons(app);
                Confirm(app);
                // The delete answer is followed by "1" for the confirmation prompt. Afterwards the
                // count reads -1 and the count page is shown again.
                Edit(app, AppResources.AlertTitleDataDelete, "1");
                Assert.IsType<ButtonCountSettingPage>(app.Screen);
                Assert.Equal(-1, App.ParamsManager.BellButtonCount);
            }
        }
    }
}
