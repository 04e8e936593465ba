/*
 * A generic page for choosing one item from a list. A header view, a titled items view and a
 * footer view are stacked in a scroll view, and each is bound back to this page's bindable
 * properties. DisplayMemberPath builds the cell template, ItemsSource fills the cells, and
 * SelectedItem decides which cell is checked. Tapping a cell writes its item into SelectedItem and
 * pops the page through Navigation.
 */
using System.Collections;
using System.Collections.Generic;
using DrabeTro.CustomViews;
using Xamarin.Forms;
using ItemsView = DrabeTro.CustomViews.ItemsView;
namespace DrabeTro.Views
{
    class PickerPage<T> : ContentPage
    {
        /// <summary>
        /// Each property here follows the same pattern. It has a one-way bindable property, a
        /// write-only ...Binding setter that binds it when given a binding and removes the binding
        /// on null, and a CLR wrapper over GetValue and SetValue.
        /// </summary>
        public static readonly BindableProperty ItemsTitleProperty = BindableProperty.Create("ItemsTitle", typeof(string), typeof(PickerPage<T>), null, BindingMode.OneWay);
        public BindingBase ItemsTitleBinding
        {
            set { if (value != null) SetBinding(ItemsTitleProperty, value); else RemoveBinding(ItemsTitleProperty); }
        }
        public string ItemsTitle
        {
            get { return (string)GetValue(ItemsTitleProperty); }
            set { SetValue(ItemsTitleProperty, value); }
        }

        /// <summary>
        /// Bound values must be an IEnumerable&lt;T&gt;, the declared type of the property.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable<T>), typeof(PickerPage<T>), null, BindingMode.OneWay);
        public BindingBase ItemsSourceBinding
        {
            set { if (value != null) SetBinding(ItemsSourceProperty, value); else RemoveBinding(ItemsSourceProperty); }
        }
        public IEnumerable<T> ItemsSource
        {
            get { return (IEnumerable<T>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Defaults to default(T), so for reference types no cell is checked until a value is set.
        /// The page sets it itself when a cell is tapped.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(T), typeof(PickerPage<T>), default(T), BindingMode.OneWay);
        public BindingBase SelectedItemBinding
        {
            set { if (value != null) SetBinding(SelectedItemProperty, value); else RemoveBinding(SelectedItemProperty); }
        }
        public T SelectedItem
        {
            get { return (T)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Property path on each item that is shown as the cell title. When it is null, the
        /// converter below yields no item template.
        /// </summary>
        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create("DisplayMemberPath", typeof(string), typeof(PickerPage<T>), null, BindingMode.OneWay);
        public BindingBase DisplayMemberPathBinding
        {
            set { if (value != null) SetBinding(DisplayMemberPathProperty, value); else RemoveBinding(DisplayMemberPathProperty); }
        }
        public string DisplayMemberPath
        {
            get { return (string)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }

        /// <summary>
        /// Header and HeaderTemplate feed the ItemView above the list, and Footer and
        /// FooterTemplate feed the one below it.
        /// </summary>
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create("Header", typeof(object), typeof(PickerPage<T>), null, BindingMode.OneWay);
        public BindingBase HeaderBinding
        {
            set { if (value != null) SetBinding(HeaderProperty, value); else RemoveBinding(HeaderProperty); }
        }
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create("HeaderTemplate", typeof(DataTemplate), typeof(PickerPage<T>), null, BindingMode.OneWay);
        public BindingBase HeaderTemplateBinding
        {
            set { if (value != null) SetBinding(HeaderTemplateProperty, value); else RemoveBinding(HeaderTemplateProperty); }
        }
        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public static readonly BindableProperty FooterProperty = BindableProperty.Create("Footer", typeof(object), typeof(PickerPage<T>), null, BindingMode.OneWay);
        public BindingBase FooterBinding
        {
            set { if (value != null) SetBinding(FooterProperty, value); else RemoveBinding(FooterProperty); }
        }
        public object Footer
        {
            get { return GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }

        public static readonly BindableProperty FooterTemplateProperty = BindableProperty.Create("FooterTemplate", typeof(DataTemplate), typeof(PickerPage<T>), null, BindingMode.OneWay);
        public BindingBase FooterTemplateBinding
        {
            set { if (value != null) SetBinding(FooterTemplateProperty, value); else RemoveBinding(FooterTemplateProperty); }
        }
        public DataTemplate FooterTemplate
        {
            get { return (DataTemplate)GetValue(FooterTemplateProperty); }
            set { SetValue(FooterTemplateProperty, value); }
        }

        public PickerPage()
        {
            BackgroundColor = StyleManager.PageBackgroundColor; 
            // One command is shared by every cell. It expects the tapped CheckmarkCellView as its
            // parameter and casts that cell's binding context to T, so the items source must hold
            // T values.
            var selectItemCommand = new Command ((parameter) =>
            {
                // SelectedItem is set before PopAsync is called, so bindings on it get the new
                // value first. The pop is not awaited.
                SelectedItem = (T)((CheckmarkCellView)parameter).BindingContext;
                (Navigation).PopAsync();
            });
            // Every child binding names this page as its source, so the children follow the page's
            // properties and not its BindingContext.
            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Spacing = 0,
                    Children =
                    {
                         new ItemView  { ItemBinding = new Binding("Header", BindingMode.OneWay, source: this), ItemTemplateBinding = new Binding("HeaderTemplate", BindingMode.OneWay, source: this) },
                        new ItemsView { HeaderBinding = new Binding("ItemsTitle", BindingMode.OneWay, source: this), ItemsSourceBinding = new Binding("ItemsSource", BindingMode.OneWay, source: this), ItemTemplateBinding = new Binding("DisplayMemberPath", BindingMode.OneWay, source: this, converter: new ValueConverter(path => path == null ? null : new DataTemplate(() => {
                            // Runs once per created cell, so each cell gets its own bindings and
                            // its own copy of the lambda below.
                            var cell = new CheckmarkCellView ();
                            // The template is made anew for each DisplayMemberPath, so setting it
                            // rebuilds the cells with its path. The "{0}" format turns
                            // non-string values into text for the title.
                            cell.TitleBinding = new Binding ((string)path, BindingMode.OneWay, stringFormat: "{0}") ;
                            cell.Command = selectItemCommand;
                            // The converter compares the page's SelectedItem with this cell's item
                            // through object.Equals, which gives true only for the matching cell.
                            // Example: with items A, B and C and SelectedItem B, only B's cell
                            // gets true. The lambda captures cell, so each evaluation reads the
                            // cell's current binding context.
                            cell.ContentBinding = new Binding("SelectedItem", BindingMode.OneWay, source: this, converter: new ValueConverter((value)=> Equals(value, cell.BindingContext))) ;
                            return cell;
                        }))) },
                         new ItemView {ItemBinding = new Binding("Footer", BindingMode.OneWay, source: this), ItemTemplateBinding = new Binding("FooterTemplate", BindingMode.OneWay, source: this)  },
                   }
                }
            };           
        }
    }
}
