/*
 * Builds a bell-button settings page as a vertical scroll over one stack: a title label, a
 * separator, a call-number section, a switch-functions section and a button-sounds section. Its
 * controls bind by path name to properties of the page's BindingContext. The light, append,
 * additional-bell and frequency cells are built but not put into the stack here; derived pages can
 * place them through FunctionSettings or RootListItems. The nested FunctionItem merges the switch
 * frequency text and its name into the single text shown by the frequency cell.
 */
using System;
using Xamarin.Forms;
using DrabeTro.CustomViews;
using DrabeTro.Resx;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using DrabeTro.Views;
using ItemsView = DrabeTro.CustomViews.ItemsView;
namespace DrabeTro
{
	public class BaseButtonItemPage : ContentPage
	{
		protected readonly Label PageTitleLabel;
		protected readonly SwitchCellView LightSwitch;
		protected readonly SwitchCellView AppendSwitch;
		protected readonly SwitchCellView AdditionalBellSwitch;
		protected readonly ArrowCellView FrequencyCellView;
		protected readonly EntryCellView CallTargetView;
		protected readonly SliderCellView CallDurationSlider;
		protected readonly SwitchCellView SignalToneSwitch;

		/// <summary>
		/// The stack's own Children collection, so adding or removing items here changes the page
		/// directly.
		/// </summary>
		protected readonly IList<View> RootListItems;

		/// <summary>
		/// The switch-functions section, created empty in the constructor; its items come only from
		/// FunctionSettings.
		/// </summary>
		private ItemsView switchfunctions;

		/// <summary>
		/// Write-only; replaces the items of the switch-functions section. It is usable from
		/// derived constructors because the base constructor has already created switchfunctions by
		/// then.
		/// </summary>
		protected object[] FunctionSettings { 
			set { 
				switchfunctions.ItemsSource = value; 
			} 
		}

		public BaseButtonItemPage()
		{
			// TwoWay, so toggling writes IsLightEnabled back to the bound model as well as reading
			// it.
			LightSwitch = new SwitchCellView() { Title = AppResources.BellItemSettingLight, Subtitle = AppResources.BellItemSettingLightInfo, ContentBinding = new Binding("IsLightEnabled", BindingMode.TwoWay) };
			// Gets no title, subtitle or binding here, unlike the other switches.
			AppendSwitch = new SwitchCellView();
			AdditionalBellSwitch = new SwitchCellView() { Title = AppResources.BellItemSettingAdditionalBell, Subtitle = AppResources.BellItemSettingAdditionalBellInfo, ContentBinding = new Binding("IsAdditionalBellEnabled", BindingMode.TwoWay) };
			// The error text comes one-way from CallTargetError, so the model decides when the
			// entry is invalid.
			CallTargetView = new EntryCellView() { ContentBinding = new Binding("CallTarget", BindingMode.TwoWay), ContentErrorBinding = new Binding("CallTargetError", BindingMode.OneWay), Subtitle = AppResources.BellItemSettingCallNrInfo, Keyboard = Keyboard.Telephone };
			// The slider chooses among AvailableCallDurations, labels each by its DisplayString
			// and writes the chosen item to CallDuration.
			CallDurationSlider = new SliderCellView() { Title = AppResources.BellItemSettingMaxCallDuration, Subtitle = AppResources.BellItemSettingMaxCallDurationInfo, DisplayMemberPath = "DisplayString", ContentBinding = new Binding("CallDuration", BindingMode.TwoWay), ItemsSourceBinding = new Binding("AvailableCallDurations", BindingMode.OneWay) };
			SignalToneSwitch = new SwitchCellView() { Title = AppResources.BellItemSettingSignalton, Subtitle = AppResources.BellItemSettingSignaltonInfo, ContentBinding = new Binding("IsSignalToneEnabled", BindingMode.TwoWay) };
			BackgroundColor = StyleManager.PageBackgroundColor;


			PageTitleLabel = new Label { Style = StyleManager.GreyLabelStyle, Margin = new Thickness(10, 10) };

			// Its content binds to FunctionItem.String with an explicit Source rather than to a
			// model path, so it shows the combined frequency and name.
			FrequencyCellView = new ArrowCellView()
			{
				Title = AppResources.BellItemSettingSwitchFrequency,
				Subtitle = AppResources.BellItemSettingSwitchFrequencyInfo,
				ContentBinding = new Binding { Path = "String", Source = new FunctionItem(this) },
				CommandBinding = new Binding("SelectSwitchFrequencyCommand", BindingMode.OneWay)

			};
			switchfunctions = new ItemsView() { Header = AppResources.SettingsSwitchFunctions.ToUpper() };

			var itemsLayout = new StackLayout { Spacing = 0, Children =
				{
					PageTitleLabel,
					new Seperator() { Margin= new Thickness(0)},
					new ItemsView() { Header = AppResources.BellItemSettingCallNr.ToUpper(),  ItemsSource = new object[]{ CallTargetView, CallDurationSlider } },
					switchfunctions,
					new ItemsView () { Header = AppResources.SettingsButtonSounds.ToUpper (), ItemsSource = new object[] { SignalToneSwitch } },
				}
			};
			// Keeps the order title, separator, call number, switch functions, sounds.
			RootListItems = itemsLayout.Children;

			Content = new ScrollView { Orientation = ScrollOrientation.Vertical, Content = itemsLayout };
		}

		/// <summary>
		/// Binding helper that follows the page's model and exposes one read-only text built from
		/// two bound values.
		/// </summary>
		class FunctionItem : BindableObject
		{
			private static readonly BindableProperty FunctionProperty = BindableProperty.Create("Function", typeof(string), typeof(FunctionItem));
			private static readonly BindableProperty NameProperty = BindableProperty.Create("Name", typeof(string), typeof(FunctionItem));

			/// <summary>
			/// For example, function "every 2 min" with name "Hall" gives "every 2 min (Hall)"; a
			/// blank name gives "every 2 min"; a blank function with name "Hall" gives " (Hall)";
			/// both blank give "".
			/// </summary>
			public string String
			{
				get
				{
					var function = (string)GetValue(FunctionProperty);
					var name = (string)GetValue(NameProperty);
					var s = (string.IsNullOrWhiteSpace(function) ? "" : function);
					if (!string.IsNullOrWhiteSpace(name))
					{
						s += " (" + name + ")";
					}
					return s;
				}
			}
			public FunctionItem(BaseButtonItemPage page)
			{
				// Tracks the page's BindingContext so the two bindings below resolve against the
				// same model as the page's other cells.
				SetBinding(BindingContextProperty, new Binding { Path = "BindingContext", Source = page, Mode = BindingMode.OneWay });
				SetBinding(FunctionProperty, new Binding("SwitchFrequency.DisplayString", BindingMode.OneWay));
				SetBinding(NameProperty, new Binding("SwitchFrequencyName", BindingMode.Default));
			}

			/// <summary>
			/// String has no bindable property of its own, so a change to either source raises a
			/// change for String; the names compared must match those given to
			/// BindableProperty.Create.
			/// </summary>
			protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
			{
				base.OnPropertyChanged(propertyName);
				if (propertyName == "Function" || propertyName == "Name")
				{
					OnPropertyChanged("String");
				}
			}
		}		
	}
}
