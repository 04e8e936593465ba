/*
 * Removes every page below the top one, so the visible page is left as the only page in the stack.
 */
using System.Linq;
using Xamarin.Forms;

namespace DrabeTro
{
    internal static class NavigationExtensions
    {
        public static void ClearNavigationStack(this INavigation navigation)
        {
            var navigationStack = navigation.NavigationStack;
            if (navigationStack.Count > 1)
            {
                // ToArray takes a copy first because RemovePage changes NavigationStack. With [A,
                // B, C], A and B are removed and C stays.
                var pagesToRemove = navigationStack.Take(navigationStack.Count - 1).ToArray();
                foreach (var page in pagesToRemove)
                {
                    navigation.RemovePage(page);
                }
            }
        }
    }
}
