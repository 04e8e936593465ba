/*
 * Shows the licence text in a scrolling column with one small black label for each line of the
 * text.
 */
using DrabeTro.Resx;
using Xamarin.Forms;


namespace DrabeTro
{
    /// <summary>
    /// The page with information about licences used by ZENVETO app.
    /// </summary>
    public class LicencePage : ContentPage
    {
        public LicencePage()
        {
            this.Title = AppResources.InfoLicences;

            NavigationPage.SetBackButtonTitle(this, "");

            // Splitting only on '\n' leaves a trailing '\r' on lines that end in "\r\n". Blank
            // lines become empty labels.
            string[] pars = ZENVETOLicenceText.licence.Split('\n');

            var stackLayout = new StackLayout();

            foreach (var par in pars)
            {
                var label = new Label
                {
                    TextColor = Color.Black,
                    Text = par,
                };

                // The named size depends on the element, so the label must exist before it is
                // sized.
                label.FontSize = Device.GetNamedSize(NamedSize.Small, label);

                stackLayout.Children.Add(label);
            }

            var scrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                Padding = new Thickness(5),
                IsClippedToBounds = true,
                Content = stackLayout
            };

            Content = scrollView;
        }
    }
}
