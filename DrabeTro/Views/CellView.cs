/*
 * Defines a tappable row view that shows a wrapping title and an optional subtitle, each with its
 * own bindable text, color, font attributes, family and size. Every styled property has a
 * write-only companion that takes a binding and sets it, or removes the binding when given null.
 * Assigning Command hooks its CanExecuteChanged event and keeps the read-only CanExecuteCommand
 * current, which the template uses to dim the title. A tap runs Command with the cell as
 * parameter. The template builds the title at once and adds the subtitle label only when a
 * non-blank subtitle first appears. A generic subclass adds typed Content and a ContentError text.
 */
using System;
using Xamarin.Forms;
using System.Windows.Input;

namespace DrabeTro.Views
{
public class CellView : TemplatedView
{
	/// <summary>
	/// Lets markup or code hand over a binding; a non-null value binds TitleProperty, and null
	/// removes the binding. Every other *Binding setter here follows the same pattern.
	/// </summary>
	public BindingBase TitleBinding
	{
		set
		{
			if (value != null)
				SetBinding(TitleProperty, value);
			else
				RemoveBinding(TitleProperty);
		}
	}

	public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(CellView), default(string));

	public string Title
	{
		get { return (string)GetValue(TitleProperty); }
		set { SetValue(TitleProperty, value); }
	}

	public BindingBase TitleColorBinding
	{
		set
		{
			if (value != null)
				SetBinding(TitleColorProperty, value);
			else
				RemoveBinding(TitleColorProperty);
		}
	}

	public static readonly BindableProperty TitleColorProperty = BindableProperty.Create(nameof(TitleColor), typeof(Color), typeof(CellView), default(Color));

	public Color TitleColor
	{
		get { return (Color)GetValue(TitleColorProperty); }
		set { SetValue(TitleColorProperty, value); }
	}

	public BindingBase TitleFontAttributesBinding
	{
		set
		{
			if (value != null)
				SetBinding(TitleFontAttributesProperty, value);
			else
				RemoveBinding(TitleFontAttributesProperty);
		}
	}

	public static readonly BindableProperty TitleFontAttributesProperty = BindableProperty.Create(nameof(TitleFontAttributes), typeof(FontAttributes), typeof(CellView), FontAttributes.None);

	public FontAttributes TitleFontAttributes
	{
		get { return (FontAttributes)GetValue(TitleFontAttributesProperty); }
		set { SetValue(TitleFontAttributesProperty, value); }
	}

	public BindingBase TitleFontFamilyBinding
	{
		set
		{
			if (value != null)
				SetBinding(TitleFontFamilyProperty, value);
			else
				RemoveBinding(TitleFontFamilyProperty);
		}
	}

	public static readonly BindableProperty TitleFontFamilyProperty = BindableProperty.Create(nameof(TitleFontFamily), typeof(string), typeof(CellView), default(string));

	public string TitleFontFamily
	{
		get { return (string)GetValue(TitleFontFamilyProperty); }
		set { SetValue(TitleFontFamilyProperty, value); }
	}

	public BindingBase TitleFontSizeBinding
	{
		set
		{
			if (value != null)
				SetBinding(TitleFontSizeProperty, value);
			else
				RemoveBinding(TitleFontSizeProperty);
		}
	}

	/// <summary>
	/// The default of -1 is the label's own default, so an unset row draws the platform's default
	/// size.
	/// </summary>
	public static readonly BindableProperty TitleFontSizeProperty = BindableProperty.Create(nameof(TitleFontSize), typeof(double), typeof(CellView), -1.0);

	public double TitleFontSize
	{
		get { return (double)GetValue(TitleFontSizeProperty); }
		set { SetValue(TitleFontSizeProperty, value); }
	}

	public BindingBase SubtitleBinding
	{
		set
		{
			if (value != null)
				SetBinding(SubtitleProperty, value);
			else
				RemoveBinding(SubtitleProperty);
		}
	}

	public static readonly BindableProperty SubtitleProperty = BindableProperty.Create(nameof(Subtitle), typeof(string), typeof(CellView), default(string));

	public string Subtitle
	{
		get { return (string)GetValue(SubtitleProperty); }
		set { SetValue(SubtitleProperty, value); }
	}

	public BindingBase SubtitleColorBinding
	{
		set
		{
			if (value != null)
				SetBinding(SubtitleColorProperty, value);
			else
				RemoveBinding(SubtitleColorProperty);
		}
	}

	public static readonly BindableProperty SubtitleColorProperty = BindableProperty.Create(nameof(SubtitleColor), typeof(Color), typeof(CellView), default(Color));

	public Color SubtitleColor
	{
		get { return (Color)GetValue(SubtitleColorProperty); }
		set { SetValue(SubtitleColorProperty, value); }
	}

	public BindingBase SubtitleFontAttributesBinding
	{
		set
		{
			if (value != null)
				SetBinding(SubtitleFontAttributesProperty, value);
			else
				RemoveBinding(SubtitleFontAttributesProperty);
		}
	}

	public static readonly BindableProperty SubtitleFontAttributesProperty = BindableProperty.Create(nameof(SubtitleFontAttributes), typeof(FontAttributes), typeof(CellView), FontAttributes.None);

	public FontAttributes SubtitleFontAttributes
	{
		get { return (FontAttributes)GetValue(SubtitleFontAttributesProperty); }
		set { SetValue(SubtitleFontAttributesProperty, value); }
	}

	public BindingBase SubtitleFontFamilyBinding
	{
		set
		{
			if (value != null)
				SetBinding(SubtitleFontFamilyProperty, value);
			else
				RemoveBinding(SubtitleFontFamilyProperty);
		}
	}

	public static readonly BindableProperty SubtitleFontFamilyProperty = BindableProperty.Create(nameof(SubtitleFontFamily), typeof(string), typeof(CellView), default(string));

	public string SubtitleFontFamily
	{
		get { return (string)GetValue(SubtitleFontFamilyProperty); }
		set { SetValue(SubtitleFontFamilyProperty, value); }
	}

	public BindingBase SubtitleFontSizeBinding
	{
		set
		{
			if (value != null)
				SetBinding(SubtitleFontSizeProperty, value);
			else
				RemoveBinding(SubtitleFontSizeProperty);
		}
	}

	/// <summary>
	/// Uses the same -1 default as TitleFontSizeProperty, so an unset subtitle also keeps the
	/// label's default size.
	/// </summary>
	public static readonly BindableProperty SubtitleFontSizeProperty = BindableProperty.Create(nameof(SubtitleFontSize), typeof(double), typeof(CellView), -1.0);

	public double SubtitleFontSize
	{
		get { return (double)GetValue(SubtitleFontSizeProperty); }
		set { SetValue(SubtitleFontSizeProperty, value); }
	}
	
	/// <summary>
	/// Static callback required by BindableProperty.Create; it casts the sender back to the cell
	/// and forwards the typed old and new commands.
	/// </summary>
	static void OnCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
	{
		CellView self = (CellView)bindable;

		self.OnCommandPropertyChanged((ICommand)oldValue, (ICommand)newValue);
	}

	/// <summary>
	/// Detaches from the old command before attaching to the new one, so a replaced command can no
	/// longer change this cell's state. CanExecute is queried at once, so the state is right before
	/// the first event. A null command sets false, which dims the title to 0.3 opacity.
	/// </summary>
	void OnCommandPropertyChanged(ICommand oldValue, ICommand newValue)
	{
		if (oldValue != null)
			oldValue.CanExecuteChanged -= OnCommandCanExecuteChanged;

		if (newValue != null)
		{
			CanExecuteCommand = newValue.CanExecute(this);
			newValue.CanExecuteChanged += OnCommandCanExecuteChanged;
		}
		else
			CanExecuteCommand = false;
	}

	public BindingBase CommandBinding
	{
		set
		{
			if (value != null)
				SetBinding(CommandProperty, value);
			else
				RemoveBinding(CommandProperty);
		}
	}

	/// <summary>
	/// The propertyChanged hook runs for both direct assignment and binding updates, so
	/// CanExecuteCommand stays in step either way.
	/// </summary>
	public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CellView), null, propertyChanged: OnCommandPropertyChanged);

	public System.Windows.Input.ICommand Command
	{
		get { return (ICommand)GetValue(CommandProperty); }
		set { SetValue(CommandProperty, value); }
	}

	/// <summary>
	/// Re-queries the command that raised the event, passing this cell, which is the same parameter
	/// the tap recognizer sends.
	/// </summary>
	void OnCommandCanExecuteChanged(object sender, EventArgs e)
	{
		CanExecuteCommand = ((ICommand)sender).CanExecute(this);
	}

	/// <summary>
	/// The key stays private, so only this class can write the value; others read or bind it
	/// through CanExecuteCommandProperty.
	/// </summary>
	static readonly BindablePropertyKey m_canExecuteCommandPropertyKey = BindableProperty.CreateReadOnly("CanExecuteCommand", typeof(bool), typeof(CellView), false);
	public static readonly BindableProperty CanExecuteCommandProperty = m_canExecuteCommandPropertyKey.BindableProperty;

	public bool CanExecuteCommand
	{
		get { return (bool)GetValue(CanExecuteCommandProperty); }
		private set { SetValue(m_canExecuteCommandPropertyKey, value); }
	}

	public CellView()
	{
		// The cell itself is the command parameter, matching the argument given to CanExecute.
		var tapGestureRecognizer = new TapGestureRecognizer() { CommandParameter = this };
		// Binding the recognizer's Command to this cell's Command means a new command also becomes
		// the one a tap runs.
		tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command", BindingMode.OneWay, source: this));
		GestureRecognizers.Add(tapGestureRecognizer);

		// Because this virtual call runs in the base constructor, an override executes before any
		// derived constructor body and cannot rely on fields set there.
		ControlTemplate = GetDefaultTemplate();
		PropertyChanged += (sender, args) => { sender.ToString(); };
	}

	/// <summary>
	/// Root layout for the default control template; each TemplateBinding reads from the CellView
	/// that the template is applied to.
	/// </summary>
	class Template : Grid
	{
		public Template()
		{
			VerticalOptions = LayoutOptions.Fill;
			HorizontalOptions = LayoutOptions.Fill;
			// Passes the cell's Margin through to the grid.
			SetBinding(MarginProperty, new TemplateBinding(nameof(Margin)));

			var label = new Label
			{
				LineBreakMode = LineBreakMode.WordWrap,
			};
			label.SetBinding(Label.TextProperty, new TemplateBinding(nameof(Title)));
			label.SetBinding(Label.TextColorProperty, new TemplateBinding(nameof(TitleColor)));
			label.SetBinding(Label.FontAttributesProperty, new TemplateBinding(nameof(TitleFontAttributes)));
			label.SetBinding(Label.FontFamilyProperty, new TemplateBinding(nameof(TitleFontFamily)));
			label.SetBinding(Label.FontSizeProperty, new TemplateBinding(nameof(TitleFontSize)));
			// The converter maps true to 1.0 and false to 0.3, so a cell whose command cannot
			// execute, or that has none, shows a faded title.
			label.SetBinding(VisualElement.OpacityProperty, new TemplateBinding(nameof(CanExecuteCommand)) { Mode = BindingMode.OneWay, Converter = new ValueConverter(value => (bool)value ? 1.0 : 0.3) });

			// The subtitle label is appended to this StackLayout later, so it must stay the grid's
			// first child.
			Children.Add(new StackLayout
			{
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 10),
				Spacing = 0,
				Children = { label }
			});

			// Watches Subtitle through the template's Parent and calls CreateSubtitleLabel on
			// changes, so rows without a subtitle never build a second label.
			m_subtitleObserver = new BindableValue<string>(new Binding
			{
				Path = "Parent." + nameof(CellView.Subtitle),
				Mode = BindingMode.OneWay,
				Source = this,
			}, CreateSubtitleLabel);
		}

		BindableValue<string> m_subtitleObserver;

		void CreateSubtitleLabel(BindableValue<string> instance, string oldValue, string newValue)
		{
			// A blank value is ignored and the observer stays attached, so a later non-blank
			// subtitle still creates the label.
			if (string.IsNullOrWhiteSpace(newValue))
				return;
			
			// Detaching here means the label is built once; later blank subtitles hide it through
			// the IsVisible binding instead of removing it.
			m_subtitleObserver.ValueChanged -= CreateSubtitleLabel;
			m_subtitleObserver = null;

			var label = new Label
			{
				Margin = new Thickness(0, Device.OnPlatform(2, -1, -1), 0, 0),
			};
			label.SetBinding(Label.TextProperty, new TemplateBinding(nameof(Subtitle)));
			label.SetBinding(Label.TextColorProperty, new TemplateBinding(nameof(SubtitleColor)));
			label.SetBinding(Label.FontAttributesProperty, new TemplateBinding(nameof(SubtitleFontAttributes)));
			label.SetBinding(Label.FontFamilyProperty, new TemplateBinding(nameof(SubtitleFontFamily)));
			label.SetBinding(Label.FontSizeProperty, new TemplateBinding(nameof(SubtitleFontSize)));
			// Keeps the label hidden while the subtitle is null, empty or whitespace, as decided
			// by the converter.
			label.SetBinding(IsVisibleProperty, new TemplateBinding(nameof(Subtitle)) { Mode = BindingMode.OneWay, Converter = NotNullOrWhitespaceToBoolConverter.Instance });

			// Depends on the StackLayout added in the constructor being Children[0].
			var stackLayout = (StackLayout)Children[0];
			stackLayout.Children.Add(label);
		}
	}

	/// <summary>
	/// The minimum requests are read before the base measurement, and the result is raised to at
	/// least them. For example, a measured height of 30 with
	/// MinimumHeightRequest 44 gives 44 for both the request and the minimum. The default minimum
	/// of -1 never lowers a result.
	/// </summary>
	protected override SizeRequest OnMeasure(Double widthConstraint, Double heightConstraint)
	{
		var minimumHeightRequest = MinimumHeightRequest;
		var minimumWidthRequest = MinimumWidthRequest;
		var ret = base.OnMeasure(widthConstraint, heightConstraint);
		return new SizeRequest(new Size(Math.Max(minimumWidthRequest, ret.Request.Width), Math.Max(minimumHeightRequest, ret.Request.Height)), new Size(Math.Max(minimumWidthRequest, ret.Minimum.Width), Math.Max(minimumHeightRequest, ret.Minimum.Height)));
	}

	/// <summary>
	/// Subclasses override this to supply a different layout; the base returns a template built
	/// from the Template grid.
	/// </summary>
	protected virtual ControlTemplate GetDefaultTemplate()
	{
		return new ControlTemplate(typeof(Template));
	}
}

/// <summary>
/// Adds a value of type V and an error message to the row, with the same bind-or-remove setters as
/// the base properties.
/// </summary>
public class CellView<V> : CellView
{
	/// <summary>
	/// Declared with new and typed as V, defaulting to default(V), so values of V pass through
	/// without boxing casts at the call site.
	/// </summary>
	public new static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(V), typeof(CellView<V>), default(V));

	public new BindingBase ContentBinding
	{
		set
		{
			if (value != null)
				SetBinding(ContentProperty, value);
			else
				RemoveBinding(ContentProperty);
		}
	}

	public new V Content
	{
		get { return (V)GetValue(ContentProperty); }
		set { SetValue(ContentProperty, value); }
	}

	/// <summary>
	/// Holds a message for the Content value; it starts as null.
	/// </summary>
	static readonly BindableProperty ContentErrorProperty = BindableProperty.Create(nameof(ContentError), typeof(string), typeof(CellView<V>), default(string));

	public BindingBase ContentErrorBinding
	{
		set
		{
			if (value != null)
				SetBinding(ContentErrorProperty, value);
			else
				RemoveBinding(ContentErrorProperty);
		}
	}

	public string ContentError
	{
		get { return (string)GetValue(ContentErrorProperty); }
		set { SetValue(ContentErrorProperty, value); }
	}
	}
}
