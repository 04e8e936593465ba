/*
 * Shows a cell whose content is an image source as a horizontal row: the image followed by a grey
 * title label. The template reads the cell's Content and Title through one-way TemplateBindings,
 * so the row follows those properties.
 */
using Xamarin.Forms;
using DrabeTro.Views;

namespace DrabeTro
{
	public class MasterPageItemCell : CellView<ImageSource>
	{
		protected override ControlTemplate GetDefaultTemplate ()
		{
            // The ControlTemplate creates a new Template instance for each control it is applied
            // to.
            return new ControlTemplate(typeof(Template));
			
		}
		class Template : StackLayout
		{
			public Template ()
			{
				Orientation = StackOrientation.Horizontal;
				VerticalOptions = LayoutOptions.Fill;
                HorizontalOptions = LayoutOptions.Fill;
                Margin = new Thickness(5, 0);
                var imageView = new Image {
					Aspect = Aspect.AspectFit,
                    
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Center,
				};
				// The binding is one-way, so the image never writes back to the cell's Content.
				imageView.SetBinding (Image.SourceProperty, new TemplateBinding ("Content", BindingMode.OneWay));
                Children.Add(imageView);

				var label = new Label {
                    Margin = new Thickness(5,0,0,0),
                    Style = StyleManager.GreyLabelStyle,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.Center,
				};
				label.SetBinding (Label.TextProperty, new TemplateBinding ("Title", BindingMode.OneWay));
                Children.Add(label);
			}
		}
	}
}
