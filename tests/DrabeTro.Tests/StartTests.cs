/*
 * Checks the first start: the licence acceptance screen blocks the app until it is accepted, and a
 * second start on the same home goes straight to the main page.
 */
using System.Linq;
using DrabeTro.Resx;
using Xamarin.Forms;
using Xunit;

namespace DrabeTro.Tests
{
    [Collection(AppCollection.Name)]
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsTheLicenceUntilItIsAccepted()
        {
            string home;
            using (var app = new AppDriver(acceptLicence: false))
            {
                Assert.IsType<LicenceAcceptPage>(app.Screen);
                app.TapCell(AppResources.InfoLicences);
                Assert.IsType<LicencePage>(app.Screen);
                // The licence page needs more than one Label, so a page with a single label fails.
                Assert.True(app.Screen.Descendants().OfType<Label>().Count() > 1);
                app.Back();
                Assert.IsType<LicenceAcceptPage>(app.Screen);

                app.Tap(app.Find<Button>(b => b.Text == AppResources.AcceptButton));
                var mainPage = Assert.IsType<MainPage>(Application.Current.MainPage);
                Assert.IsType<StartPage>(app.Screen);
                Assert.Equal(5, mainPage.Master.Descendants().OfType<MasterPageItemCell>().Count());
                home = app.Home;
            }
            // Reusing the first session's home lets this start see the stored acceptance, even
            // though acceptLicence is false again.
            using (var app = new AppDriver(home: home, acceptLicence: false))
            {
                Assert.IsType<MainPage>(Application.Current.MainPage);
            }
        }
    }
}
