/*
 * Adds a slider row to a settings-style cell: it shows a title and the current value, and lets the
 * user step through a list to choose that value. The nested Template builds the visual tree and
 * uses BindableValue observers bound through "Parent." paths to follow the hosting cell's Content,
 * ItemsSource, DisplayMemberPath, Subtitle and ValueInfo. The slider works on item indexes, and
 * moving it writes the chosen item back to Content through the two-way content observer. Changes
 * to Content or ItemsSource place the thumb on the matching index, or hide the slider when no
 * match can be shown. Subtitle and ValueInfo labels are created only once each, the first time
 * their text is not blank.
 */
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace DrabeTro.Views
{
    /// <summary>
    /// Cell whose value is picked from ItemsSource by position; ValueInfo is an optional extra text
    /// line shown under the value.
    /// </summary>
    public class SliderCellView : ArrowCellView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
                nameof(ItemsSource),
                typeof(IEnumerable),
                typeof(SliderCellView));

        /// <summary>
        /// Set-only way to attach a binding to ItemsSource; assigning null removes any existing
        /// binding instead of setting a null binding.
        /// </summary>
        public BindingBase ItemsSourceBinding
        {
            set
            {
                if (value != null)
                    SetBinding(ItemsSourceProperty, value);
                else
                    RemoveBinding(ItemsSourceProperty);
            }
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public static readonly BindableProperty ValueInfoProperty =
            BindableProperty.Create(nameof(ValueInfo), typeof(string), typeof(SliderCellView));

        public BindingBase ValueInfoBinding
        {
            set
            {
                if (value != null)
                    SetBinding(ValueInfoProperty, value);
                else
                    RemoveBinding(ValueInfoProperty);
            }
        }

        public string ValueInfo
        {
            get => (string)GetValue(ValueInfoProperty);
            set => SetValue(ValueInfoProperty, value);
        }

        protected override ControlTemplate GetDefaultTemplate() =>
            new ControlTemplate(typeof(Template));

        /// <summary>
        /// Visual tree for the cell: a title/value row first, optional subtitle and value-info
        /// labels, and the slider always kept as the last child.
        /// </summary>
        class Template : StackLayout
        {
            readonly BindableValue<object> m_contentObserver;
            readonly BindableValue<IEnumerable> m_itemsSourceObserver;
            readonly BindableValue<string> m_displayMemberPathObserver;
            /// <summary>
            /// Not readonly because it is cleared once the subtitle label has been created.
            /// </summary>
            BindableValue<string> m_subtitleObserver;
            BindableValue<string> m_valueInfoObserver;
            readonly Slider m_slider;
            /// <summary>
            /// Index last committed from the slider; used to skip writing Content again when
            /// rounding lands on the same step.
            /// </summary>
            int m_sliderValue;

            public Template()
            {
                #region Component setup
                Orientation = StackOrientation.Vertical;
                VerticalOptions = LayoutOptions.Center;
                HorizontalOptions = LayoutOptions.FillAndExpand;
                Padding = new Thickness(0, 10);
                Spacing = 0;

                SetBinding(MarginProperty, new TemplateBinding("Margin"));

                var upperStackLayout = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };

                Children.Add(upperStackLayout);

                var titleLabel = new Label {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    LineBreakMode = LineBreakMode.WordWrap,
                };
                titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("TitleColor"));
                titleLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("TitleFontAttributes"));
                titleLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("TitleFontFamily"));
                titleLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("TitleFontSize"));
                upperStackLayout.Children.Add(titleLabel);

                var valueLabel = new Label {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    LineBreakMode = LineBreakMode.WordWrap,
                };
                valueLabel.SetBinding(Label.TextProperty, new TemplateBinding("Content"));
                valueLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("ValueColor"));
                valueLabel.SetBinding(Label.FontAttributesProperty, new TemplateBinding("ValueFontAttributes"));
                valueLabel.SetBinding(Label.FontFamilyProperty, new TemplateBinding("ValueFontFamily"));
                valueLabel.SetBinding(Label.FontSizeProperty, new TemplateBinding("ValueFontSize"));
                upperStackLayout.Children.Add(valueLabel);

                m_displayMemberPathObserver =
                    new BindableValue<string>(
                        new Binding("Parent.DisplayMemberPath", source: this),
                        new BindableValueChangedHandler<string>(
                            (observer, oldValue, newValue) =>
                            {
                                // Rebinds the value text to a member of the current item, e.g.
                                // path "Name" gives "Content.Name"; a null path shows Content
                                // itself.
                                valueLabel.SetBinding(Label.TextProperty, new TemplateBinding("Content" + (newValue == null ? "" : ("." + newValue))));
                            }));
                #endregion

                #region Slider setup
                // Range 0..1 and hidden until a usable ItemsSource with a matching Content sets a
                // real Maximum.
                m_slider = new Slider(0, 1, 0) {
                    IsEnabled = false,
                    IsVisible = false,
                    Margin = new Thickness(-10, 5),
                };
                Children.Add(m_slider);
                #endregion

                #region Observer setup
                m_contentObserver = new BindableValue<object>(
                    new Binding("Parent.Content", mode: BindingMode.TwoWay, source: this),
                    OnContentChanged);

                m_itemsSourceObserver = new BindableValue<IEnumerable>(
                    new Binding("Parent.ItemsSource", source: this),
                    OnItemsSourceChanged);

                m_slider.ValueChanged += OnSliderValueChanged;

                m_subtitleObserver = new BindableValue<string>(
                    new Binding("Parent.Subtitle", source: this),
                    CreateSubtitleLabel);

                m_valueInfoObserver = new BindableValue<string>(
                    new Binding("Parent.ValueInfo", source: this),
                    CreateValueInfoLabel);
                #endregion
            }

            /// <summary>
            /// Converts the thumb position to an item index and pushes that item into Content.
            /// </summary>
            void OnSliderValueChanged(object sender, ValueChangedEventArgs e)
            {
                // While disabled, including while Maximum and Value are being set up, slider moves
                // are ignored.
                if (!m_slider.IsEnabled)
                    return;

                // Round half away from zero, e.g. 1.5 gives 2 and 1.4 gives 1.
                var value = (int)Math.Round(e.NewValue, MidpointRounding.AwayFromZero);
                if (m_sliderValue != value)
                {
                    m_sliderValue = value;
                    // ElementAtOrDefault yields null for an index past the end, and a null
                    // ItemsSource also makes Content null.
                    m_contentObserver.Value = m_itemsSourceObserver.Value?.Cast<object>().ElementAtOrDefault(value);
                }
                // Snaps the thumb to the whole step; the event this raises comes back with an
                // integral value equal to m_sliderValue, so Content is not written a second time.
                m_slider.Value = value;
            }

            /// <summary>
            /// Looks up the new Content in the current items to place the thumb, e.g. items [A, B,
            /// C] with Content B gives Maximum 2 and Value 1.
            /// </summary>
            void OnContentChanged(BindableValue<object> instance, object oldValue, object newValue)
            {
                // The source is enumerated twice, once to count and once to search, so it must
                // give the same sequence each time.
                var count = m_itemsSourceObserver.Value?.Cast<object>().Count() ?? 0;
                // With zero or one item there is nothing to slide between, so the slider stays
                // hidden.
                if (count > 1)
                {
                    int i = 0;
                    foreach (var item in m_itemsSourceObserver.Value)
                    {
                        // Static object.Equals: null-safe, and it uses the item's own equality, so
                        // the first equal item wins.
                        if (Equals(item, m_contentObserver.Value))
                        {
                            m_slider.Maximum = count - 1;
                            m_slider.Value = i;
                            m_sliderValue = i;
                            m_slider.IsEnabled = true;
                            m_slider.IsVisible = true;

                            return;
                        }
                        i++;
                    }
                }
                // Reached when there are too few items or Content is not among them.
                m_slider.IsEnabled = false;
                m_slider.IsVisible = false;
            }

            /// <summary>
            /// Same placement logic as OnContentChanged, but it reads the incoming collection from
            /// newValue.
            /// </summary>
            void OnItemsSourceChanged(BindableValue<IEnumerable> instance, IEnumerable oldValue, IEnumerable newValue)
            {
                var count = newValue?.Cast<object>().Count() ?? 0;
                if (count > 1)
                {
                    int i = 0;
                    foreach (var item in newValue)
                    {
                        if (Equals(item, m_contentObserver.Value))
                        {
                            m_slider.Maximum = count - 1;
                            m_slider.Value = i;
                            m_sliderValue = i;
                            m_slider.IsEnabled = true;
                            m_slider.IsVisible = true;

                            return;
                        }
                        i++;
                    }
                }
                m_slider.IsEnabled = false;
                m_slider.IsVisible = false;
            }

            /// <summary>
            /// Creates the value-info label the first time ValueInfo is not blank, then stops
            /// listening.
            /// </summary>
            void CreateValueInfoLabel(BindableValue<string> instance, string oldValue, string newValue)
            {
                if (string.IsNullOrWhiteSpace(newValue))
                    return;

                // Unsubscribing and dropping the observer stops the label from being added again;
                // later text changes reach it only through its template bindings.
                m_valueInfoObserver.ValueChanged -= CreateValueInfoLabel;
                m_valueInfoObserver = null;

                var label = new Label {
                    VerticalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Margin = new Thickness(0, -3, 0, 0),
                };
                label.SetBinding(Label.TextProperty, new TemplateBinding("ValueInfo"));
                label.SetBinding(Label.TextColorProperty, new TemplateBinding("SubtitleColor"));
                label.SetBinding(Label.FontAttributesProperty, new TemplateBinding("SubtitleFontAttributes"));
                label.SetBinding(Label.FontFamilyProperty, new TemplateBinding("SubtitleFontFamily"));
                label.SetBinding(Label.FontSizeProperty, new TemplateBinding("SubtitleFontSize"));
                label.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("ValueInfo") { Converter = NotNullOrWhitespaceToBoolConverter.Instance, Mode = BindingMode.OneWay, });
                // Inserting at Count-1 keeps the slider last, so the order is always title row,
                // subtitle, value info, slider whichever label appears first.
                Children.Insert(Children.Count-1, label);
            }

            /// <summary>
            /// Same one-shot pattern as CreateValueInfoLabel, for the subtitle.
            /// </summary>
            void CreateSubtitleLabel(BindableValue<string> instance, string oldValue, string newValue)
            {
                if (string.IsNullOrWhiteSpace(newValue))
                    return;

                m_subtitleObserver.ValueChanged -= CreateSubtitleLabel;
                m_subtitleObserver = null;

                var label = new Label {
                    VerticalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Margin = new Thickness(0, Device.OnPlatform(2, -1, -1), 0, 0),
                };
                label.SetBinding(Label.TextProperty, new TemplateBinding("Subtitle"));
                label.SetBinding(Label.TextColorProperty, new TemplateBinding("SubtitleColor"));
                label.SetBinding(Label.FontAttributesProperty, new TemplateBinding("SubtitleFontAttributes"));
                label.SetBinding(Label.FontFamilyProperty, new TemplateBinding("SubtitleFontFamily"));
                label.SetBinding(Label.FontSizeProperty, new TemplateBinding("SubtitleFontSize"));
                label.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("Subtitle") { Converter = NotNullOrWhitespaceToBoolConverter.Instance, Mode = BindingMode.OneWay, });
                // Index 1 places the subtitle directly under the title/value row, ahead of any
                // value-info label.
                Children.Insert(1, label);
            }
        }
    }
}
