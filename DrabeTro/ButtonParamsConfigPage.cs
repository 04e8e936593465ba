/*
 * Adapts the shared button item page for button parameters. It sets the texts, binds the automatic
 * door opener switch two-way to DoorOpenerAutomatic, fills the function settings and adds two
 * extra list sections.
 */
using System;

using Xamarin.Forms;
using DrabeTro.CustomViews;
using DrabeTro.Views;
using DrabeTro.Resx;
using ItemsView = DrabeTro.CustomViews.ItemsView;

namespace DrabeTro
{
	public class ButtonParamsConfigPage : BaseButtonItemPage
	{
		public ButtonParamsConfigPage()
		{
			Title = AppResources.PageTitleButtonParameter;
			PageTitleLabel.Text = AppResources.ButtonParameterPageTopInfo;

			AppendSwitch.Title = AppResources.BellItemSettingDoorOpenAutomatic;
			AppendSwitch.Subtitle = AppResources.BellItemSettingDoorOpenAutomaticInfo;
			AppendSwitch.ContentBinding = new Binding("DoorOpenerAutomatic", BindingMode.TwoWay);
			FunctionSettings = new object[] {LightSwitch, AdditionalBellSwitch, FrequencyCellView};
			// Its own section, right after the function settings.
			RootListItems.Insert(4, new ItemsView { ItemsSource = new object[] { AppendSwitch } });

			// Inserting at 2 after the insert at 4 shifts the door opener section to index 5, so
			// these two inserts must stay in this order to keep both sections in place.
			RootListItems.Insert(2, new ItemsView
			{
				Header = AppResources.ButtonName.ToUpper(),
				ItemsSource = new[] {
					new EntryCellView {
						ContentBinding = new Binding("ButtonName", BindingMode.TwoWay),
						Subtitle = AppResources.ButtonNameInfo,
						Keyboard = Keyboard.Text,
					},
				}
			});
		}
	}
}
