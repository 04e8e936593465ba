/*
 * Builds the start screen. Its command opens the first PIN entry page, bound to a view model from
 * GeneralParametersController, so PIN edits follow that controller's rules and write into the
 * general parameters. The continue button on that page is enabled only while the PIN state is
 * acceptable.
 */
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;
using DrabeTro.ViewModels;

namespace DrabeTro.Controllers
{
	class StartController
	{
        readonly NavigationPage m_page;
        public Page Page => m_page;

        /// <summary>
        /// Instance flag that blocks a second push until the current push finishes.
        /// </summary>
        bool isPushing;

        public StartController()
        {
            m_page = new CustomNavigationPage(new StartPage(new Command(() =>
            {
                // to prevent multiple open of this page
                if (isPushing == false) isPushing = true;
                else return;

                // Constructing the controller also builds its own navigation page and view model;
                // only the view model created here is used.
                var viewModel = new GeneralParametersController().CreateGeneralParametersViewModel(App.ParamsManager.GeneralParams);
                var content = new FirstPINPage()
                {
                    BindingContext = viewModel
                };
                // Enabled only when the PIN has more than three characters, neither PIN field
                // shows an error, and the PIN is not "0000". This is evaluated again after every
                // view model change.
                content.continueButton.IsEnabled = viewModel.Pin.Length > 3 && viewModel.PinError == null && viewModel.PinRepeatError == null && viewModel.Pin != "0000";
                viewModel.PropertyChanged += (sender, args) =>
                {
                    content.continueButton.IsEnabled = viewModel.Pin.Length > 3 && viewModel.PinError == null && viewModel.PinRepeatError == null && viewModel.Pin != "0000";
                };
                m_page.Navigation.PushAsync(content)
                    .ContinueWith(task => isPushing = false);
                // Set on each tap, before the push has finished.
                App.ParamsManager.isFirstConf = true;
            })));
        }
    }
}
