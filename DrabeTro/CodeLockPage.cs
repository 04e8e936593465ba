/*
 * Builds a scrolling page that lists the binding context's Codes as arrow cells under an
 * upper-cased header, followed by an add-code row bound to AddCodeCommand. The add row is visible
 * only while that command exists and its CanExecute(null) returns true. A BindableValue follows
 * BindingContext.AddCodeCommand on the page itself. When the command object changes,
 * OnAddCodeCommandChanged moves the CanExecuteChanged subscription to the new command, and both
 * kinds of change end in UpdateAddCodeView.
 */
using System;
using System.Windows.Input;
using DrabeTro.Resx;
using DrabeTro.CustomViews;
using Xamarin.Forms;
using DrabeTro.Views;
using ItemsView = DrabeTro.CustomViews.ItemsView;

namespace DrabeTro
{
    public class CodeLockPage : ContentPage
    {
        /// <summary>
        /// Follows the command object itself, so replacing the command or the whole binding context
        /// is noticed, not only changes to CanExecute.
        /// </summary>
        readonly BindableValue<ICommand> m_addCodeCommand;

        /// <summary>
        /// The whole add-code block, separators included, so hiding it removes both lines with the
        /// row.
        /// </summary>
        readonly View m_addCodeView;

        public CodeLockPage()
        {
            BackgroundColor = StyleManager.PageBackgroundColor;
            Title = AppResources.PageTitleCodesList;
            NavigationPage.SetBackButtonTitle(this, "");

            m_addCodeView = new StackLayout
            {
                Spacing = 0,
                Children =
                    {
                        new Seperator
                        {
                            Margin = new Thickness(0, 10, 0, 0)
                        },
                            new CellView
                            {
                                Title = "+ " + AppResources.CodeSettingAdd,
                                CommandBinding = new Binding("AddCodeCommand", BindingMode.OneWay),
                            },
                    new Seperator
{
    Margin = new Thickness(0)
}
                    }
            };

            // Rows defining the layout
            var content = new ScrollView();
            content.Content = new StackLayout
            {
                Spacing = 0,
                Children = {
                    new ItemsView
                    {
                        Header = AppResources.CodeSettingDigitalStrs.ToUpper(),
                        ItemsSourceBinding = new Binding("Codes", BindingMode.OneWay),
                        ItemTemplate = new DataTemplate(()=>
                        {
                            // A new cell is built for each item, and Name and Command resolve
                            // against that entry of Codes.
                            return new ArrowCellView
                            {
                                TitleBinding = new Binding("Name", BindingMode.OneWay),
                                CommandBinding = new Binding("Command", BindingMode.OneWay)
                            };
                        })
                    },
                    m_addCodeView
                }
            };
            Content = content;

            // Initialize the backing field for our BindableValue
            var addCodeCommand = new Binding()
            {
                Path = "BindingContext.AddCodeCommand",
                Source = this,
                Mode = BindingMode.OneWay
            };
            // Created after the view tree, with this page as source, so the path is evaluated
            // again whenever the page's BindingContext or its AddCodeCommand changes.
            m_addCodeCommand = new BindableValue<ICommand>(addCodeCommand, OnAddCodeCommandChanged);

            // Sets the starting visibility: with no command bound yet, Value is null and the row
            // is hidden.
            UpdateAddCodeView();
        }

        void OnAddCodeCommandChanged(BindableValue<ICommand> instance, ICommand oldValue, ICommand newValue)
        {
            // Detaching from the old command first stops a replaced command from still toggling
            // the row.
            if (oldValue != null)
            {
                oldValue.CanExecuteChanged -= OnCanExecuteAddCodeCommandChanged;
            }
            UpdateAddCodeView();
            if (newValue != null)
            {
                newValue.CanExecuteChanged += OnCanExecuteAddCodeCommandChanged;
            }
        }

        void OnCanExecuteAddCodeCommandChanged(object sender, EventArgs e)
        {
            UpdateAddCodeView();
        }

        void UpdateAddCodeView()
        {
            // A null command gives null, which ?? turns into false, so the row hides.
            m_addCodeView.IsVisible = m_addCodeCommand.Value?.CanExecute(null) ?? false;
        }
    }
}
