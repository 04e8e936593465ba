/*
 * Holds the app's shared colors, fonts, sizes and Xamarin.Forms styles as statics, all built once
 * in the static constructor. The public readonly fields are set by their initializers, which the
 * language runs before the static constructor body, so the constructor can use ListTextFontFamily,
 * SectionTextColor and LabelFontSize. Cell styles chain through BasedOn, from CellView to
 * ArrowCellView to SliderCellView, and the Label styles share one base. Styles for each type go
 * into DefaultStyles, keyed by view type, and FormattedBlueGreyString builds two-colored text from
 * the same colors and fonts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.Forms;

namespace DrabeTro
{
    public class StyleManager
    {
        public static readonly string ThemeFontFamily = "SFUIText-Medium";
        public static readonly string ListTextFontFamily = "SFUIText-Regular";
        public static readonly Color SectionTextColor = Color.FromHex("#0174ad");
        public static readonly int MasterPageRowHeight = 110;
        /// <summary>
        /// Device.OnPlatform takes iOS, Android and Windows Phone values in that order: 60 on iOS,
        /// 55 on the others.
        /// </summary>
        public static readonly int CustomCellHeight = Device.OnPlatform(60, 55, 55);
        /// <summary>
        /// 15 on iOS and 17 elsewhere. It is reused by the cell title, cell value and label styles
        /// and by FormattedBlueGreyString.
        /// </summary>
        public static readonly double LabelFontSize = Device.OnPlatform(15, 17, 17);
        public static readonly Thickness PageTopLabelMargin = new Thickness(30, 20, 30, 0);
        public static readonly Color LightGreyTextColor = Color.FromHex("#7f7f7f");
        /// <summary>
        /// OnPlatform&lt;float&gt; picks a float, which is widened to double: 20 on iOS, 25
        /// elsewhere.
        /// </summary>
        public static readonly double BellConfigTextSize = Device.OnPlatform<float>(20, 25, 25);


        /// <summary>
        /// Holds one style for each exact view type. Dictionary.Add throws on a repeated key, so
        /// each type can be registered only once.
        /// </summary>
        static readonly Dictionary<Type, Style> defaultStyles;
        static readonly Color themeColorBlue;
        static readonly Color pageBackgroundColor;
        static readonly Color greyTextColor;
        static readonly Style blueLabelStyle;
        static readonly Style greyLabelStyle;
        static readonly Style headerLabelStyle;
        static readonly Style borderButtonStyle;
        static readonly DataTemplate headerTemplate;
        /// <summary>
        /// Exposed only through the read-only interface, so callers can look styles up by type but
        /// cannot add entries through it.
        /// </summary>
        public static IReadOnlyDictionary<Type, Style> DefaultStyles
        {
            get { return defaultStyles; }
        }

        public static Color ThemeColorBlue
        {
            get { return themeColorBlue; }
        }

        public static Color PageBackgroundColor
        {
            get { return pageBackgroundColor; }
        }

        public static Color GreyTextColor
        {
            get { return greyTextColor; }
        }

        public static Style BlueLabelStyle
        {
            get { return blueLabelStyle; }
        }

        public static Style GreyLabelStyle
        {
            get { return greyLabelStyle; }
        }

        public static Style HeaderLabelStyle
        {
            get { return headerLabelStyle; }
        }

        public static Style BorderButtonStyle
        {
            get { return borderButtonStyle; }
        }

        public static DataTemplate HeaderTemplate
        {
            get { return headerTemplate; }
        }


        public StyleManager()
        {
        }

        static StyleManager()
        {
            Stopwatch.StartNew();

            // Assigned before any style below reads them, because the setters take the color
            // values when they are created.
            themeColorBlue = Color.FromHex("#0188c6");
            pageBackgroundColor = Color.FromHex("#e3e3e3");
            greyTextColor = Color.FromHex("#555555");

            defaultStyles = new Dictionary<Type, Style>();


            // labels
            headerLabelStyle =
                new Style(typeof(Label))
                {
                    Setters =
                    {
                        new Setter {Property = Label.FontFamilyProperty, Value = ListTextFontFamily},
                        new Setter {Property = Label.FontSizeProperty, Value = 13},
                        new Setter {Property = Label.TextColorProperty, Value = SectionTextColor},
                        new Setter {Property = View.MarginProperty, Value = new Thickness(15, 24, 0, 6)}
                    }
                };

            // Each use of the template builds a fresh header: a label bound to the header object
            // itself, above a full-width separator. HeaderLabelStyle is read when the factory
            // runs, and headerLabelStyle is assigned just above.
            headerTemplate = new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = StyleManager.HeaderLabelStyle
                };
                // Path "" binds to the binding context itself, and StringFormat "{0}" turns any
                // header object into its string form.
                label.SetBinding(Label.TextProperty, new Binding {Path = "", StringFormat = "{0}", Mode = BindingMode.OneWay});
                // Visibility follows the label's own Text through
                // NotNullOrWhitespaceToBoolConverter, so it reacts to the formatted text rather
                // than to the raw header object.
                label.SetBinding(View.IsVisibleProperty, new Binding
                {
                    Path = "Text", Source = label, Mode = BindingMode.OneWay,
                    Converter = NotNullOrWhitespaceToBoolConverter.Instance
                });
                // Margin 0 is a local value and wins over the 15-unit left margin of the Seperator
                // default style, so this line spans the full width.
                return new StackLayout
                {
                    BackgroundColor = Color.FromHex("f6f6f6"),
                    Spacing = 0,
                    Children =
                                    {
                                        label,
                                        new DrabeTro.CustomViews.Seperator
                                        {
                                            Margin = new Thickness(0)
                                        }
                                    }
                };
                
            });



            // Base of the cell style chain: a white background, grey title and subtitle text, 15
            // units of side padding and a minimum height of CustomCellHeight. ApplyToDerivedTypes
            // lets subclasses of CellView use the style.
            Style CellStyle = new Style(typeof(DrabeTro.Views.CellView))
            {
                ApplyToDerivedTypes = true,
                Setters =
                {
                    new Setter {Property = View.BackgroundColorProperty, Value = Color.White},
                    new Setter {Property = DrabeTro.Views.CellView.TitleColorProperty, Value = greyTextColor},
                    new Setter {Property = DrabeTro.Views.CellView.TitleFontAttributesProperty, Value = FontAttributes.None},
                    new Setter {Property = DrabeTro.Views.CellView.TitleFontFamilyProperty, Value = ListTextFontFamily},
                    new Setter {Property = DrabeTro.Views.CellView.TitleFontSizeProperty, Value = LabelFontSize},

                    new Setter {Property = DrabeTro.Views.CellView.SubtitleColorProperty, Value = greyTextColor},
                    new Setter {Property = DrabeTro.Views.CellView.SubtitleFontAttributesProperty, Value = FontAttributes.None},
                    new Setter {Property = DrabeTro.Views.CellView.SubtitleFontFamilyProperty, Value = ListTextFontFamily},
                    new Setter {Property = DrabeTro.Views.CellView.SubtitleFontSizeProperty, Value = 13},
                    new Setter {Property = Layout.PaddingProperty, Value = new Thickness(15, 0)},
                    new Setter {Property = View.MinimumHeightRequestProperty, Value = CustomCellHeight},
                }
            };

            // Gets every CellStyle setter through BasedOn and adds the settings for the value
            // text. A setter here for the same property would win over the base.
            Style ArrowCellStyle = new Style(typeof(DrabeTro.Views.ArrowCellView))
            {
                BasedOn = CellStyle,

                Setters =
                {
                    new Setter {Property = DrabeTro.Views.ArrowCellView.ValueColorProperty, Value = themeColorBlue},
                    new Setter {Property = DrabeTro.Views.ArrowCellView.ValueFontAttributesProperty, Value = FontAttributes.None},
                    new Setter {Property = DrabeTro.Views.ArrowCellView.ValueFontFamilyProperty, Value = ListTextFontFamily},
                    new Setter {Property = DrabeTro.Views.ArrowCellView.ValueFontSizeProperty, Value = LabelFontSize}
                }
            };


            // Default separator: a one-unit line in SectionTextColor, indented 15 units on the
            // left. Callers that want full width set Margin 0 locally. HeightRequest and
            // MinimumHeightRequest both ask for 1 unit, and Center keeps the line from filling
            // extra vertical space.
            defaultStyles.Add(typeof(DrabeTro.CustomViews.Seperator), new Style(typeof(DrabeTro.CustomViews.Seperator))
            {
                Setters =
                {
                    new Setter {Property = View.BackgroundColorProperty, Value = SectionTextColor},
                    new Setter {Property = View.HeightRequestProperty, Value = 1d},
                    new Setter {Property = View.MinimumHeightRequestProperty, Value = 1d},
                    new Setter {Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center},
                    new Setter {Property = View.MarginProperty, Value = new Thickness(15, 0, 0, 0)},
                }
            });

            // ItemsView defaults: divider, header and footer templates, an empty-string header and
            // footer, and a StackLayout with zero spacing as the items panel, so rows and dividers
            // sit flush. The footer template draws one full-width Seperator.
            defaultStyles.Add(typeof(DrabeTro.CustomViews.ItemsView), new Style(typeof(DrabeTro.CustomViews.ItemsView))
            {
                Setters =
                {
                    new Setter
                    {
                        // A ControlTemplate made from the Seperator type, set as the divider
                        // template.
                        Property = DrabeTro.CustomViews.ItemsView.DividerTemplateProperty, Value = new ControlTemplate(typeof(DrabeTro.CustomViews.Seperator))
                    },
                    new Setter
                    {
                        Property = DrabeTro.CustomViews.ItemsView.HeaderTemplateProperty,
                        Value = headerTemplate
                    },
                    new Setter
                    {
                        Property = DrabeTro.CustomViews.ItemsView.HeaderProperty,
                        Value = ""
                    },
                    new Setter
                    {
                        Property = DrabeTro.CustomViews.ItemsView.FooterTemplateProperty,
                        Value = new DataTemplate(()=> {return new DrabeTro.CustomViews.Seperator(){ Margin = new Thickness(0)}; })
                    },
                    new Setter
                    {
                        Property = DrabeTro.CustomViews.ItemsView.FooterProperty,
                        Value = ""
                    },
                    new Setter
                    {
                        Property = DrabeTro.CustomViews.ItemsView.ItemsPanelTemplateProperty,
                        Value = new DataTemplate(() => { return new StackLayout() { Spacing = 0 }; })
                    }
                }
            });


            // Six types get entries: Seperator, ItemsView, CellView, ArrowCellView, SliderCellView
            // and CustomNavigationPage. The cell styles are registered only after both exist,
            // because ArrowCellStyle needs CellStyle as its BasedOn.
            defaultStyles.Add(typeof(DrabeTro.Views.CellView), CellStyle);
            defaultStyles.Add(typeof(DrabeTro.Views.ArrowCellView), ArrowCellStyle);
            // Based on ArrowCellStyle, and so on CellStyle too. Its own setters restate
            // ArrowCellStyle's value settings with the same values.
            defaultStyles.Add(typeof(DrabeTro.Views.SliderCellView), new Style(typeof(DrabeTro.Views.SliderCellView))
            {
                BasedOn = ArrowCellStyle,
                Setters =
                {
                            new Setter {Property = DrabeTro.Views.ArrowCellView.ValueColorProperty, Value = themeColorBlue},
                            new Setter {Property = DrabeTro.Views.ArrowCellView.ValueFontAttributesProperty, Value = FontAttributes.None},
                            new Setter {Property = DrabeTro.Views.ArrowCellView.ValueFontFamilyProperty, Value = ListTextFontFamily},
                            new Setter {Property = DrabeTro.Views.ArrowCellView.ValueFontSizeProperty, Value = LabelFontSize}
                }
            });

            // Gives the navigation bar a theme-colored background and white bar text.
            defaultStyles.Add(typeof(CustomNavigationPage), new Style(typeof(CustomNavigationPage))
            {
                Setters =
                {
                    new Setter {Property = NavigationPage.BarBackgroundColorProperty, Value = themeColorBlue},
                    new Setter {Property = NavigationPage.BarTextColorProperty, Value = Color.White}
                }
            });

            // labels
            var baseLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter{Property = Label.FontSizeProperty, Value = LabelFontSize},
                    new Setter{Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start},
                    new Setter{Property = Label.FontFamilyProperty, Value = ThemeFontFamily}
                }
            };

            // Takes font size, start alignment and ThemeFontFamily from baseLabelStyle and adds
            // only the text color. ThemeColorBlue already holds its value, set at the top of this
            // constructor.
            Style blueLabelStyle = new Style(typeof(Label))
            {
                BasedOn = baseLabelStyle,
                Setters = {new Setter {Property = Label.TextColorProperty, Value = ThemeColorBlue}}
            };

            // The local variable hides the static field of the same name, so the StyleManager.
            // prefix is what assigns the field.
            StyleManager.blueLabelStyle = blueLabelStyle;

            Style greyLabelStyle = new Style(typeof(Label))
            {
                BasedOn = baseLabelStyle,
                Setters = {new Setter {Property = Label.TextColorProperty, Value = greyTextColor}}
            };

            // Same pattern as the blue style; only the text color differs.
            StyleManager.greyLabelStyle = greyLabelStyle;

            // A white button with a theme-colored 1-unit border, border radius 1 and theme-colored
            // text.
            Style borderButtonStyle = new Style(typeof(Button))
            {
                Setters =
                {
                    new Setter {Property = Button.BorderColorProperty, Value = themeColorBlue},
                    new Setter {Property = Button.BorderWidthProperty, Value = 1},
                    new Setter {Property = Button.BackgroundColorProperty, Value = Color.White},
                    new Setter {Property = Button.BorderRadiusProperty, Value = 1},
                    new Setter {Property = Button.TextColorProperty, Value = themeColorBlue}
                }
            };

            StyleManager.borderButtonStyle = borderButtonStyle;
        }

        /// <summary>
        /// Builds one FormattedString: a theme-colored span made from blueStrFormat formatted with
        /// arg plus a trailing space, then a grey span with greyText. Both spans use
        /// ThemeFontFamily and LabelFontSize. Example: "{0} codes", 3, "saved" gives "3 codes " in
        /// blue followed by "saved" in grey.
        /// </summary>
        public static FormattedString FormattedBlueGreyString(string blueStrFormat, int arg, string greyText)
        {
            FormattedString formattedString = new FormattedString();
            // A null or empty format skips the first span and leaves only the grey text.
            // string.Format throws FormatException if the format refers to any index above 0,
            // because only arg is passed.
            if (blueStrFormat != null && blueStrFormat.Length > 0)
            {
                formattedString.Spans.Add(new Span {Text = string.Format(blueStrFormat, arg) + " ", ForegroundColor = StyleManager.ThemeColorBlue, FontFamily = StyleManager.ThemeFontFamily, FontSize = StyleManager.LabelFontSize});
            }
            formattedString.Spans.Add(new Span {Text = greyText, ForegroundColor = StyleManager.GreyTextColor, FontFamily = StyleManager.ThemeFontFamily, FontSize = StyleManager.LabelFontSize});

            return formattedString;
        }
    }
}
