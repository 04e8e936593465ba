/*
 * Builds a page of square tiles, one for each button count from zero up to
 * DoorbellLayoutSelectionProvider.MaxButtonCount, laid out two per row in a RelativeLayout below a
 * step label. A tap on tile i runs the command of the i-th entry in the bound
 * ButtonCountSettingViewModel's Counts, so tile order must match that list.
 */
using System;
using System.Linq;
using DrabeTro.CustomViews;
using DrabeTro.ViewModels;
using Xamarin.Forms;

namespace DrabeTro
{
	public class ButtonCountSettingPage : ContentPage
	{
		public ButtonCountSettingPage ()
		{
			Title = Resx.AppResources.PageTitleCountSelection;
			NavigationPage.SetBackButtonTitle (this,"");
			var layout = new RelativeLayout { Margin = new Thickness (30, 0) };

			for (var i = 0; i < DoorbellLayoutSelectionProvider.MaxButtonCount +1; i++) 
			{
				// Each tap handler and constraint captures its own copy, because a closure over
				// the shared for-loop variable would see only its final value.
				int iCopy = i;

				var view = new ContentView { 
					Padding = 2, 
					BackgroundColor = StyleManager.ThemeColorBlue,
					Content = new Label 
					{ 
						Text = i == 0 ? Resx.AppResources.ButtonCountNone.Replace ("\\n", "\n").ToUpper () : i.ToString () ,
						FontSize = StyleManager.LabelFontSize,
						FontFamily = StyleManager.ThemeFontFamily,
						TextColor = StyleManager.ThemeColorBlue,
						BackgroundColor = Color.White,
						HorizontalOptions = LayoutOptions.Fill,
						VerticalOptions = LayoutOptions.FillAndExpand,
						HorizontalTextAlignment = TextAlignment.Center,
						VerticalTextAlignment = TextAlignment.Center,
						GestureRecognizers = { new TapGestureRecognizer (){ 
								Command = new Command (
									() => { 
										// Does nothing if the binding context is not that view
										// model, if Counts has no entry at this index, or if the
										// command refuses to run.
										var command = (BindingContext as ButtonCountSettingViewModel)?.Counts.ElementAtOrDefault (iCopy)?.Command; 
										if (command != null  && command.CanExecute (null))
										command.Execute (null);
									}) 
								}
							}
					}
				};

				// Tiles are W/2-15 wide and high, and odd indices go in the right column. With W =
				// 300, tile 3 sits at x = (150+15)*1 = 165 and y = 150*1+5 = 155, with size 135.
				layout.Children.Add (
					view, 
					Constraint.RelativeToParent (parent => (parent.Width / 2 + 15) * (iCopy % 2)), 
					Constraint.RelativeToParent (parent => (parent.Width / 2) * (iCopy / 2) + 5), 
					Constraint.RelativeToParent (parent => parent.Width / 2 -15),
					Constraint.RelativeToParent (parent => parent.Width / 2 -15)
				);
			}

			Content = new ScrollView 
			{
				Content = new StackLayout 
				{
					Children = 
					{
						new Label 
						{ 
							FormattedText = StyleManager.FormattedBlueGreyString(Resx.AppResources.PageTopLabelStep, 1,
                                Resx.AppResources.CountPageTopLabelChooseButtonCount),
							Margin = StyleManager.PageTopLabelMargin,
							HorizontalOptions = LayoutOptions.Start
						},
						layout
					}
				}
			};

		}
	}
}
