/*
 * Sets up the app shell as a MasterDetailPage whose master is a menu of MasterPageItem entries
 * rendered through MasterPageItemCell. Each entry's command builds a new controller or page on
 * every tap and passes it to OnMenuItemClicked, which replaces Detail and closes the menu, so a
 * page's earlier state is not kept. The data-transport and info pages are wrapped in
 * CustomNavigationPage so they can push further pages. The detail starts as the StartController
 * page, and the keyboard is hidden whenever the menu's presented state changes.
 */
using System;
using System.Windows.Input;
using DrabeTro.Controllers;
using DrabeTro.CustomViews;
using Xamarin.Forms;
using ItemsView = DrabeTro.CustomViews.ItemsView;

namespace DrabeTro
{
	public class MainPage : MasterDetailPage
	{
		public void OnMenuItemClicked(Page detail)
		{
			// Setting IsPresented to false after swapping Detail slides the menu away so the new
			// page is visible.
			Detail = detail;
			IsPresented = false;
		}

		public MainPage ()
		{
			Master = new ContentPage 
			{
				Icon = (FileImageSource)"menu",
				Title="Menu",
				Padding = 0,
				BackgroundColor = StyleManager.PageBackgroundColor,
				Content = new ItemsView
				{
					BackgroundColor = Color.Transparent,
					VerticalOptions = LayoutOptions.Start,
					HeaderTemplate = null,
					DividerTemplate = null,
					FooterTemplate = null,
					ItemsSource = new MasterPageItem[] { 
						new MasterPageItem 
						{ 
							Title = Resx.AppResources.MenuTitleBellTaster,
							IconSource = "klingeltasten",
							Command = new Command (() => OnMenuItemClicked (new DoorbellButtonController ().Page))
						},
						new MasterPageItem 
						{ 
							Title = Resx.AppResources.MenuTitleCode,
							IconSource = "codeschloss",
							Command = new Command (() => OnMenuItemClicked (new CodeLockController ().Page))
						},
						new MasterPageItem 
						{ 
							Title =Resx.AppResources.MenuTitleGeneralSettings, 
							IconSource = "einstellungen",
							Command = new Command (() => OnMenuItemClicked (new GeneralParametersController ().Page))
						},

						new MasterPageItem 
						{ 
							Title = Resx.AppResources.MenuTitleDataTransport, 
							IconSource =  "datenuebertragung",
							Command = new Command (() => OnMenuItemClicked (new CustomNavigationPage(new DataManagerPage ())))
                        },

                        new MasterPageItem 
						{ 
							Title = Resx.AppResources.MenuTitleInfo, 
							IconSource =  "info",
							Command = new Command (() => OnMenuItemClicked (new CustomNavigationPage(new InfoPage ())))
						}
					},
					ItemTemplate = new DataTemplate(() => new MasterPageItemCell 
						{
							BackgroundColor = Color.Transparent,
							Margin = new Thickness (0,20,3,0),
							TitleBinding = new Binding ("Title", BindingMode.OneWay),
							ContentBinding = new Binding ("IconSource", BindingMode.OneWay),
							CommandBinding = new Binding ("Command", BindingMode.OneWay),
						})
				}
			};

			Detail = new StartController ().Page;

			IsPresentedChanged += (sender, e) =>
			{
				//Hide the keyboard when the menu slides in.
				DependencyService.Get<IKeyboardHelper>().HideKeyboard();
			};
		}
	}
		

	/// <summary>
	/// Menu entry data; the item template binds its Title, IconSource and Command one way.
	/// </summary>
	public class MasterPageItem
	{
		public String Title { get; set; }

		public String IconSource { get; set; }

		public Type TargetType { get; set; }

		public ICommand Command { get; set; }
	}
}
