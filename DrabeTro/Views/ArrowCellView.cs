/*
 * Shows a tappable row with a wrapping title on the left, a single-line value label in the middle
 * and an arrow image on the right. The outer class declares bindable properties that style the
 * value text and pick which member of the bound content to display. Each property also has a
 * write-only Binding setter: a non-null binding attaches it, and null removes any existing
 * binding. The nested Template builds the visual tree and reaches these properties, and the title
 * and subtitle ones, through TemplateBinding. It also watches DisplayMemberPath and Subtitle on
 * its parent to rebind or extend itself at runtime.
 */
using System;
using Xamarin.Forms;

namespace DrabeTro.Views
{
    public class ArrowCellView : CellView<object>
    {
        /// <summary>
        /// Default color is default(Color), so the value label gets that color unless a color is
        /// set or bound.
        /// </summary>
        public static readonly BindableProperty ValueColorProperty =
            BindableProperty.Create(
                propertyName: "ValueColor",
                returnType: typeof(Color),
                declaringType: typeof(ArrowCellView),
                defaultValue: default(Color));

        /// <summary>
        /// Write-only hook for XAML or code that wants to bind ValueColor to something else;
        /// assigning null detaches whatever binding was set before.
        /// </summary>
        public BindingBase ValueColorBinding
        {
            set
            {
                if (value != null)
                {
                    this.SetBinding(ValueColorProperty, value);
                    return;
                }
                this.RemoveBinding(ValueColorProperty);
            }
        }

        public Color ValueColor
        {
            get { return (Color) this.GetValue(ValueColorProperty); }
            set { this.SetValue(ValueColorProperty, value); }
        }

        public static readonly BindableProperty ValueFontAttributesProperty =
            BindableProperty.Create(
                propertyName: "ValueFontAttributes",
                returnType: typeof(FontAttributes),
                declaringType: typeof(ArrowCellView),
                defaultValue: FontAttributes.None);

        public BindingBase ValueFontAttributesBinding
        {
            set
            {
                if (value != null)
                {
                    this.SetBinding(ValueFontAttributesProperty, value);
                    return;
                }
                this.RemoveBinding(ValueFontAttributesProperty);
            }
        }

        public FontAttributes ValueFontAttributes
        {
            get { return (FontAttributes) this.GetValue(ValueFontAttributesProperty); }
            set { this.SetValue(ValueFontAttributesProperty, value); }
        }

        public static readonly BindableProperty ValueFontFamilyProperty =
            BindableProperty.Create(
                propertyName: "ValueFontFamily",
                returnType: typeof(string),
                declaringType: typeof(ArrowCellView),
                defaultValue: default(string));

        public BindingBase ValueFontFamilyBinding
        {
            set
            {
                if (value != null)
                {
                    this.SetBinding(ValueFontFamilyProperty, value);
                    return;
                }
                this.RemoveBinding(ValueFontFamilyProperty);
            }
        }

        public string ValueFontFamily
        {
            get { return (string) this.GetValue(ValueFontFamilyProperty); }
            set { this.SetValue(ValueFontFamilyProperty, value); }
        }

        /// <summary>
        /// The -1.0 default is not interpreted here; it is passed unchanged to the value label's
        /// FontSize through the template binding.
        /// </summary>
        public static readonly BindableProperty ValueFontSizeProperty =
            BindableProperty.Create(
                propertyName: "ValueFontSize",
                returnType: typeof(double),
                declaringType: typeof(ArrowCellView),
                defaultValue: -1.0);

        public BindingBase ValueFontSizeBinding
        {
            set
            {
                if (value != null)
                {
                    this.SetBinding(ValueFontSizeProperty, value);
                    return;
                }
                this.RemoveBinding(ValueFontSizeProperty);
            }
        }

        public double ValueFontSize
        {
            get { return (double) this.GetValue(ValueFontSizeProperty); }
            set { this.SetValue(ValueFontSizeProperty, value); }
        }

        /// <summary>
        /// Names a member path below Content, such as "Name" to display Content.Name instead of
        /// Content itself; only null means Content as a whole.
        /// </summary>
        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(
                propertyName: "DisplayMemberPath",
                returnType: typeof(string),
                declaringType: typeof(ArrowCellView),
                defaultValue: default(string));

        public BindingBase DisplayMemberPathBinding
        {
            set
            {
                if (value != null)
                {
                    this.SetBinding(DisplayMemberPathProperty, value);
                    return;
                }
                this.RemoveBinding(DisplayMemberPathProperty);
            }
        }

        public string DisplayMemberPath
        {
            get { return (string) this.GetValue(DisplayMemberPathProperty); }
            set { this.SetValue(DisplayMemberPathProperty, value); }
        }

        /// <summary>
        /// Supplies the nested Template as the control template, so every instance gets the title,
        /// value and arrow layout without any XAML.
        /// </summary>
        protected override ControlTemplate GetDefaultTemplate()
        {
            return new ControlTemplate(typeof (Template));
        }

        private class Template : StackLayout
        {
            /// <summary>
            /// Kept in a field so the observer that rewires the value label's text binding lives as
            /// long as the template.
            /// </summary>
            private readonly BindableValue<string> m_displayMemberPathObserver;
            /// <summary>
            /// Non-null only until a non-blank subtitle first arrives; CreateSubtitleLabel then
            /// clears it so the subtitle label is built just once.
            /// </summary>
            private BindableValue<string> m_subtitleObserver;
            private readonly Label m_valueLabel;

            public Template()
            {
                Orientation = StackOrientation.Horizontal;
                VerticalOptions = LayoutOptions.Fill;
                HorizontalOptions = LayoutOptions.Fill;
                // Forwards the templated cell's Margin onto this layout.
                this.SetBinding(MarginProperty, new TemplateBinding("Margin"));

                Label titleLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Start, 
                    LineBreakMode = LineBreakMode.WordWrap
                };

                titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("TitleColor"));
                titleLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("TitleFontAttributes"));
                titleLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("TitleFontFamily"));
                titleLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("TitleFontSize"));

                // The title sits in its own vertical stack as the first child; CreateSubtitleLabel
                // later finds this stack as Children[0] to put the subtitle under the title.
                Children.Add(new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 10),
                    Spacing = 0,
                    Children = {titleLabel}
                });

                // EndAndExpand pushes the value to the right, next to the arrow, and tail
                // truncation keeps it on one line.
                m_valueLabel = new Label()
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    LineBreakMode = LineBreakMode.TailTruncation
                };

                // Initial text binding to the whole Content; the DisplayMemberPath observer below
                // replaces it with a path-specific binding.
                m_valueLabel.SetBinding(Label.TextProperty, new TemplateBinding("Content"));
                m_valueLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("ValueColor"));
                m_valueLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("ValueFontAttributes"));
                m_valueLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("ValueFontFamily"));
                m_valueLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("ValueFontSize"));

                // The callback uses m_valueLabel, so the label must exist before this observer is
                // built. The binding reads DisplayMemberPath from this layout's Parent.
                m_displayMemberPathObserver = new BindableValue<string>(new Binding("Parent.DisplayMemberPath", BindingMode.OneWay, source: this), 
                    (observer, oldValue, newValue) =>
                    {
                        // Builds the path from the new value, e.g. "Name" gives "Content.Name" and
                        // null gives "Content", and converts the result through
                        // ValueToStringConverter.
                        m_valueLabel.SetBinding(Label.TextProperty, new TemplateBinding(
                            "Content" + (newValue != null ? "." + newValue : ""), converter: ValueToStringConverter.Instance));
                    });

                // Child order is title stack, value label, then arrow image; the index lookup in
                // CreateSubtitleLabel depends on the title stack staying first.
                Children.Add(m_valueLabel);

                Image imageLayout = new Image
                {
                    VerticalOptions = LayoutOptions.Center, Source = "arrow_next.png"
                };

                Children.Add(imageLayout);

                // The subtitle label is not built up front; it is created the first time the
                // parent's Subtitle becomes non-blank.
                m_subtitleObserver = new BindableValue<string>(new Binding("Parent.Subtitle", BindingMode.OneWay, source: this),
                    CreateSubtitleLabel);

                // Keeps the value label at least half the row wide, e.g. 150 for a 300-wide row,
                // so a long title cannot squeeze it away.
                this.SizeChanged += (sender, args) =>
                {
                    m_valueLabel.MinimumWidthRequest = this.Width/2.0;
                };
            }

            /// <summary>
            /// Blank or null values return early and keep the observer attached, so a later
            /// non-blank subtitle still triggers creation.
            /// </summary>
            private void CreateSubtitleLabel(BindableValue<string> instance, string oldValue, string newValue)
            {
                if (String.IsNullOrWhiteSpace(newValue))
                    return;

                // Unhooks and drops the observer before building the label, so later Subtitle
                // changes cannot add a second label; from then on visibility is handled by the
                // IsVisible binding instead.
                m_subtitleObserver.ValueChanged -= CreateSubtitleLabel;
                m_subtitleObserver = null;

                // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order,
                // giving a top margin of 2 on iOS and -1 elsewhere.
                Label subtitleLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Margin = new Thickness(0, Device.OnPlatform(2, -1, -1), 0, 0)
                };

                subtitleLabel.SetBinding(Label.TextProperty, new TemplateBinding("Subtitle"));
                subtitleLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("SubtitleColor"));
                subtitleLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("SubtitleFontAttributes"));
                subtitleLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("SubtitleFontFamily"));
                subtitleLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("SubtitleFontSize"));

                // Show or hide subtitle based on content
                subtitleLabel.SetBinding(IsVisibleProperty,
                    new TemplateBinding {Path = "Subtitle", Converter = NotNullOrWhitespaceToBoolConverter.Instance, Mode = BindingMode.OneWay});

                ((StackLayout)Children[0]).Children.Add(subtitleLabel);
            }
        }
    }
}
