/*
 * Shows one object as this view's content, rebuilt whenever Item or ItemTemplate changes. The
 * template, if any, is instantiated and bound to the item; otherwise the item is used directly
 * when it is a View, or wrapped in a Label. The write-only binding properties let another view
 * feed Item and ItemTemplate from its own properties.
 */
namespace DrabeTro.CustomViews
{
  using System.Runtime.CompilerServices;

  using Xamarin.Forms;

  internal class ItemView : ContentView
  {
    public static readonly BindableProperty ItemProperty =
      BindableProperty.Create(nameof(Item), typeof(object), typeof(ItemsView), null);

    public static readonly BindableProperty ItemTemplateProperty =
      BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView), null);

    /// <summary>
    /// Write-only: a non-null binding is attached to ItemProperty, while null detaches the current
    /// binding instead of setting one.
    /// </summary>
    public BindingBase ItemBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(ItemProperty, value);
        }
        else
        {
          this.RemoveBinding(ItemProperty);
        }
      }
    }

    public object Item
    {
      get
      {
        return this.GetValue(ItemProperty);
      }
      set
      {
        this.SetValue(ItemProperty, value);
      }
    }

    public BindingBase ItemTemplateBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(ItemTemplateProperty, value);
        }
        else
        {
          this.RemoveBinding(ItemTemplateProperty);
        }
      }
    }

    public DataTemplate ItemTemplate
    {
      get
      {
        return (DataTemplate)this.GetValue(ItemTemplateProperty);
      }
      set
      {
        this.SetValue(ItemTemplateProperty, value);
      }
    }

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      base.OnPropertyChanged(propertyName);

      switch (propertyName)
      {
        // Either change rebuilds Content from scratch, so a new template or a new item always
        // replaces the whole view.
        case nameof(this.Item):
        case nameof(this.ItemTemplate):
          if (this.Item != null)
          {
            // The template's root must be a View, or this cast throws.
            View view = (View)this.ItemTemplate?.CreateContent();
            if (view != null)
            {
              view.BindingContext = this.Item;
            }
            else
            {
              // With no template, the fallback order is the item itself if it is a View, else a
              // Label. For example, item 42 gives a Label with text "42".
              view = this.Item as View ?? new Label { Text = this.Item?.ToString() };
            }
            this.Content = view;
          }
          else
          {
            // A null Item clears the content even when a template is set.
            this.Content = null;
          }
          break;
      }
    }

    #region Constructors and Destructors

    public ItemView()
    {
    }
    #endregion
  }
}
