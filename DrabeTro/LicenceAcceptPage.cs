/*
 * Shows the licence-acceptance start page: a logo, the acceptance text, a row that opens the full
 * licence text, and an accept button at the bottom. The accept button runs a command supplied by
 * the caller, so the caller decides what happens after acceptance.
 */
using DrabeTro.Controllers;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;

namespace DrabeTro
{
    /// <summary>
    /// Page for accepting the licence.
    /// </summary>
    public class LicenceAcceptPage : ContentPage
    {
        /// <summary>
        /// buttonCommand is attached to the accept button as it is, and this page adds no logic of
        /// its own around it.
        /// </summary>
        public LicenceAcceptPage(Command buttonCommand)
        {
            this.Title = AppResources.StartPageTitle;
            
            // The licence row uses Navigation.PushAsync, so this page must be shown inside a
            // NavigationPage for that row to work.
            var stackLayout = new StackLayout
            {
                Padding = new Thickness(0, 30),
                Spacing = 20,
                BackgroundColor = StyleManager.PageBackgroundColor,
                Children =
                {
                    new Image
                    {
                        // The image is looked up by resource name in each platform's bundled
                        // assets.
                        Source="evlador_logo",
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Start,
                        Aspect = Aspect.AspectFit
                    },
                    new Label
                    {
                        Text= AppResources.AcceptLicenceText,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalOptions = LayoutOptions.StartAndExpand
                    },

                    new ArrowCellView
                    {
                        Command=new Command(() => Navigation.PushAsync(new LicencePage())),
                        Title=AppResources.InfoLicences,
                        VerticalOptions = LayoutOptions.End,
                        Style = StyleManager.DefaultStyles[typeof(ArrowCellView)]
                    }
                    
                }
            };

            var button = new Button
            {
                Text = AppResources.AcceptButton,
                Command = buttonCommand,
                VerticalOptions = LayoutOptions.End,
                TextColor=Color.White,
                BackgroundColor = StyleManager.ThemeColorBlue,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                MinimumHeightRequest = 60,
                Margin = new Thickness(30, 10)
            };

            // The button is added after the layout is built, so it is the last child and sits
            // below the licence row.
            stackLayout.Children.Add(button);

            Content = stackLayout;
        }
    }
}
