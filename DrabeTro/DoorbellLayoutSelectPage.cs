/*
 * Lets the user pick a doorbell layout on a page with a step-2 heading and a grid of layout
 * images. A BindableCollection is bound to BindingContext.Layouts with UpdateLayouts as its
 * callback. UpdateLayouts rebuilds the grid from the given items, two per row, and wires each
 * image tap to that item's command.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using DrabeTro.ViewModels;
using DrabeTro.Resx;
using System.Collections.Generic;

namespace DrabeTro
{
	public class DoorbellLayoutSelectPage : ContentPage
	{
		static int gridColumns = 2;

		private readonly BindableCollection<DoorbellLayoutSelectViewModel.LayoutItem> m_layouts;
		readonly Grid m_layoutsGrid;

		public DoorbellLayoutSelectPage()
		{
			int buttonCount = App.ParamsManager.BellButtonCount;
			Title = buttonCount == 1
				? AppResources.PageTitleButtonLayoutSelection
				: string.Format(AppResources.PageTitleButtonsLayoutSelection, buttonCount);

			NavigationPage.SetBackButtonTitle(this, "");

			var layout = new StackLayout();

			var pageTitleLabel = new Label {
				Margin = StyleManager.PageTopLabelMargin,
				HorizontalOptions = LayoutOptions.Start,
			};
			pageTitleLabel.FormattedText = StyleManager.FormattedBlueGreyString(
						AppResources.PageTopLabelStep,
						2,
						AppResources.LayoutPageTopLabelChooseLayout);

			m_layoutsGrid = new Grid {
				Padding = new Thickness(10, 15),
			};

			m_layouts = new BindableCollection<DoorbellLayoutSelectViewModel.LayoutItem>(
				new Binding("BindingContext.Layouts", source: this, mode: BindingMode.OneWay),
				UpdateLayouts);

			layout.Children.Add(pageTitleLabel);
			layout.Children.Add(m_layoutsGrid);

			Content = layout;
		}

		void UpdateLayouts(IEnumerable<DoorbellLayoutSelectViewModel.LayoutItem> layout)
		{
			// Children and definitions are cleared first so each call replaces the previous grid
			// instead of adding to it.
			m_layoutsGrid.Children.Clear();
			m_layoutsGrid.ColumnDefinitions.Clear();
			m_layoutsGrid.RowDefinitions.Clear();

			// Rows round up so an odd last item still gets a row: 5 items give ceil(5 / 2) = 3
			// rows, and item 4 lands in row 4 / 2 = 2, column 4 % 2 = 0.
			int gridRows = (int)Math.Ceiling((double)layout.Count() / gridColumns);

			for (int i = 0; i < gridColumns; i++) {
				m_layoutsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			}

			for (int i = 0; i < gridRows; i++) {
				m_layoutsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			}

			int j = 0;

			foreach (var aSelection in layout) {
				var image = new Image {
					Source = aSelection.Layout.ImageName,
					HeightRequest = 228,
					Aspect = Aspect.AspectFit,
				};
				var g = new TapGestureRecognizer();

				g.Tapped += (object s, EventArgs e) => {
					// A missing command, or one that cannot execute, makes the tap do nothing.
					if (aSelection.Command?.CanExecute(null) ?? false) {
						aSelection.Command.Execute(null);
					}
				};

				image.GestureRecognizers.Add(g);

				int row = j / gridColumns;
				int column = j % gridColumns;
				m_layoutsGrid.Children.Add(image, column, row);

				j++;
			}
		}
	}
}
