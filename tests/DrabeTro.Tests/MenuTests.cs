/*
 * Drives the running app through its side menu and back navigation, and checks which page ends up
 * on screen. Each test opens its own AppDriver in a using block. The shared xUnit collection keeps
 * these tests from running in parallel against the one Application.Current.
 */
using System;
using System.Linq;
using DrabeTro.Resx;
using Xamarin.Forms;
using Xunit;

namespace DrabeTro.Tests
{
    [Collection(AppCollection.Name)]
    public class MenuTests
    {
        [Fact]
        public void MenuItemsOpenTheirPages()
        {
            using (var app = new AppDriver())
            {
                // Each menu title is paired with the page type it must open, and they are visited
                // in this order within one app session.
                var pages = new (string, Type)[]
                {
                    (AppResources.MenuTitleBellTaster, typeof(ButtonCountSettingPage)),
                    (AppResources.MenuTitleCode, typeof(CodeLockPage)),
                    (AppResources.MenuTitleGeneralSettings, typeof(GeneralParametersPage)),
                    (AppResources.MenuTitleDataTransport, typeof(DataManagerPage)),
                    (AppResources.MenuTitleInfo, typeof(InfoPage)),
                };
                foreach (var (title, type) in pages)
                {
                    app.Menu(title);
                    Assert.IsType(type, app.Screen);
                    // Choosing an entry must also close the master drawer, not just swap the page.
                    Assert.False(((MainPage)Application.Current.MainPage).IsPresented);
                }
            }
        }

        [Fact]
        public void InfoShowsTheBuildAndTheLicence()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleInfo);
                // The Build cell's subtitle has to match the compiled-in build string exactly.
                Assert.Equal(TFSBUILD.build, app.FindCell<Views.CellView>("Build").Subtitle);
                app.TapCell(AppResources.InfoLicences);
                Assert.IsType<LicencePage>(app.Screen);
            }
        }

        [Fact]
        public void BackPopsPagesThenLeavesTheApp()
        {
            using (var app = new AppDriver())
            {
                app.Menu(AppResources.MenuTitleInfo);
                app.TapCell(AppResources.InfoLicences);
                app.Back();
                Assert.IsType<InfoPage>(app.Screen);
                // From two pages deep, the first Back only pops the licence page. The second Back,
                // from the menu's page, finishes the activity.
                Assert.False(app.Activity.IsFinishing);
                app.Back();
                Assert.True(app.Activity.IsFinishing);
            }
        }
    }
}
