/*
 * Stacks a header, an item panel and a footer vertically with zero spacing, and fills the panel
 * from ItemsSource. ItemsSourceHelper gets the source and calls back InsertItems and RemoveItems
 * with item ranges. Those methods map item indices to child indices of the panel built from
 * ItemsPanelTemplate. With a DividerTemplate the children alternate item, divider, item, so item k
 * sits at child 2k. A new ItemsPanelTemplate builds and refills a fresh panel. ItemTemplate resets
 * the items through the helper. DividerTemplate strips the old dividers and inserts new ones.
 */
namespace DrabeTro.CustomViews
{
  using System;
  using System.Collections;
  using System.Linq;
  using System.Runtime.CompilerServices;

  using Xamarin.Forms;

  internal class ItemsView : ContentView
  {
    #region Public Fields

    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView), null);

    public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(ElementTemplate), typeof(ItemsView), null);

    public static readonly BindableProperty ItemsPanelTemplateProperty = BindableProperty.Create(nameof(ItemsPanelTemplate), typeof(ElementTemplate), typeof(ItemsView), null);

    public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(ItemsView), null);

    public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(nameof(HeaderTemplate), typeof(ElementTemplate), typeof(ItemsView), null);

    public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(ItemsView), null);

    public static readonly BindableProperty FooterTemplateProperty = BindableProperty.Create(nameof(FooterTemplate), typeof(ElementTemplate), typeof(ItemsView), null);

    public static readonly BindableProperty DividerTemplateProperty = BindableProperty.Create(nameof(DividerTemplate), typeof(ElementTemplate), typeof(ItemsView), null);

    #endregion

    #region Fields

    /// <summary>
    /// Copy of ItemTemplate read when item views are created; it is updated only in
    /// OnPropertyChanged.
    /// </summary>
    private ElementTemplate m_itemTemplate;

    /// <summary>
    /// Template behind the dividers now in the panel. It is kept apart from DividerTemplate so
    /// that, on change, the old value still tells whether dividers exist to remove.
    /// </summary>
    private ElementTemplate m_dividerTemplate;

    /// <summary>
    /// Created with InsertItems and RemoveItems as callbacks. Their arguments carry item indices
    /// and counts, not panel child indices.
    /// </summary>
    private readonly ItemsSourceHelper m_itemsSourceHelper;

    // Made before the base constructor, which applies the implicit style and so may set the items
    // panel template.
    private readonly ContentView m_itemsPanelContainer = new ContentView();

    /// <summary>
    /// Null until ItemsPanelTemplate yields a panel; inserts, removals and divider changes do
    /// nothing while it is null.
    /// </summary>
    private Layout<View> m_itemsPanel;

    #endregion

    #region Constructors and Destructors

    public ItemsView()
    {
      // Method groups pick the overloads taking InsertArgs and RemoveArgs.
      this.m_itemsSourceHelper = new ItemsSourceHelper(this.InsertItems, this.RemoveItems);

      var stackPanel = new StackLayout { Spacing = 0.0 };

      // Bound one-way with this as source, so the header follows Header and HeaderTemplate
      // regardless of BindingContext; the footer below is bound the same way.
      stackPanel.Children.Add(new ItemView { ItemBinding = new Binding(nameof(this.Header), BindingMode.OneWay, source: this), ItemTemplateBinding = new Binding(nameof(this.HeaderTemplate), BindingMode.OneWay, source: this) });

      // The container keeps its slot between header and footer; a new items panel only replaces
      // its Content.
      stackPanel.Children.Add(this.m_itemsPanelContainer);

      stackPanel.Children.Add(new ItemView { ItemBinding = new Binding(nameof(this.Footer), BindingMode.OneWay, source: this), ItemTemplateBinding = new Binding(nameof(this.FooterTemplate), BindingMode.OneWay, source: this) });

      this.Content = stackPanel;
    }

    /// <summary>
    /// Adapts the helper's callback to the index-based overload.
    /// </summary>
    private void InsertItems(ItemsSourceHelper.InsertArgs args)
    {
      this.InsertItems(args.Index, args.Items);
    }

    /// <summary>
    /// Inserts in enumeration order starting at an item index. With dividers, each item placed
    /// after child 0 gets a divider before it. For example, with children A d B d C, inserting X at
    /// item 1 maps to child 1 (1*2-1). A divider goes to 1 and X to 2, giving A d X d B d C.
    /// </summary>
    private void InsertItems(int index, IEnumerable items)
    {
      if (this.m_itemsPanel != null && items != null)
      {
        if (this.m_dividerTemplate != null)
        {
          // Turns the item index into a child index in the alternating item and divider sequence.
          // Past item 0 it is the slot right after the item before, so each new item gets its
          // divider between that item and itself.
          index = index > 0 ? index * 2 - 1 : 0;
        }

        foreach (var item in items)
        {
          if (this.m_dividerTemplate != null && index > 0)
          {
            this.m_itemsPanel.Children.Insert(index++, (View)this.m_dividerTemplate.CreateContent());
          }
          this.m_itemsPanel.Children.Insert(index++, this.CreateItemView(item, this.m_itemTemplate));
        }
      }
    }

    /// <summary>
    /// NewCount 0 clears every child in one step. Otherwise the item range maps to children. With
    /// dividers, removing item 1 (count 1) from A d B d C starts at child 1 and removes 2 children
    /// (d and B), leaving A d C. Removing item 0 removes A and the divider after it.
    /// </summary>
    private void RemoveItems(ItemsSourceHelper.RemoveArgs args)
    {
      if (this.m_itemsPanel != null)
      {
        if (args.NewCount == 0)
        {
          this.m_itemsPanel.Children.Clear();
          return;
        }
        var index = args.Index;
        var count = args.Count;

        if (this.m_dividerTemplate != null)
        {
          index *= 2;
          count *= 2;

          if (index > 0)
          {
            --index;
          }
        }

        // The same index is removed repeatedly because each removal shifts later children down.
        for (var i = 0; i < count; ++i)
        {
          this.m_itemsPanel.Children.RemoveAt(index);
        }
      }
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Write-only like the other binding setters: a non-null binding attaches to the property and
    /// null detaches it.
    /// </summary>
    public BindingBase ItemsSourceBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(ItemsSourceProperty, value);
        }
        else
        {
          this.RemoveBinding(ItemsSourceProperty);
        }
      }
    }

    public IEnumerable ItemsSource
    {
      get
      {
        return (IEnumerable)this.GetValue(ItemsSourceProperty);
      }
      set
      {
        this.SetValue(ItemsSourceProperty, value);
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

    public ElementTemplate ItemTemplate
    {
      get
      {
        return (ElementTemplate)this.GetValue(ItemTemplateProperty);
      }
      set
      {
        this.SetValue(ItemTemplateProperty, value);
      }
    }

    public BindingBase ItemsPanelTemplateBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(ItemsPanelTemplateProperty, value);
        }
        else
        {
          this.RemoveBinding(ItemsPanelTemplateProperty);
        }
      }
    }

    public ElementTemplate ItemsPanelTemplate
    {
      get
      {
        return (ElementTemplate)this.GetValue(ItemsPanelTemplateProperty);
      }
      set
      {
        this.SetValue(ItemsPanelTemplateProperty, value);
      }
    }

    public BindingBase HeaderBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(HeaderProperty, value);
        }
        else
        {
          this.RemoveBinding(HeaderProperty);
        }
      }
    }

    public object Header
    {
      get
      {
        return this.GetValue(HeaderProperty);
      }
      set
      {
        this.SetValue(HeaderProperty, value);
      }
    }

    public BindingBase HeaderTemplateBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(HeaderTemplateProperty, value);
        }
        else
        {
          this.RemoveBinding(HeaderTemplateProperty);
        }
      }
    }

    public ElementTemplate HeaderTemplate
    {
      get
      {
        return (ElementTemplate)this.GetValue(HeaderTemplateProperty);
      }
      set
      {
        this.SetValue(HeaderTemplateProperty, value);
      }
    }

    public BindingBase FooterBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(FooterProperty, value);
        }
        else
        {
          this.RemoveBinding(FooterProperty);
        }
      }
    }

    public object Footer
    {
      get
      {
        return this.GetValue(FooterProperty);
      }
      set
      {
        this.SetValue(FooterProperty, value);
      }
    }

    public BindingBase FooterTemplateBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(FooterTemplateProperty, value);
        }
        else
        {
          this.RemoveBinding(FooterTemplateProperty);
        }
      }
    }

    public ElementTemplate FooterTemplate
    {
      get
      {
        return (ElementTemplate)this.GetValue(FooterTemplateProperty);
      }
      set
      {
        this.SetValue(FooterTemplateProperty, value);
      }
    }

    public BindingBase DividerTemplateBinding
    {
      set
      {
        if (value != null)
        {
          this.SetBinding(DividerTemplateProperty, value);
        }
        else
        {
          this.RemoveBinding(DividerTemplateProperty);
        }
      }
    }

    public ElementTemplate DividerTemplate
    {
      get
      {
        return (ElementTemplate)this.GetValue(DividerTemplateProperty);
      }
      set
      {
        this.SetValue(DividerTemplateProperty, value);
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Same fallback as ItemView. The template's root must be a View, and with no template a
    /// non-View item becomes a Label of its ToString text.
    /// </summary>
    private View CreateItemView(object item, ElementTemplate template)
    {
      View view = (View)template?.CreateContent();
      if (view != null)
      {
        view.BindingContext = item;
      }
      else
      {
        view = item as View ?? new Label { Text = item?.ToString() };
      }
      return view;
    }

    /// <summary>
    /// With dividers, n items make 2n-1 children with the dividers at odd indices. Walking down
    /// from Count-2 in steps of 2 leaves the indices still to visit unshifted. For example, 5
    /// children remove indices 3 then 1, leaving A B C; 0 or 1 child runs no pass.
    /// </summary>
    private void RemoveDividers()
    {
      if (this.m_itemsPanel != null)
      {
        for (var i = this.m_itemsPanel.Children.Count - 2; i > 0; i -= 2)
        {
          this.m_itemsPanel.Children.RemoveAt(i);
        }
      }
    }

    /// <summary>
    /// The end index is fixed from the starting count because each insert grows the list. For n
    /// items, dividers go to 1, 3, …, 2n-3. For example, A B C gives last 3: inserting at 1 makes A
    /// d B C, then at 3 makes A d B d C. One item gives last -1, so nothing is added.
    /// </summary>
    private void InsertDividers()
    {
      if (this.m_itemsPanel != null)
      {
        for (int last = this.m_itemsPanel.Children.Count * 2 - 3, i = 1; i <= last; i += 2)
        {
          this.m_itemsPanel.Children.Insert(i, (View)this.m_dividerTemplate.CreateContent());
        }
      }
    }

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      base.OnPropertyChanged(propertyName);

      switch (propertyName)
      {
        case nameof(this.ItemsSource):
          // The helper takes the new source and drives the insert and remove callbacks from it.
          this.m_itemsSourceHelper.ItemsSource = this.ItemsSource;
          break;

        case nameof(this.ItemsPanelTemplate):
          // The template's root must be a Layout<View>. A null template leaves no panel, so items
          // are not shown. The new panel starts empty, so it is refilled from ItemsSource.
          this.m_itemsPanel = (Layout<View>)this.ItemsPanelTemplate?.CreateContent();
          this.m_itemsPanelContainer.Content = this.m_itemsPanel;
          if (this.ItemsSource?.Cast<object>().Any() == true)
          {
            this.InsertItems(0, this.ItemsSource);
          }
          break;

        case nameof(this.ItemTemplate):
          // Set before ResetItems, because item views created during the reset read this field.
          this.m_itemTemplate = this.ItemTemplate;
          this.m_itemsSourceHelper.ResetItems();
          break;

        case nameof(this.DividerTemplate):
          // The old template decides whether dividers are removed. Removal runs before the field
          // changes because it assumes the alternating layout is still present.
          if (this.m_dividerTemplate != null)
          {
            this.RemoveDividers();
          }
          this.m_dividerTemplate = this.DividerTemplate;
          if (this.m_dividerTemplate != null)
          {
            this.InsertDividers();
          }
          break;
      }
    }

    /// <summary>
    /// Pass-through override; measuring is unchanged from ContentView.
    /// </summary>
    protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
    {
      return base.OnMeasure(widthConstraint, heightConstraint);
    }

    protected override void OnSizeAllocated(double width, double height)
    {
      base.OnSizeAllocated(width, height);
    }

    #endregion
  }
}
