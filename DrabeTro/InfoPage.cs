/*
 * Builds an information page in code: a scroll view around one list section showing the build
 * string from TFSBUILD and a row whose command pushes the licence page onto the navigation stack.
 */
using DrabeTro.Resx;
using Xamarin.Forms;
using DrabeTro.CustomViews;
using DrabeTro.Views;
using ItemsView = DrabeTro.CustomViews.ItemsView;

namespace DrabeTro
{
    public class InfoPage : ContentPage
    {
        public InfoPage()
        {
            Title = AppResources.MenuTitleInfo;
            // Pages pushed from here get an empty back-button title.
            NavigationPage.SetBackButtonTitle(this, "");

            ScrollView scrollView = new ScrollView();
            StackLayout stackLayout = new StackLayout();
            stackLayout.Spacing = 0;
            stackLayout.Children.Add(new ItemsView
            {
                Header = AppResources.InfoAppInfo,
                ItemsSource = new CellView[]
                {
                    new CellView
                    {
                        // This label is a literal, unlike the other titles, which come from
                        // AppResources.
                        Title = "Build",
                        Subtitle = TFSBUILD.build
                    },
                    new ArrowCellView
                    {
                        Command = new Command(() => Navigation.PushAsync(new LicencePage())),
                        Title = AppResources.InfoLicences
                    }
                },
            });
            scrollView.Content = stackLayout;
            Content = scrollView;
        }

        /// <summary>
        /// Performs the same navigation as the licence row's command.
        /// </summary>
        private void OpenLicencePage()
        {
            Navigation.PushAsync(new LicencePage());
        }
    }
}
