/*
 * Builds the default look of an entry cell: a vertical stack whose first child is a horizontal row
 * with a "#" label followed by an Entry. The Entry is bound to the templated control's Content,
 * Keyboard, IsPassword and IsEntryEnabled. Title, subtitle and error labels are not built up
 * front. Three BindableValue observers watch the control's Title, Subtitle and ContentError
 * through the template's Parent. Each handler builds its label on the first non-blank value, then
 * detaches its observer so the label is built only once.
 */
using System;
using Xamarin.Forms;

namespace DrabeTro.Views
{
	public class EntryCellWithHashView : EntryCellView
	{
		/// <summary>
		/// Returns a ControlTemplate that instantiates the private Template class below.
		/// </summary>
		protected override ControlTemplate GetDefaultTemplate()
		{
			return new ControlTemplate(typeof(Template));
		}

		public EntryCellWithHashView()
		{
		}

		/// <summary>
		/// The root vertical stack with zero spacing. Children[0] is always the horizontal entry
		/// row, because later labels are only appended or inserted at index 1, and the handlers
		/// below rely on that.
		/// </summary>
		private class Template : StackLayout
		{
			BindableValue<string> m_titleObserver;
			BindableValue<string> m_subtitleObserver;
			BindableValue<string> m_valueErrorObserver;
			BindableValue<Int32> m_maxLength;

			public Template()
			{
				VerticalOptions = LayoutOptions.Center;
				HorizontalOptions = LayoutOptions.Fill;
				Spacing = 0;

				// The negative horizontal margins extend the entry 3 units past its slot on each
				// side.
				var labelEntry = new Entry()
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.Center,
					Margin = new Thickness(-3, 0, -3, 0)
				};

				labelEntry.SetBinding(
					Entry.IsEnabledProperty,
					new TemplateBinding("IsEntryEnabled", BindingMode.OneWay));
				labelEntry.SetBinding(
					Entry.KeyboardProperty,
					new TemplateBinding("Keyboard", BindingMode.OneWay));
				// The text is the only two-way binding, so typing in the entry writes back to the
				// control's Content.
				labelEntry.SetBinding(
					Entry.TextProperty,
					new TemplateBinding("Content", BindingMode.TwoWay));
				labelEntry.SetBinding(
					Entry.IsPasswordProperty,
					new TemplateBinding("IsPassword", BindingMode.OneWay));

				var stackLayout = new StackLayout()
				{
					Orientation = StackOrientation.Horizontal,
					Spacing = 5
				};

				// The "#" label comes first in the row. A title label, once created, is inserted
				// before it at index 0.
				stackLayout.Children.Add(new Label()
				{
					Text = "#",
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
					VerticalTextAlignment = TextAlignment.Center
				});
				stackLayout.Children.Add(labelEntry);

				this.Children.Add(stackLayout);

				// The binding source is the template itself, so "Parent.Title" reads Title from
				// the control the template is applied to. The handler receives the instance, the
				// old value and the new value.
				m_titleObserver = new BindableValue<string>(
					new Binding("Parent.Title", BindingMode.OneWay, source: this),
					CreateTitleLabel);

				m_subtitleObserver = new BindableValue<string>(
					new Binding("Parent.Subtitle", BindingMode.OneWay, source: this),
					CreateSubtitleLabel);

				m_valueErrorObserver = new BindableValue<string>(
					new Binding("Parent.ContentError", BindingMode.OneWay, source: this),
					CreateErrorLabel);
			}

			/// <summary>
			/// Wraps a given entry in a horizontal stack with no spacing and returns it, without
			/// adding it to the template.
			/// </summary>
			protected StackLayout CreateEntryLayout(Entry entry)
			{
				var stackLayout = new StackLayout()
				{
					Orientation = StackOrientation.Horizontal,
					Spacing = 0
				};

				stackLayout.Children.Add(entry);

				return stackLayout;
			}

			/// <summary>
			/// Null or whitespace titles are ignored. On the first non-blank value the observer is
			/// unsubscribed and dropped, so repeated changes cannot add duplicate labels. After
			/// that, the label's bindings alone keep its text and style current.
			/// </summary>
			void CreateTitleLabel(BindableValue<string> instance, string oldValue, string newValue)
			{
				if (String.IsNullOrWhiteSpace(newValue))
					return;

				m_titleObserver.ValueChanged -= CreateTitleLabel;
				m_titleObserver = null;

				var titleLabel = new Label()
				{
					VerticalOptions = LayoutOptions.Center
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
				// The label is never removed once created, so its visibility follows Title through
				// NotNullOrWhitespaceToBoolConverter instead.
				titleLabel.SetBinding(
					Label.IsVisibleProperty,
					new TemplateBinding("Title", BindingMode.OneWay)
					{
						Converter = NotNullOrWhitespaceToBoolConverter.Instance
					});

				((StackLayout)this.Children[0]).Children.Insert(0, titleLabel);
			}

			void CreateSubtitleLabel(BindableValue<string> instance, string oldValue, string newValue)
			{
				if (String.IsNullOrWhiteSpace(newValue))
					return;

				m_subtitleObserver.ValueChanged -= CreateSubtitleLabel;
				m_subtitleObserver = null;

				// Device.OnPlatform takes iOS, Android and Windows Phone values in that order: a
				// top margin of 2 on iOS and -1 elsewhere.
				var subtitleLabel = new Label()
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
						Converter = NotNullOrWhitespaceToBoolConverter.Instance
					});

				// Appended at the end, so the subtitle sits below the entry row and below any
				// error label.
				this.Children.Add(subtitleLabel);
			}

			void CreateErrorLabel(BindableValue<string> instance, string oldValue, string newValue)
			{
				if (String.IsNullOrWhiteSpace(newValue))
					return;

				m_valueErrorObserver.ValueChanged -= CreateErrorLabel;
				m_valueErrorObserver = null;

				// Red text, with a top margin of 5 on iOS and -5 on Android and Windows Phone.
				var errorLabel = new Label()
				{
					TextColor = Color.Red,
					Margin = new Thickness(0, Device.OnPlatform<Int32>(5, -5, -5), 0, 0)
				};

				errorLabel.SetBinding(
					Label.TextProperty,
					new TemplateBinding("ContentError", BindingMode.OneWay));
				errorLabel.SetBinding(
					Label.IsVisibleProperty,
					new TemplateBinding("ContentError", BindingMode.OneWay)
					{
						Converter = NotNullOrWhitespaceToBoolConverter.Instance
					});

				// Index 1 keeps the error directly under the entry row in either arrival order. If
				// the subtitle came first, [row, subtitle] becomes [row, error, subtitle]. If the
				// error came first, the subtitle is appended after it later.
				this.Children.Insert(1, errorLabel);
			}

		}
	}
}
