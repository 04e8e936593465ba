/*
 * Hides the Android soft keyboard and clears input focus for shared Xamarin.Forms code, which
 * reaches it through the dependency registration below.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using DrabeTro.Droid;
// Needed for hiding the keyboard
using Xamarin.Forms;
[assembly: Dependency(typeof(KeyboardHelper))]
namespace DrabeTro.Droid
{
    public class KeyboardHelper : IKeyboardHelper
    {
        public void HideKeyboard()
        {
            var context = Xamarin.Forms.Forms.Context;
            var inputMethodManager = context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            // Nothing happens unless the Forms context is an Activity, because the focused view
            // and window come from the activity.
            if (inputMethodManager != null && context is Activity)
            {
                var activity = context as Activity;
                // The token is null when no view has focus, and the hide call is still made with
                // it.
                var token = activity.CurrentFocus?.WindowToken;
                inputMethodManager.HideSoftInputFromWindow(token, HideSoftInputFlags.None);

                // Clearing focus on the decor view stops a field from keeping focus after the
                // keyboard closes.
                activity.Window.DecorView.ClearFocus();
            }
        }
    }
}
