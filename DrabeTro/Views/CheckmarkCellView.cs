/*
 * Shows a boolean cell as a title with a checkmark image that is visible only while the cell's
 * Content is true. The template is a two-column Grid. The star-width column holds a vertical stack
 * with the title label, and the auto-width column holds the image. The subtitle label is not built
 * up front. An observer on the parent's Subtitle adds it to the stack the first time that value is
 * non-blank, then detaches itself. After that, the label's own template bindings handle any
 * further updates.
 */
using Xamarin.Forms;

namespace DrabeTro.Views
{
    public class CheckmarkCellView : CellView<bool>
    {
        /// <summary>
        /// Returns a template that creates a new Template grid for this cell.
        /// </summary>
        protected override ControlTemplate GetDefaultTemplate()
        {
            return new ControlTemplate(typeof(Template));
        }

        public CheckmarkCellView()
            : base()
        {

        }

        private class Template : Grid
        {
            /// <summary>
            /// Watches Parent.Subtitle until the subtitle label has been created, then is set to
            /// null.
            /// </summary>
            private BindableValue<string> m_subtitleObserver;

            public Template()
                : base()
            {
                VerticalOptions = LayoutOptions.Fill;
                HorizontalOptions = LayoutOptions.Fill;
                ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                Label titleLabel = new Label
                {
                    LineBreakMode = LineBreakMode.WordWrap
                };
                titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("TitleColor"));
                titleLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("TitleFontAttributes"));
                titleLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("TitleFontFamily"));
                titleLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("TitleFontSize"));
                Children.Add(new StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        Margin = new Thickness(0, 10),
                        Spacing = 0,
                        Children = { titleLabel },
                    });

                Image disclosureImage = new Image
                {
                    Source = "cell_check.png",
                };
                // Content is the cell's bool, so the check image shows exactly when the value is
                // true and is hidden when it is false.
                disclosureImage.SetBinding(IsVisibleProperty, new TemplateBinding("Content"));
                // Column 1, row 0 is the auto-width column, so the image keeps its natural width
                // and the title stack takes the remaining space.
                Children.Add(disclosureImage, 1, 0);

                // The binding source is the template itself, so Parent.Subtitle reads the Subtitle
                // of the cell view this grid is applied to.
                m_subtitleObserver = new BindableValue<string>
                    (
                        new Binding("Parent.Subtitle", BindingMode.OneWay, source: this),
                        new BindableValueChangedHandler<string>(CreateSubtitleLabel)
                    );
            }

            /// <summary>
            /// A null, empty or whitespace subtitle is ignored and the observer stays attached, so
            /// a cell whose subtitle is never set never gets the extra label.
            /// </summary>
            private void CreateSubtitleLabel(BindableValue<string> instance, string oldValue, string newValue)
            {
                if (string.IsNullOrWhiteSpace(newValue))
                {
                    return;
                }

                // Detaching first means the label is created at most once. Its TemplateBinding
                // then follows Subtitle, and its IsVisible converter hides it if the text later
                // goes blank.
                m_subtitleObserver.ValueChanged -= CreateSubtitleLabel;
                m_subtitleObserver = null;

                // Device.OnPlatform takes iOS, Android and Windows Phone values, giving a top
                // margin of 2 on iOS and -1 on the other two.
                Label subtitleLabel = new Label { Margin = new Thickness(0, Device.OnPlatform(2, -1, -1), 0, 0) };
                subtitleLabel.SetBinding(Label.TextProperty, new TemplateBinding("Subtitle"));
                subtitleLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("SubtitleColor"));
                subtitleLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("SubtitleFontAttributes"));
                subtitleLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("SubtitleFontFamily"));
                subtitleLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("SubtitleFontSize"));
                subtitleLabel.SetBinding(IsVisibleProperty, new TemplateBinding { Path = "Subtitle", Mode = BindingMode.OneWay, Converter = NotNullOrWhitespaceToBoolConverter.Instance });
                ((StackLayout)Children[0]).Children.Add(subtitleLabel);
            }
        }
    }
}
