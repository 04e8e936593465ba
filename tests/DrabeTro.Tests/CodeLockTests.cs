/*
 * Exercises the code-lock screens: adding codes through the "+" cell, choosing a function and a
 * switch time from checkmark lists, deleting codes, catching duplicate and malformed codes, and
 * the ten-code limit. After each path the tests read App.ParamsManager.CodeLockList.
 */
using System.Linq;
using DrabeTro.Resx;
using DrabeTro.ViewModels;
using DrabeTro.Views;
using Xamarin.Forms;
using Xunit;

namespace DrabeTro.Tests
{
    [Collection(AppCollection.Name)]
    public class CodeLockTests
    {
        /// <summary>
        /// The app runs until the code page is shown before typing, since the tap alone may not
        /// have switched screens. The code is checked as soon as it is typed.
        /// </summary>
        static void AddCode(AppDriver app, string code)
        {
            app.TapCell("+ " + AppResources.CodeSettingAdd);
            app.RunUntil(() => app.Screen is CodeLockCodePage);
            app.Type(CodeEntry(app), code);
        }

        static EntryCellView CodeEntry(AppDriver app) => app.Find<EntryCellView>(cell => cell.Subtitle == AppResources.SectionTitleCodeInfo);

        /// <summary>
        /// Opens a selection cell and taps a checkmark cell by its position, so the index follows
        /// the order of the list.
        /// </summary>
        static void Pick(AppDriver app, View cell, int index)
        {
            app.Tap(cell);
            app.Tap(app.Screen.Descendants().OfType<CheckmarkCellView>().ElementAt(index));
        }

        [Fact]
        public void CodesAreAddedWithTheirFunctionsAndDeleted()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleCode);
                AddCode(app, "12345");
                app.Type(app.Find<EntryCellView>(cell => cell.Subtitle == AppResources.CodeSettingNameInfo), "Front");
                var function = app.Screen.Descendants().OfType<ArrowCellView>().First(cell => cell.Title == AppResources.CodeSettingFunction);
                // Function 7 is picked. Tapping the function cell again opens a page whose only
                // entry cell takes the function name.
                Pick(app, function, 7);
                app.Tap(function);
                app.Type(app.Find<EntryCellView>(), "Hall");
                app.Back();
                // The frequency cell's fourth entry is stored as SwitchTime, equal to the fourth
                // "SwitchTime" item from the provider.
                Pick(app, app.FindCell<ArrowCellView>(AppResources.CodeSettingFrequency), 3);
                app.Back();

                Assert.IsType<CodeLockPage>(app.Screen);
                var saved = App.ParamsManager.CodeLockList.Single();
                var slot = saved.FunctionItems[0];
                // A new code carries three function slots even though only the first one was
                // edited.
                Assert.Equal(("Front", "12345", 3), (saved.Name, saved.Code, saved.FunctionItems.Count));
                Assert.Equal((7, "Hall", ParametersSelectionProvider.GetItems("SwitchTime").ElementAt(3).SelectionValue), (slot.Function, slot.FunctionName, slot.SwitchTime));

                app.TapCell("Front");
                app.TapCell(AppResources.CodeDelete);
                app.RunUntil(() => app.Screen is CodeLockPage);
                Assert.Empty(App.ParamsManager.CodeLockList);
            }
        }

        [Fact]
        public void AnInvalidCodeAsksToEditOrDelete()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleCode);
                AddCode(app, "1234");
                app.Back();
                // A second "1234" is flagged as a duplicate of the saved one.
                AddCode(app, "1234");
                Assert.Equal(AppResources.CodeErrorDuplicate, ((CodeLockCodeViewModel)app.Screen.BindingContext).CodeError);

                // Leaving with a duplicate code raises a prompt. Answer "1" keeps the user on the
                // code page, shows CodeInvalid, and does not finish the activity.
                app.Answer("1");
                app.Back();
                app.Back();
                Assert.False(app.Activity.IsFinishing);
                app.RunUntil(() => app.Screen is CodeLockCodePage);
                Assert.Contains(AppResources.CodeInvalid, app.Output);
                app.Type(CodeEntry(app), "12a");
                // Letters are rejected with the 4-to-8-digit error.
                Assert.Equal(AppResources.Error4To8DigitNumber, ((CodeLockCodeViewModel)app.Screen.BindingContext).CodeError);

                // Answer "2" to the next prompt drops the invalid code, so the list goes back to
                // its first code.
                app.Answer("2");
                app.Back();
                var firstCode = app.FindCell<ArrowCellView>(App.ParamsManager.CodeLockList[0].Name);
                app.Tap(firstCode);
                app.RunUntil(() => App.ParamsManager.CodeLockList.Count == 1);
                Assert.Equal("1234", App.ParamsManager.CodeLockList[0].Code);
                // The tap while the prompt was open is dropped, and the list still opens its codes.
                app.Tap(firstCode);
                app.RunUntil(() => app.Screen is CodeLockCodePage);
            }
        }

        [Fact]
        public void TenCodesAtMost()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleCode);
                // Adds codes "1000" to "1009", ten distinct four-digit codes.
                for (int i = 0; i < 10; i++)
                {
                    AddCode(app, "100" + i);
                    app.Back();
                }
                // Once ten codes exist, the add cell's command is disabled and a tap leaves the
                // list page in place.
                Assert.False(app.FindCell<CellView>("+ " + AppResources.CodeSettingAdd).CanExecuteCommand);
                app.TapCell("+ " + AppResources.CodeSettingAdd);
                Assert.IsType<CodeLockPage>(app.Screen);
                Assert.Equal(10, App.ParamsManager.CodeLockList.Count);
            }
        }
    }
}
