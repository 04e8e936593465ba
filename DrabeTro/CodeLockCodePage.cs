/*
 * Builds the edit screen for one code-lock entry in code, binding each cell to properties of the
 * page's BindingContext: a name, the numeric code with its error text, a list of per-setting rows,
 * and a delete row. Each row of the Settings list shows a function and a switch time. The function
 * text is merged from two item properties by the nested FunctionItem wrapper. The delete row is
 * visible only while the context has a DeleteCommand whose CanExecute(null) is true. A
 * BindableValue watching that command, together with its CanExecuteChanged event, keeps the row's
 * visibility current.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DrabeTro.CustomViews;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;

namespace DrabeTro
{
    public class CodeLockCodePage : ContentPage
    {
        /// <summary>
        /// Tracks BindingContext.DeleteCommand of this page. Its change callback moves the
        /// CanExecuteChanged subscription from the old command to the new one.
        /// </summary>
        private readonly BindableValue<ICommand> m_deleteCommand;
        /// <summary>
        /// Kept as a field so UpdateDeleteItems can toggle its IsVisible. It is also added as the
        /// last child of the page's stack.
        /// </summary>
        private readonly View m_deleteView;

        public CodeLockCodePage()
        {
            BackgroundColor = StyleManager.PageBackgroundColor;
            Title = AppResources.PageTitleCodeDetail;
            NavigationPage.SetBackButtonTitle(this, "");

            // The delete cell binds DeleteCommand on its inherited context, so tapping it runs the
            // same command whose CanExecute decides whether this block is shown.
            m_deleteView = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    new Seperator { Margin = new Thickness(0,10,0 ,0) },
                    new CellView
                    {
                        Title = AppResources.CodeDelete,
                        TitleColor = Color.Red,
                        CommandBinding = new Binding("DeleteCommand", BindingMode.OneWay)
                    },
                    new Seperator { Margin = new Thickness(0) },
                }
            };

            var scrollView = new ScrollView();

            #region Page Content -> ItemsView List

            scrollView.Content =
                new StackLayout
                {
                    Spacing = 0,
                    Children = 
                    {
                        new CustomViews.ItemsView
                        {
                            Header = AppResources.CodeSettingName.ToUpper(),
                            ItemsSource = new []
                            {
                                new EntryCellView
                                {
                                    // TwoWay, so text typed here is written back to Name on the
                                    // binding context.
                                    ContentBinding = new Binding("Name", BindingMode.TwoWay),
                                    Subtitle = AppResources.CodeSettingNameInfo
                                }
                            }
                        },

                        #region Code and Additional

                        new CustomViews.ItemsView
                        {
                            Header = AppResources.SectionTitleCode.ToUpper(),
                            ItemsSource = new [] 
                            {
                                new EntryCellView
                                {
                                    // Code is written back as typed, while CodeError flows only
                                    // from the context to the cell, so any validation message is
                                    // produced there, not on this page.
                                    ContentBinding = new Binding("Code", BindingMode.TwoWay),
                                    ContentErrorBinding = new Binding("CodeError", BindingMode.OneWay),
                                    Subtitle = AppResources.SectionTitleCodeInfo,
                                    Keyboard = Keyboard.Numeric
                                }
                            }
                        },
                        new CustomViews.ItemsView
                        {
                            Header = AppResources.SettingAdditional.ToUpper(),
                            ItemsSourceBinding = new Binding("Settings", BindingMode.OneWay),
                            DividerTemplate = new DataTemplate(() => 
                            {
                                // Divider between two Settings rows: a 12-unit band with one
                                // separator at its top edge (proportional Y 0) and one at its
                                // bottom edge (proportional Y 1). Each separator is full width and
                                // 1 unit high, because only position and width are proportional.
                                var layout = new AbsoluteLayout { HeightRequest = 12, MinimumHeightRequest = 12 };

                                layout.Children.Add(
                                    new Seperator { Margin = 0 },
                                    new Rectangle(0, 0, 1, 1),
                                    AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

                                layout.Children.Add(
                                    new Seperator { Margin = 0 },
                                    new Rectangle(0, 1, 1, 1),
                                    AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

                                return layout;
                            }),
                            ItemTemplate = new DataTemplate(() => 
                            {
                                // Row template. The function cell runs SelectFunctionCommand, and
                                // the second cell shows SwitchTime and changes it through
                                // SelectSwitchTimeCommand.
                                var functionView = new ArrowCellView
                                {
                                    Title = AppResources.CodeSettingFunction,
                                    Subtitle = AppResources.CodeSettingFunctionInfo,
                                    CommandBinding = new Binding("SelectFunctionCommand", BindingMode.OneWay)
                                };
                                // The content comes from two item properties, not one path. So
                                // whenever the row gets a new item, a fresh FunctionItem wraps it
                                // and the cell's content binding is replaced with one to its
                                // combined String.
                                functionView.BindingContextChanged += (sender, args) => functionView.ContentBinding = new Binding("String", BindingMode.OneWay, source: new FunctionItem(functionView.BindingContext)) ;

                                return new StackLayout
                                {
                                    Spacing = 0,
                                    Children =
                                    {
                                        functionView,
                                        new Seperator(),
                                        new ArrowCellView
                                        {
                                            Title = AppResources.CodeSettingFrequency,
                                            Subtitle = AppResources.CodeSettingFrequencyInfo,
                                            ContentBinding = new Binding("SwitchTime.DisplayString", BindingMode.OneWay),
                                            CommandBinding = new Binding("SelectSwitchTimeCommand", BindingMode.OneWay)
                                        }
                                    }
                                };
                            })
                        },

                        m_deleteView
                        
                        #endregion

                    }
                };

            #endregion

            Content = scrollView;

            // The source is the page itself with the path BindingContext.DeleteCommand, so the
            // tracked command follows a newly assigned context.
            m_deleteCommand = new BindableValue<ICommand>(
                new Binding("BindingContext.DeleteCommand", BindingMode.OneWay, source: this),
                OnDeleteCommandChanged);
            // UpdateDeleteItems reads both fields, so it runs only after both are assigned. With
            // no context yet the command is null and the block starts hidden.
            UpdateDeleteItems();
        }

        /// <summary>
        /// Adapter exposing one read-only String built from the item's Function.DisplayString and
        /// FunctionName. Each is held in a private bindable property so that its changes can be
        /// observed.
        /// </summary>
        private class FunctionItem : BindableObject
        {
            private static readonly BindableProperty FunctionProperty =
                BindableProperty.Create("Function", typeof(string), typeof(FunctionItem), propertyChanged: null);

            private static readonly BindableProperty NameProperty =
                BindableProperty.Create("Name", typeof(string), typeof(FunctionItem), propertyChanged: null);

            public string String
            {
                get
                {
                    var function = (string)GetValue(FunctionProperty);
                    var name = (string)GetValue(NameProperty);

                    // Blank parts are skipped. Function "Open" with name "Front" gives "Open
                    // (Front)", a blank function with name "Front" gives " (Front)", and both
                    // blank give an empty string.
                    return (string.IsNullOrWhiteSpace(function) ? "" : function)
                        + (string.IsNullOrWhiteSpace(name) ? "" : " (" + name + ")");
                }
            }

            public FunctionItem(object item)
            {
                BindingContext = item;
                SetBinding(FunctionProperty, new Binding("Function.DisplayString", BindingMode.OneWay));
                SetBinding(NameProperty, new Binding("FunctionName"));
            }

            protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                base.OnPropertyChanged(propertyName);

                // BindableObject reports a bindable property's change under its registered name. A
                // new Function or Name value is therefore re-raised as a change of String, which
                // refreshes the cell bound to it.
                if (propertyName == "Function" || propertyName == "Name")
                    OnPropertyChanged("String");
            }
        }

        private void OnDeleteCommandChanged(
            BindableValue<ICommand> instance,
            ICommand oldValue, ICommand newValue)
        {
            // Detaching the old command first stops a replaced command from still toggling the
            // block.
            if (oldValue != null)
                oldValue.CanExecuteChanged -= OnCanExecuteDeleteCommandChanged;

            UpdateDeleteItems();

            if (newValue != null)
                newValue.CanExecuteChanged += OnCanExecuteDeleteCommandChanged;
        }

        private void OnCanExecuteDeleteCommandChanged(object sender, EventArgs e)
        {
            UpdateDeleteItems();
        }

        private void UpdateDeleteItems()
        {
            // A null command yields false through the ?? fallback, so the block shows only when a
            // command exists and allows execution.
            m_deleteView.IsVisible = m_deleteCommand.Value?.CanExecute(null) ?? false;
        }
    }
}
