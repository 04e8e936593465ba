/*
 * A BoxView subclass with an empty constructor and no behavior of its own.
 */
namespace DrabeTro.CustomViews
{
  using Xamarin.Forms;

  class Seperator : BoxView
  {
        public Seperator()
        {
    }
  }
}
