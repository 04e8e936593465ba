/*
 * Shows the bell buttons of the page's model as a list to reorder, each under a numbered header as
 * an arrow cell that shows the item's Name and runs its Command. A BindableCollection watching
 * BindingContext.Buttons is handed UpdateItemsLayout, which rebuilds the list from the items it is
 * given. A Next toolbar item runs the model's ContinueCommand.
 */
using System;
using Xamarin.Forms;
using DrabeTro.CustomViews;
using DrabeTro.Resx;
using DrabeTro.Views;

namespace DrabeTro
{
	public class DoorbellReorderPage : ContentPage
	{
		public DoorbellReorderPage()
		{
			Title = AppResources.PageTitleBellReorder;

			// An empty back-button title for pages pushed on top of this one.
			NavigationPage.SetBackButtonTitle(this, "");


			BackgroundColor = StyleManager.PageBackgroundColor;

			// The source is the page and the path starts at BindingContext, so the list follows a
			// replaced model as well as a replaced Buttons value.
			m_items = new BindableCollection(new Binding{ Path = "BindingContext.Buttons", Source = this, Mode = BindingMode.OneWay }, UpdateItemsLayout);

			m_infoLabel = new Label {
				Text = AppResources.ReorderPageTopLabelDataReorder,
				Style = StyleManager.GreyLabelStyle,
				Margin = new Thickness(15,10)
			};
			var itemsLayout = new StackLayout {
				Spacing = 0,
				Children = { m_infoLabel }
			};
			m_itemsLayout = itemsLayout;

			Content = new ScrollView { Content = itemsLayout };

			var weiter = new ToolbarItem { Text = AppResources.NaviBarButtonNext};
			weiter.SetBinding(MenuItem.CommandProperty, new Binding("ContinueCommand", BindingMode.OneWay));
			ToolbarItems.Add(weiter);
		}

		/// <summary>
		/// Rebuilds every row from scratch: the info label and a separator, then per item a header,
		/// a cell and a separator; three items give 1 + 1 + 3 × 3 = 11 children.
		/// </summary>
		void UpdateItemsLayout(System.Collections.IEnumerable items)
		{
			m_itemsLayout.Children.Clear();
            m_itemsLayout.Children.Add(m_infoLabel);
			m_itemsLayout.Children.Add(new Seperator { Margin = 0 });
            int bellNr = 1;
			foreach (object bell in items)
			{
				// Post-increment, so the first header is numbered 1.
				m_itemsLayout.Children.Add(new ItemView { Item = String.Format(AppResources.SectionTitleTaste, bellNr++), ItemTemplate = StyleManager.HeaderTemplate });
				// Each cell's BindingContext is its own item, so Name and Command resolve on that
				// item rather than on the page's model.
				m_itemsLayout.Children.Add(new ArrowCellView{
					BindingContext = bell,
					TitleBinding = new Binding("Name", BindingMode.OneWay),
					CommandBinding = new Binding("Command", BindingMode.OneWay)
                });
				m_itemsLayout.Children.Add(new Seperator { Margin = 0 });
			}

		}

		private readonly BindableCollection m_items;
		private readonly StackLayout m_itemsLayout;

		private readonly Label m_infoLabel;
	}
}
