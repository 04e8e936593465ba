/*
 * Builds the first-configuration page where the user types a new PIN twice into two masked numeric
 * fields. The fields bind two-way to Pin and PinRepeat, and one-way to PinError and
 * PinRepeatError, on whatever BindingContext the page is given. This class does not set that
 * context. The continue button starts disabled and is exposed as a public field. When tapped, it
 * opens the doorbell button configuration page through the app's MainPage menu handler.
 */
using DrabeTro.Controllers;
using DrabeTro.CustomViews;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;
using ItemsView = DrabeTro.CustomViews.ItemsView;

namespace DrabeTro
{
    /// <summary>
    /// Page for setting a new PIN during the first configuration.
    /// </summary>
    public class FirstPINPage : ContentPage
    {
        /// <summary>
        /// Public and created disabled; no code in this class ever enables it.
        /// </summary>
        public Button continueButton;

        public FirstPINPage()
        {
            continueButton = new Button
            {
                Text = AppResources.NaviBarButtonNext,
                TextColor = Color.White,
                BackgroundColor = StyleManager.ThemeColorBlue,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                MinimumHeightRequest = 60,
                Margin = new Thickness(30, 30)
            };

            BackgroundColor = StyleManager.PageBackgroundColor;
            // An empty back title makes pages pushed from here show a back arrow with no text.
            NavigationPage.SetBackButtonTitle(this, "");
            Title = AppResources.NewPIN;
            // The as-cast needs App.Current.MainPage to be a MainPage; otherwise it yields null
            // and the tap throws. Each tap builds a new DoorbellButtonController and shows its
            // page.
            continueButton.Command = new Command(() => (App.Current.MainPage as MainPage).OnMenuItemClicked((new DoorbellButtonController()).Page));
            continueButton.IsEnabled = false;
            var stackLayout = new StackLayout
            {
                Padding = new Thickness(0, 30),
                Children =
                {
                    new Label
                    {
                        Text = AppResources.FirstConfNewPinInstructions,
                        Margin = new Thickness(30,30),
                    },
                     new ItemsView
                    {
                        Header=AppResources.SettingNewPin.ToUpper(),
                        ItemsSource=new EntryCellView[]
                        {
                            new EntryCellView
                            {
                               // Binding paths are resolved against the page's BindingContext, so
                               // they must match that object's property names exactly. MaxLength
                               // caps each entry at six characters.
                               ContentBinding=new Binding("Pin",BindingMode.TwoWay),
                               ContentErrorBinding=new Binding("PinError",BindingMode.OneWay),
                               Subtitle= AppResources.SettingNewPinInfo,
                               Keyboard=Keyboard.Numeric,
                               IsPassword=true,
                               Placeholder=AppResources.NewPIN,
                               MaxLength=6,
                            },
                            new EntryCellView
                            {
                               ContentBinding=new Binding("PinRepeat",BindingMode.TwoWay),
                               ContentErrorBinding=new Binding("PinRepeatError",BindingMode.OneWay),
                               Keyboard=Keyboard.Numeric,
                               IsPassword=true,
                               Placeholder=AppResources.NewPinRepeat,
                               MaxLength=6
                            }
                        }
                    },
                    continueButton
                }
            };
            // The whole layout is built once in the constructor and is never rebuilt.
            Content = stackLayout;
        }

    }
}
