/*
 * Builds the start page on an AbsoluteLayout whose children use proportional bounds: a header
 * strip, a logo, a step area and a picture. When App.ParamsManager.touched is set, the step area
 * shows a loaded-settings note and a reset button. Otherwise it shows the first-configuration
 * button, which runs the command passed in. The reset command calls App.ParamsManager.Reset and
 * then swaps the note and reset button for that first-configuration button, so the page changes
 * state without being rebuilt.
 */
using DrabeTro.Resx;
using Xamarin.Forms;

namespace DrabeTro
{
    public class StartPage : ContentPage
    {
        public StartPage(Command firstConfCommand)
        {
            this.Title = AppResources.StartPageTitle;
            var headerImage = new Image
            {
                Source = "verlauf_1px.png",

                HorizontalOptions = LayoutOptions.FillAndExpand,
                Aspect = Aspect.Fill,
            };
            AbsoluteLayout.SetLayoutFlags(headerImage, AbsoluteLayoutFlags.All);
            // With All flags every value is a fraction of the parent: full width, top 15% of the
            // height.
            AbsoluteLayout.SetLayoutBounds(headerImage, new Rectangle(0, 0, 1, 0.15));
            var logoImage = new Image
            {
                Source = "evlador_logo",

                HorizontalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFit,
            };
            AbsoluteLayout.SetLayoutFlags(logoImage, AbsoluteLayoutFlags.All);
            // A proportional X places the child at X times the free width, so 0.5 centres it. The
            // logo is 60% wide and 20% high, and its top sits at 0.07 × 0.8, about 5.6% of the
            // height.
            AbsoluteLayout.SetLayoutBounds(logoImage, new Rectangle(0.5, 0.07, 0.6, 0.2));
            var blueLayout = new StackLayout
            {
                BackgroundColor = StyleManager.ThemeColorBlue,
                Padding = new Thickness(1),
            };
            AbsoluteLayout.SetLayoutFlags(blueLayout, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(blueLayout, new Rectangle(0.5, 0.47, 0.72, AbsoluteLayout.AutoSize));
            var mainLayout = new StackLayout
            {
                BackgroundColor = StyleManager.PageBackgroundColor,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = {
                    new Label
                    {
                        Text = AppResources.StartPageLabelAbove,
                        Style = StyleManager.BlueLabelStyle,

                        Margin = new Thickness(20,15,15,5),
                    }
                }
            };
            var zenvetoAphoto = new Image
            {
                Source = "einstiegsgrafik.png",

                HorizontalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFit,
            };
            AbsoluteLayout.SetLayoutFlags(zenvetoAphoto, AbsoluteLayoutFlags.All);
            // X 0.6 with width 0.6 puts the left edge at 0.6 × 0.4 = 24% of the width, right of
            // centre. Y 1 aligns the bottom edge with the bottom of the layout.
            AbsoluteLayout.SetLayoutBounds(zenvetoAphoto, new Rectangle(0.6, 1, 0.6, 0.37));
            blueLayout.Children.Add(mainLayout);

            StackLayout firstStepsLayout = new StackLayout();
            var loadedLabel = new Label
            {
                Text = AppResources.LoadedPreviousSettings,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Start,
            };
            var resetButton = new Button
            {
                Text = AppResources.NewConfButton,
                TextColor = Color.White, 
                BackgroundColor = StyleManager.ThemeColorBlue,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                MinimumHeightRequest = 60,

            };
            var firstConfButton = new Button
            {
                Text = AppResources.FirstConfAssistantButton,
                TextColor = Color.White, 
                BackgroundColor = StyleManager.ThemeColorBlue,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                MinimumHeightRequest = 60,
                
                Command = firstConfCommand,
            };
            // The parameters are reset before the controls are swapped. The lambda captures
            // firstStepsLayout and all three controls. Removing resetButton means the command
            // cannot be triggered a second time from this page.
            resetButton.Command = new Command(()=> 
            {
                App.ParamsManager.Reset();
                firstStepsLayout.Children.Remove(resetButton);
                firstStepsLayout.Children.Remove(loadedLabel);
                firstStepsLayout.Children.Add(firstConfButton);
            });
            AbsoluteLayout.SetLayoutFlags(firstStepsLayout, AbsoluteLayoutFlags.All);
            // The area is 72% wide and 20% high. Its top is 0.35 × 0.8 = 28% of the height, just
            // below the logo, which ends near 25.6%.
            AbsoluteLayout.SetLayoutBounds(firstStepsLayout, new Rectangle(0.5, 0.35, 0.72, 0.2));
            // The touched flag chooses which controls the step area starts with.
            if (App.ParamsManager.touched)
            {
                firstStepsLayout.Children.Add(loadedLabel);
                firstStepsLayout.Children.Add(resetButton);
            }
            else
            {
                firstStepsLayout.Children.Add(firstConfButton);   
            }


            var absoluteLayout = new AbsoluteLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Center,
            };
            absoluteLayout.Children.Add(headerImage);
            absoluteLayout.Children.Add(logoImage);
            absoluteLayout.Children.Add(firstStepsLayout);
            absoluteLayout.Children.Add(zenvetoAphoto);
            Content = absoluteLayout;
        }
    }        
}
