// Stand-in for Xamarin.Forms.Platform.Android.FormsApplicationActivity: the renderers' part of
// showing an app, minus the drawing. The pages on screen are enabled for alerts and get
// Appearing/Disappearing as they come and go; alerts and action sheets are printed and answered
// from standard input (end of input answers Cancel); the back button and the lifecycle go to the
// application.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : Activity
    {
        static readonly string[] ScreenProperties =
            { nameof(Application.MainPage), nameof(NavigationPage.CurrentPage), nameof(FlyoutPage.Detail), nameof(FlyoutPage.Flyout), nameof(FlyoutPage.IsPresented) };

        Application m_application;
        readonly HashSet<Page> m_watched = new HashSet<Page>();
        List<Page> m_onScreen = new List<Page>();
        bool m_refreshing, m_refreshAgain, m_started, m_paused;

        protected void LoadApplication(Application application)
        {
            m_application = application;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => Looper.Post(() => Answer(alert)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, sheet) => Looper.Post(() => Answer(sheet)));
            application.PropertyChanged += OnScreenPropertyChanged;
            RefreshScreen();
        }

        void OnScreenPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ScreenProperties.Contains(e.PropertyName))
                RefreshScreen();
        }

        static IEnumerable<Page> PagesOnScreen(Page page)
        {
            if (page == null)
                yield break;
            yield return page;
            var inner = Enumerable.Empty<Page>();
            if (page is FlyoutPage flyoutPage)
                inner = (flyoutPage.IsPresented ? PagesOnScreen(flyoutPage.Flyout) : inner).Concat(PagesOnScreen(flyoutPage.Detail));
            else if (page is IPageContainer<Page> container)
                inner = PagesOnScreen(container.CurrentPage);
            foreach (var innerPage in inner)
                yield return innerPage;
        }

        void RefreshScreen()
        {
            if (m_refreshing)
            {
                m_refreshAgain = true;
                return;
            }
            m_refreshing = true;
            try
            {
                do
                {
                    m_refreshAgain = false;
                    var before = m_onScreen;
                    m_onScreen = PagesOnScreen(m_application.MainPage).ToList();
                    foreach (var page in Enumerable.Reverse(before).Except(m_onScreen))
                        page.SendDisappearing();
                    foreach (var page in m_onScreen.Except(before))
                    {
                        if (m_watched.Add(page))
                            page.PropertyChanged += OnScreenPropertyChanged;
                        page.IsPlatformEnabled = true;
                        if (!(page is IPageContainer<Page>) && !(page is FlyoutPage))
                            Console.WriteLine($"[page] {page.GetType().Name} \"{page.Title}\"");
                        // Each page gets a new empty native view rather than a rendered one.
                        Forms.SendViewInitialized(page, new global::Android.Views.View());
                        page.SendAppearing();
                    }
                } while (m_refreshAgain);
            }
            finally
            {
                m_refreshing = false;
            }
        }

        static void Answer(AlertArguments alert)
        {
            Console.WriteLine($"[alert] {alert.Title}{(string.IsNullOrEmpty(alert.Title) ? "" : ": ")}{alert.Message}");
            // An alert with no accept button gets false at once, without reading input, where
            // Android shows it until the user dismisses it.
            if (alert.Accept == null)
            {
                Console.WriteLine($"  ({alert.Cancel})");
                alert.SetResult(false);
                return;
            }
            Console.WriteLine($"  1) {alert.Accept}  2) {alert.Cancel}");
            var answer = Console.In.ReadLine()?.Trim();
            alert.SetResult(answer == "1" || answer == alert.Accept);
        }

        static void Answer(ActionSheetArguments sheet)
        {
            var buttons = new[] { sheet.Destruction }.Concat(sheet.Buttons ?? Enumerable.Empty<string>()).Where(b => b != null).ToList();
            Console.WriteLine($"[action sheet] {sheet.Title}");
            for (int i = 0; i < buttons.Count; i++)
                Console.WriteLine($"  {i + 1}) {buttons[i]}");
            Console.WriteLine($"  0) {sheet.Cancel}");
            var answer = Console.In.ReadLine()?.Trim();
            // The answer is a typed line rather than a tap: a listed number or button text picks
            // that button; anything else, 0 and end of input included, picks Cancel, e.g. "0"
            // gives index -1.
            int index = int.TryParse(answer, out var number) ? number - 1 : buttons.IndexOf(answer);
            sheet.SetResult(index >= 0 && index < buttons.Count ? buttons[index] : sheet.Cancel);
        }

        public override void OnBackPressed()
        {
            if (m_application?.MainPage?.SendBackButtonPressed() != true)
                base.OnBackPressed();
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!m_started)
                m_application?.SendStart();
            m_started = true;
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (m_paused)
                m_application?.SendResume();
            m_paused = false;
        }

        protected override void OnDestroy()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            base.OnDestroy();
        }

        protected override void OnPause()
        {
            m_paused = true;
            m_application?.SendSleep();
            base.OnPause();
        }
    }
}
