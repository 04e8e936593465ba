/*
 * A navigation page whose bindable IsBackButtonEnabled flag can stop the system back button from
 * popping pages.
 */
using Xamarin.Forms;

namespace DrabeTro
{
    public class CustomNavigationPage : Xamarin.Forms.NavigationPage
    {
        public CustomNavigationPage(Page root)
            : base(root)
        {
        }

        public static readonly BindableProperty IsBackButtonEnabledProperty = BindableProperty.Create(
              "IsBackButtonEnabled", typeof(bool), typeof(CustomNavigationPage), true);

        public bool IsBackButtonEnabled
        {
            get { return (bool)GetValue(IsBackButtonEnabledProperty); }
            set { SetValue(IsBackButtonEnabledProperty, value); }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true reports the press as handled, so nothing is popped while the flag is
            // false. The default of true keeps normal behaviour.
            return IsBackButtonEnabled ? base.OnBackButtonPressed() : true;
        }
    }
}
