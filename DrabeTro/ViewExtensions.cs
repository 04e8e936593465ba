/*
 * Wraps any view in a new ViewCell so it can be placed where a Cell is required.
 */
using Xamarin.Forms;

namespace DrabeTro
{
    internal static class ViewExtensions
    {
        public static Cell ToCell(this View view)
        {
            return new ViewCell
            {
                View = view
            };
        }
    }
}
