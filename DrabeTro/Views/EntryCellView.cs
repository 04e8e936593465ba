/*
 * Provides a text-entry cell whose Entry is two-way bound to the cell's string Content. It also
 * offers bindable settings for enabled state, keyboard, placeholder, password masking and a
 * maximum length. Most settings pair a CLR property over a BindableProperty with a write-only
 * Binding property, which attaches a binding when given one and removes it when given null. The
 * template is a vertical StackLayout whose first child is a horizontal row holding the Entry.
 * Title, subtitle and error labels are created lazily, each the first time the cell's Title,
 * Subtitle or ContentError is non-blank, and length limiting runs in the Entry's TextChanged
 * handler.
 */
using Xamarin.Forms;

namespace DrabeTro.Views
{
    public class EntryCellView : CellView<string>
    {
        /// <summary>
        /// Defaults to true, so the Entry is editable unless this is set or bound to false.
        /// </summary>
        public static readonly BindableProperty IsEntryEnabledProperty = BindableProperty.Create<EntryCellView, bool>(x => x.IsEntryEnabled, true, BindingMode.OneWay);
        /// <summary>
        /// Write-only: a non-null binding is attached to IsEntryEnabledProperty, and null removes
        /// any binding on it.
        /// </summary>
        public BindingBase IsEntryEnabledBinding
        {
            set
            {
                if (value != null)
                {
                    SetBinding(IsEntryEnabledProperty, value);
                }
                else
                {
                    RemoveBinding(IsEntryEnabledProperty);
                }
            }
        }
        public bool IsEntryEnabled
        {
            get { return (bool)GetValue(IsEntryEnabledProperty); }
            set { SetValue(IsEntryEnabledProperty, value); }
        }

        /// <summary>
        /// Keyboard.Default unless changed; the template forwards it to the Entry's Keyboard.
        /// </summary>
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create<EntryCellView, Keyboard>(x => x.Keyboard, Keyboard.Default, BindingMode.OneWay);
        /// <summary>
        /// Same pattern as IsEntryEnabledBinding: non-null binds, null unbinds.
        /// </summary>
        public BindingBase KeyboardBinding
        {
            set
            {
                if (value != null)
                {
                    SetBinding(KeyboardProperty, value);
                }
                else
                {
                    RemoveBinding(KeyboardProperty);
                }
            }
        }
        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        /// <summary>
        /// Defaults to an empty string, so no placeholder text shows until one is set.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create<EntryCellView, string>(x => x.Placeholder, "", BindingMode.OneWay);
        public BindingBase PlaceholderBinding
        {
            set
            {
                if (value != null)
                {
                    SetBinding(PlaceholderProperty, value);
                }
                else
                {
                    RemoveBinding(PlaceholderProperty);
                }
            }
        }
        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        /// <summary>
        /// False by default; when true, the template makes the Entry mask its text.
        /// </summary>
        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create<EntryCellView, bool>(x => x.IsPassword, false, BindingMode.OneWay);
        public BindingBase IsPasswordBinding
        {
            set
            {
                if (value != null)
                {
                    SetBinding(IsPasswordProperty, value);
                }
                else
                {
                    RemoveBinding(IsPasswordProperty);
                }
            }
        }
        public bool IsPassword
        {
            get { return (bool)GetValue(IsPasswordProperty); }
            set { SetValue(IsPasswordProperty, value); }
        }

        /// <summary>
        /// This property has no matching Binding setter. Zero, the default, or any negative value
        /// means no limit, because the template only trims text when MaxLength is greater than 0.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create<EntryCellView, int>(x => x.MaxLength, 0);

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        protected override ControlTemplate GetDefaultTemplate()
        {
            return new ControlTemplate(typeof(Template));
        }

        public EntryCellView()
            : base()
        {

        }

        private class Template : StackLayout
        {
            /// <summary>
            /// A template-side copy of the cell's MaxLength, filled through a TemplateBinding so
            /// the TextChanged handler can read the limit from inside the template.
            /// </summary>
            public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create<EntryCellView.Template, int>(x => x.MaxLength, 0);

            public int MaxLength
            {
                get { return (int)GetValue(MaxLengthProperty); }
                set { SetValue(MaxLengthProperty, value); }
            }

            /// <summary>
            /// Each observer watches one cell property until its label is created, and is then set
            /// to null.
            /// </summary>
            private BindableValue<string> m_titleObserver;
            private BindableValue<string> m_subtitleObserver;
            private BindableValue<string> m_valueErrorObserver;

            public Template()
                : base()
            {
                VerticalOptions = LayoutOptions.Center;
                HorizontalOptions = LayoutOptions.Fill;
                Spacing = 0;

                Entry entry = new Entry
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(-3, 0, -3, 0),
                };
                // Binds the template's own MaxLength, not anything on the Entry, to the cell's
                // MaxLength.
                SetBinding(MaxLengthProperty, new TemplateBinding("MaxLength"));
                entry.SetBinding(IsEnabledProperty, new TemplateBinding("IsEntryEnabled"));
                entry.SetBinding(InputView.KeyboardProperty, new TemplateBinding("Keyboard"));
                // TwoWay, so typed text is written back to the cell's Content and changes to
                // Content show up in the Entry.
                entry.SetBinding(Entry.TextProperty, new TemplateBinding("Content", BindingMode.TwoWay));
                entry.SetBinding(Entry.IsPasswordProperty, new TemplateBinding("IsPassword"));
                entry.SetBinding(Entry.PlaceholderProperty, new TemplateBinding("Placeholder"));
                // Setting entry.Text below raises TextChanged again, so each pass drops one
                // trailing character until the text fits. For example, with MaxLength 5 and a
                // pasted "abcdefgh", the text goes to 7, 6 and then 5 characters, and the next
                // pass finds nothing to trim.
                entry.TextChanged += (object sender, TextChangedEventArgs args) =>
                    {
                        if (MaxLength > 0)
                        {
                            string text = entry.Text;
                            if (text != null && text.Length > MaxLength)
                            {
                                text = text.Remove(text.Length - 1);
                                entry.Text = text;
                            }
                        }
                    };
                // This horizontal row must stay at Children[0], because CreateTitleLabel inserts
                // the title at index 0 of it, to the left of the Entry.
                StackLayout entryLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0,
                    Children = { entry },
                };

                Children.Add(entryLayout);

                // The source is the template, so Parent.Title reads the Title of the cell view the
                // template is applied to.
                m_titleObserver = new BindableValue<string>
                    (
                        new Binding("Parent.Title", BindingMode.OneWay, source: this),
                        new BindableValueChangedHandler<string>(CreateTitleLabel)
                    );

                m_subtitleObserver = new BindableValue<string>
                    (
                        new Binding("Parent.Subtitle", BindingMode.OneWay, source: this),
                        new BindableValueChangedHandler<string>(CreateSubtitleLabel)
                    );

                m_valueErrorObserver = new BindableValue<string>
                    (
                        new Binding("Parent.ContentError", BindingMode.OneWay, source: this),
                        new BindableValueChangedHandler<string>(CreateErrorLabel)
                    );
            }

            protected StackLayout CreateEntryLayout(Entry entry)
            {
                StackLayout entryLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0,
                    Children = { entry },
                };
                return entryLayout;
            }

            /// <summary>
            /// A blank title leaves the observer attached. The first non-blank one detaches it so
            /// the label is built once, after which the label's TemplateBindings follow Title and
            /// its converter hides it when Title turns blank again.
            /// </summary>
            private void CreateTitleLabel(BindableValue<string> instance, string oldValue, string newValue)
            {
                if (string.IsNullOrWhiteSpace(newValue))
                {
                    return;
                }

                m_titleObserver.ValueChanged -= CreateTitleLabel;
                m_titleObserver = null;

                Label titleLabel = new Label { VerticalOptions = LayoutOptions.Center };
                titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("TitleColor"));
                titleLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("TitleFontAttributes"));
                titleLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("TitleFontFamily"));
                titleLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("TitleFontSize"));
                titleLabel.SetBinding(IsVisibleProperty, new TemplateBinding { Path = "Title", Mode = BindingMode.OneWay, Converter = NotNullOrWhitespaceToBoolConverter.Instance });
                ((StackLayout)Children[0]).Children.Insert(0, titleLabel);
            }

            /// <summary>
            /// Same once-only pattern as CreateTitleLabel, driven by Subtitle.
            /// </summary>
            private void CreateSubtitleLabel(BindableValue<string> instance, string oldValue, string newValue)
            {
                if (string.IsNullOrWhiteSpace(newValue))
                {
                    return;
                }

                m_subtitleObserver.ValueChanged -= CreateSubtitleLabel;
                m_subtitleObserver = null;

                // OnPlatform values are for iOS, Android and Windows Phone: a top margin of 2 on
                // iOS and -1 on the others.
                Label subtitleLabel = new Label { Margin = new Thickness(0, Device.OnPlatform(2, -1, -1), 0, 0) };
                subtitleLabel.SetBinding(Label.TextProperty, new TemplateBinding("Subtitle"));
                subtitleLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("SubtitleColor"));
                subtitleLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("SubtitleFontAttributes"));
                subtitleLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("SubtitleFontFamily"));
                subtitleLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("SubtitleFontSize"));
                subtitleLabel.SetBinding(IsVisibleProperty, new TemplateBinding { Path = "Subtitle", Mode = BindingMode.OneWay, Converter = NotNullOrWhitespaceToBoolConverter.Instance });
                // Appended at the end of the vertical stack, below the entry row and any error
                // label.
                Children.Add(subtitleLabel);
            }

            /// <summary>
            /// Same once-only pattern, driven by ContentError.
            /// </summary>
            private void CreateErrorLabel(BindableValue<string> instance, string oldValue, string newValue)
            {
                if (string.IsNullOrWhiteSpace(newValue))
                {
                    return;
                }

                m_valueErrorObserver.ValueChanged -= CreateErrorLabel;
                m_valueErrorObserver = null;

                // Red text, with a top margin of 5 on iOS and -5 on Android and Windows Phone.
                Label errorLabel = new Label { TextColor = Color.Red, Margin = new Thickness(0, Device.OnPlatform(5, -5, -5), 0, 0) };
                errorLabel.SetBinding(Label.TextProperty, new TemplateBinding("ContentError"));
                errorLabel.SetBinding(IsVisibleProperty, new TemplateBinding { Path = "ContentError", Mode = BindingMode.OneWay, Converter = NotNullOrWhitespaceToBoolConverter.Instance });
                // Index 1 keeps the error directly under the entry row, whichever label appears
                // first. If the subtitle came first, [row, subtitle] becomes [row, error,
                // subtitle]; if the error comes first, the subtitle is later appended after it,
                // giving the same order.
                Children.Insert(1, errorLabel);
            }
        }
    }
}
