/*
 * Drives MainActivity through the lifecycle calls Android makes, in an xUnit collection whose
 * tests never run in parallel, because each driver rewrites process-wide state: HOME, Console.Out,
 * Console.In and the app's statics. The constructor points HOME at a new or given folder, swaps
 * the console for a captured writer and a reader fed from the answer queue, then creates, starts
 * and resumes the activity. Dispose pauses and destroys it and puts back Console.Out. In between,
 * tests read Screen, find views by type and predicate, tap and type, and pump the main thread's
 * Looper with RunUntil, which fails the test after ten seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using DrabeTro.Droid;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;
using Xunit;

namespace DrabeTro.Tests
{
    /// <summary>
    /// DisableParallelization keeps this collection's tests from running beside any other test,
    /// since each driver changes HOME and the console for the whole process.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class AppCollection
    {
        public const string Name = "app";
    }

    /// <summary>
    /// Starts MainActivity as Android does, on a fresh HOME, answers its dialogs from a script,
    /// and taps and types as a person would. The app's static parameter manager lives as long as
    /// the test process, so a start reloads it as a new process would.
    /// </summary>
    public sealed class AppDriver : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Set once the first activity's OnCreate returns; every later driver in the process sees
        /// it and resets App's statics before creating its activity.
        /// </summary>
        static bool s_appLoaded;

        readonly Instrumentation m_system = new Instrumentation();
        readonly Queue<string> m_answers = new Queue<string>();
        readonly StringWriter m_output = new StringWriter();
        readonly TextWriter m_console = Console.Out;

        public AppDriver(Intent intent = null, string home = null, bool acceptLicence = true)
        {
            // CreateTempSubdirectory adds a random suffix to the prefix, so a driver with no home
            // given starts on an empty folder; passing an earlier driver's Home restarts on that
            // run's saved files.
            Home = home ?? Directory.CreateTempSubdirectory("zenveto").FullName;
            System.Environment.SetEnvironmentVariable("HOME", Home);
            Directory.CreateDirectory(Documents);
            Console.SetOut(m_output);
            Console.SetIn(new ScriptReader(m_answers));
            // App's statics still hold the last run's values, so they are brought back to what a
            // new process finds: the saved settings, marked touched, when the settings file exists
            // under Documents, and defaults otherwise. Clearing isPushing keeps Tap from waiting
            // on a push left over from the last run.
            if (s_appLoaded)
            {
                App.isPushing = false;
                if (File.Exists(Path.Combine(Documents, ParametersManager.SettingsFileName)))
                {
                    App.ParamsManager.LoadValue();
                    App.ParamsManager.touched = true;
                }
                else
                {
                    App.ParamsManager.Reset();
                }
                App.ParamsManager.isFirstConf = false;
            }
            // Defaults to the launcher's ACTION_MAIN; pass an ACTION_VIEW intent to start as
            // opening a file would.
            Activity = new MainActivity { Intent = intent ?? new Intent(Intent.ActionMain) };
            m_system.CallActivityOnCreate(Activity, null);
            // Set only after OnCreate returns, so a create that throws leaves the next driver
            // treating its start as the first.
            s_appLoaded = true;
            m_system.CallActivityOnStart(Activity);
            m_system.CallActivityOnResume(Activity);
            // Only when the licence page is the innermost page after resume is it accepted; pass
            // false to test that page itself.
            if (acceptLicence && Screen is LicenceAcceptPage)
                Tap(Find<Button>(b => b.Text == AppResources.AcceptButton));
        }

        public string Home { get; }
        public string Documents => Path.Combine(Home, "Documents");
        public MainActivity Activity { get; }
        public string Output => m_output.ToString();
        public ParametersContainer Settings => App.ParamsManager.ParamsCollection;

        /// <summary>The innermost page on screen.</summary>
        public Page Screen
        {
            // Follows a flyout's Detail, never its Flyout, and each container's CurrentPage. For
            // example, a flyout whose Detail is a navigation page showing a settings page yields
            // that settings page. A null MainPage gives null.
            get
            {
                Page page = Xamarin.Forms.Application.Current.MainPage;
                while (true)
                {
                    if (page is FlyoutPage flyout)
                        page = flyout.Detail;
                    else if (page is IPageContainer<Page> container)
                        page = container.CurrentPage;
                    else
                        return page;
                }
            }
        }

        /// <summary>Answers the next dialogs, in order: a button's number or text.</summary>
        public void Answer(params string[] answers)
        {
            foreach (var answer in answers)
                m_answers.Enqueue(answer);
        }

        /// <summary>Runs the main thread until the condition holds.</summary>
        public void RunUntil(Func<bool> condition) => Assert.True(Looper.Loop(condition, Timeout), "timed out; the app printed:\n" + Output);

        /// <summary>
        /// Output holds all that was printed since this driver started, so text printed before the
        /// call already satisfies it.
        /// </summary>
        public void RunUntilOutput(string text) => RunUntil(() => Output.Contains(text));

        /// <summary>
        /// Searches under the innermost page unless a root is given; First throws
        /// InvalidOperationException when nothing matches, which fails the test.
        /// </summary>
        public T Find<T>(Func<T, bool> match = null, Element root = null) where T : Element
            => (root ?? Screen).Descendants().OfType<T>().First(match ?? (_ => true));

        public T FindCell<T>(string title) where T : CellView => Find<T>(cell => cell.Title == title);

        /// <summary>Taps a view, once the page pushed by the last tap has come.</summary>
        public void Tap(View view)
        {
            RunUntil(() => !App.isPushing);
            if (view is Button button)
            {
                // A disabled button fails the test rather than being clicked, since a person could
                // not tap it.
                Assert.True(button.IsEnabled, "button disabled: " + button.Text);
                ((IButtonController)button).SendClicked();
                return;
            }
            // Any other view must carry a TapGestureRecognizer; the first one fires, and First
            // throws when there is none.
            view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
        }

        public void Tap(ToolbarItem item)
        {
            // Waits for the same reason as for views: a toolbar tap right after a push must land
            // on the new page.
            RunUntil(() => !App.isPushing);
            ((IMenuItemController)item).Activate();
        }

        /// <summary>Opens the menu and picks an item.</summary>
        public void Menu(string title)
        {
            var mainPage = (MainPage)Xamarin.Forms.Application.Current.MainPage;
            // Opening the menu first puts the flyout on screen, as the menu button would; the cell
            // is then sought under Master, not under Screen, which follows only Detail.
            mainPage.IsPresented = true;
            Tap(Find<MasterPageItemCell>(cell => cell.Title == title, mainPage.Master));
        }

        public void TapCell(string title) => Tap(FindCell<CellView>(title));

        /// <summary>
        /// Sets Text on the first Entry under field, which raises TextChanged as typing would.
        /// </summary>
        public void Type(View field, string text) => Find<Entry>(root: field).Text = text;

        /// <summary>
        /// Goes through the activity, so the main page's back handling runs first and the activity
        /// finishes only when nothing handled it.
        /// </summary>
        public void Back() => Activity.OnBackPressed();

        /// <summary>An intent that reaches the running activity.</summary>
        public void NewIntent(Intent intent) => m_system.CallActivityOnNewIntent(Activity, intent);

        public void Dispose()
        {
            // Pausing sends Sleep to the app, as leaving it would; Console.Out then goes back to
            // the console that was current when the driver was made.
            m_system.CallActivityOnPause(Activity);
            m_system.CallActivityOnDestroy(Activity);
            Console.SetOut(m_console);
        }

        class ScriptReader : TextReader
        {
            readonly Queue<string> m_lines;

            public ScriptReader(Queue<string> lines) { m_lines = lines; }

            /// <summary>
            /// Null marks end of input, which the activity's alert handler takes as false and its
            /// action sheet handler as Cancel.
            /// </summary>
            public override string ReadLine() => m_lines.Count > 0 ? m_lines.Dequeue() : null;
        }
    }
}
