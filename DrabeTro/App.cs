/*
 * Sets up the app by loading every default style into the resource dictionary, then picks the
 * first page from a stored licence flag. Until the flag reads "true", a styled navigation page
 * shows the licence screen; its command stores the flag and calls ShowStartPage again, so the main
 * page replaces it. On sleep the pin page is reset, and parameters are saved only when marked as
 * touched.
 */
using Xamarin.Forms;
using DrabeTro.Resx;

namespace DrabeTro
{
	public class App : Application
	{
		public readonly static ZENVETOConf ZENVETOConfiguration = new ZENVETOConf();
		public readonly static ParametersManager ParamsManager = new ParametersManager();

		public static App Current => Application.Current as App;

		public App()
		{
			Resources = new Xamarin.Forms.ResourceDictionary();
			foreach (var style in StyleManager.DefaultStyles.Values) {
				Resources.Add(style);
			}

			ShowStartPage();
		}

		public static Color TeldatiaBlue => Color.FromRgb(19, 50, 70);

		public void ShowStartPage()
		{
			// The flag is stored as a string, so a missing key or any value other than "true"
			// keeps the licence screen.
			bool licenceAccepted = Application.Current.Properties.ContainsKey("licenceAccepted")
				&& Application.Current.Properties["licenceAccepted"].ToString() == "true";
						
			if (licenceAccepted) {
				MainPage = new MainPage();
			}
			else {
				var licencePage = new NavigationPage(new LicenceAcceptPage(new Command(() => {
					Application.Current.Properties["licenceAccepted"] = "true";
					ShowStartPage();
				})));
				licencePage.Style = StyleManager.DefaultStyles[typeof(CustomNavigationPage)];
				MainPage = licencePage;
			}
		}

		public System.Threading.Tasks.Task<bool> ShowImportDialog()
		{
			return MainPage.DisplayAlert(null, AppResources.ImportInfo, AppResources.AlertButtonOK, AppResources.AlertButtonCancel);
		}

		public void ShowImportResult(bool success)
		{
			MainPage.DisplayAlert(null, success
				? AppResources.ImportSuccess
				: AppResources.ImportFailed,
			                    AppResources.AlertButtonOK);
		}

		protected override void OnStart()
		{
			// Handle when your app starts
		}

		protected override void OnSleep()
		{
			// reset pin !!!!!!!!!!!!!!!!!!!!!!!!!!!!!
			TransportInfoPinPage.reset();
			if (ParamsManager.touched) {
				ParamsManager.Save();
			}
		}

		protected override void OnResume()
		{
			// Handle when your app resumes
		}


		public static bool isPushing = false;
	}
}
