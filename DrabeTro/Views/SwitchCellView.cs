/*
 * Builds the default look of a boolean cell: a two-column grid with a title stack on the left and
 * a Switch on the right. The Switch is bound two-way to the control's Content. A subtitle label is
 * added under the title only when the control's Subtitle first becomes non-blank. A BindableValue
 * observer watches Subtitle through the template's Parent, and it is detached once the label
 * exists.
 */
using System;
using Xamarin.Forms;

namespace DrabeTro.Views
{
	public class SwitchCellView : CellView<Boolean>
	{
		protected override ControlTemplate GetDefaultTemplate()
		{
			// Returns a ControlTemplate that instantiates the private Template grid below.
			return new ControlTemplate(typeof(Template));
		}

		public SwitchCellView()
		{
		}

		/// <summary>
		/// Column 0 takes the remaining width (Star) for the labels. Column 1 is Auto, so it sizes
		/// to the switch.
		/// </summary>
		private class Template : Grid
		{
			BindableValue<string> m_subtitleObserver;

			public Template()
			{
				VerticalOptions = LayoutOptions.Fill;
				HorizontalOptions = LayoutOptions.Fill;

				ColumnDefinitions.Add(
					new ColumnDefinition()
					{
						Width = GridLength.Star
					});
				ColumnDefinitions.Add(
					new ColumnDefinition()
					{
						Width = GridLength.Auto
					});

				var labelsLayout = new StackLayout()
				{
					VerticalOptions = LayoutOptions.Center,
					Margin = new Thickness(0, 10),
					Spacing = 0
				};

				var titleLabel = new Label
				{
					LineBreakMode = LineBreakMode.WordWrap
				};

				titleLabel.SetBinding(
					Label.TextProperty,
					new TemplateBinding("Title", BindingMode.OneWay));
				titleLabel.SetBinding(
					Label.TextColorProperty,
					new TemplateBinding("TitleColor", BindingMode.OneWay));
				titleLabel.SetBinding(
					Label.FontAttributesProperty,
					new TemplateBinding("TitleFontAttributes", BindingMode.OneWay));
				titleLabel.SetBinding(
					Label.FontFamilyProperty,
					new TemplateBinding("TitleFontFamily", BindingMode.OneWay));
				titleLabel.SetBinding(
					Label.FontSizeProperty,
					new TemplateBinding("TitleFontSize", BindingMode.OneWay));

				labelsLayout.Children.Add(titleLabel);

				// Added without coordinates, so it lands in row 0, column 0. It is Children[0],
				// which CreateSubtitleLabel casts to StackLayout.
				this.Children.Add(labelsLayout);

				var switchBox = new Switch()
				{
					HorizontalOptions = LayoutOptions.Fill,
					VerticalOptions = LayoutOptions.Center
				};
				// Two-way, so toggling the switch writes the boolean back to the control's
				// Content.
				switchBox.SetBinding(
					Switch.IsToggledProperty, 
					new TemplateBinding("Content", BindingMode.TwoWay));

				this.Children.Add(switchBox, 1, 0);

				// Reads Subtitle from the templated control through this grid's Parent and calls
				// CreateSubtitleLabel with the old and new values.
				m_subtitleObserver = new BindableValue<string>(
					new Binding("Parent.Subtitle", BindingMode.OneWay, source: this),
					CreateSubtitleLabel);
			}

			/// <summary>
			/// Blank values are skipped. The first non-blank value unsubscribes the observer so
			/// only one label is ever made. Later changes, including going blank, are handled by
			/// the label's bindings and its visibility converter.
			/// </summary>
			void CreateSubtitleLabel(BindableValue<string> instance, string oldValue, string newValue)
			{
				if (String.IsNullOrWhiteSpace(newValue))
					return;

				m_subtitleObserver.ValueChanged -= CreateSubtitleLabel;
				m_subtitleObserver = null;

				var subtitleLabel = new Label
				{
					Margin = new Thickness(0, Device.OnPlatform<Int32>(2, -1, -1), 0, 0)
				};

				subtitleLabel.SetBinding(
					Label.TextProperty,
					new TemplateBinding("Subtitle", BindingMode.OneWay));
				subtitleLabel.SetBinding(
					Label.TextColorProperty,
					new TemplateBinding("SubtitleColor", BindingMode.OneWay));
				subtitleLabel.SetBinding(
					Label.FontAttributesProperty,
					new TemplateBinding("SubtitleFontAttributes", BindingMode.OneWay));
				subtitleLabel.SetBinding(
					Label.FontFamilyProperty,
					new TemplateBinding("SubtitleFontFamily", BindingMode.OneWay));
				subtitleLabel.SetBinding(
					Label.FontSizeProperty,
					new TemplateBinding("SubtitleFontSize", BindingMode.OneWay));
				subtitleLabel.SetBinding(
					Label.IsVisibleProperty,
					new TemplateBinding("Subtitle", BindingMode.OneWay)
					{
						Converter =  NotNullOrWhitespaceToBoolConverter.Instance
					});


				((StackLayout)this.Children[0]).Children.Add(subtitleLabel);
			}
		}
	}
}
