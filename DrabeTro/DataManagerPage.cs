/*
 * Builds the data-transfer page as ItemsView sections bound to this page: a link to the
 * configuration transport pages, a file-name entry, a share action and a delete-all action.
 * Editing ShareFileName revalidates it into ShareFileNameError, and each error change refreshes
 * the share command, which is enabled only while the error is blank. Sharing exports
 * App.ParamsManager to a file through ShareProvider and answers each ShareResult with an alert.
 * After the user confirms a name collision, it retries with overwrite.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DrabeTro.CustomViews;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;
using ItemsView = DrabeTro.CustomViews.ItemsView;

namespace DrabeTro
{
	public class DataManagerPage : ContentPage
    {
        public ICommand ConfigTransportCommand { get; private set; }
        
        public ICommand ShareConfigCommand => m_shareConfigCommand;
		readonly Command m_shareConfigCommand;

		/// <summary>
		/// Default export file name. It passes the validation, so the error can start as null
		/// without an initial check.
		/// </summary>
		string m_shareFileName = "ZENVETOKonfig";
		public string ShareFileName
		{
			get 
			{ return m_shareFileName; }
			set
			{
				if (value != m_shareFileName)
				{
					m_shareFileName = value;
					OnPropertyChanged(nameof(ShareFileName));
					UpdateShareFileNameError();
				}
			}
		}

		string m_shareFileNameError;
		public string ShareFileNameError
		{
			get { return m_shareFileNameError; }
			private set
			{
				if (value != m_shareFileNameError)
				{
					m_shareFileNameError = value;
					OnPropertyChanged(nameof(ShareFileNameError));
					// Re-evaluates the share command's CanExecute so the share cell follows the
					// error state.
					m_shareConfigCommand.ChangeCanExecute();
				}
			}
		}

		void UpdateShareFileNameError()
		{
			if (string.IsNullOrEmpty(m_shareFileName))
			{
				ShareFileNameError = "Filename mustn't be empty.";
				return;
			}

			foreach (var c in m_shareFileName)
			{
				// Accepts only ASCII digits and letters. For example, "Konfig_1" fails at '_',
				// which lies between 'Z' and 'a'; spaces fail the c < '0' test and umlauts fail
				// the c > 'z' test.
				if (c < '0' || (c > '9' && c < 'A') || (c > 'Z' && c < 'a') || c > 'z')
				{
					ShareFileNameError = "Filename must only contain numbers (0-9) and letters (a-z, A-Z).";
					return;
				}
			}

			ShareFileNameError = null;
		}

		public DataManagerPage()
        {
			PropertyChanged += (sender, args) =>
			{
				sender.ToString();
			};

			Title = AppResources.PageTitleDataTransport;
			NavigationPage.SetBackButtonTitle (this,"");

            ConfigTransportCommand = new Command(ConfigTransport);
			// The first share attempt never overwrites; overwriting is requested only after the
			// collision prompt.
			m_shareConfigCommand = new Command(() => ShareConfigAsFile(replaceExistingFile: false), () => string.IsNullOrWhiteSpace(m_shareFileNameError));

            var layout = new RelativeLayout ();
            layout.Children.AddRelativeToParent (new StackLayout
			{
				Spacing = 0,
				Children = {

					new ItemsView {
						Header = AppResources.SectionTitleKingleProgram.ToUpper(),
						ItemsSource = new ArrowCellView[] {
							new ArrowCellView {
								Title = AppResources.TransportPageListItemConfigTransport,
								BindingContext = this,
								CommandBinding = new Binding ("ConfigTransportCommand")
							},
						}
					},
					new ItemsView
					{
						Header = AppResources.TransportPageConfigNameInfo.ToUpper (),
						ItemsSource = new EntryCellView[] {
							new EntryCellView {
								BindingContext = this,
								ContentBinding = new Binding("ShareFileName") { Mode = BindingMode.TwoWay },
								ContentErrorBinding = new Binding("ShareFileNameError") { Mode = BindingMode.OneWay },
							},
						}
					},
					new ItemsView {
						Header = AppResources.TransportPageShareConfigInfo.ToUpper (),
						ItemsSource = new object [] {
							new CellView {
								Title = AppResources.TransportPageShareConfig,
								BindingContext = this,
								CommandBinding = new Binding ("ShareConfigCommand")
							},
						}
					},
					new ItemsView {
						Header = AppResources.DeleteEverythingHeader.ToUpper (),
						ItemsSource = new object [] {
							new CellView {
								Title = AppResources.DeleteEverything,
								Command = new Command (() => DeleteAlert ())
							},
						}
					},
				},

			}, 0, 0, 1, 1);
            Content = layout;
        }

		async void DeleteAlert()
		{
			// Resets the stored parameters and all files only after the user confirms; the
			// confirmation alert is queued on the main thread.
			if (await DisplayAlert ("", AppResources.DeleteQuestion, AppResources.AlertButtonOK,AppResources.AlertButtonCancel)) 
			{
				App.ParamsManager.Reset ();
				DependencyService.Get<IFileManager>().ResetAll ();
				Device.BeginInvokeOnMainThread ( ()=>DisplayAlert ("", AppResources.DeletedEverything, AppResources.AlertButtonOK));										
			}
		}

		void ConfigTransport()
		{
			// PushAsync needs a NavigationPage around this page, which MainPage supplies with
			// CustomNavigationPage.
			Navigation.PushAsync (new TransportInfoPinPage ());
		}

        void ShareConfigAsFile(bool replaceExistingFile)
		{
			var result = new ShareProvider().ShareAsFile (ShareFileName, App.ParamsManager.Export (), replaceExistingFile);
			switch (result) 
			{
			// A successful share shows no alert.
			case ShareResult.Success:
				break;
			case ShareResult.NameColisionError:
				
				// ContinueWith may run off the UI thread, so the follow-up is marshalled back to
				// it. Confirming retries with replaceExistingFile set to true; cancelling, or an
				// alert task that did not complete, ends with the export-failed message.
				DisplayAlert(AppResources.AlertTitleWarning, AppResources.ExportFileAllreadyExistsReplace, AppResources.AlertButtonOK, AppResources.AlertButtonCancel).ContinueWith( task =>
				{
					Device.BeginInvokeOnMainThread(() =>
						{
							if (task.Status == TaskStatus.RanToCompletion && task.Result)
							{
								ShareConfigAsFile(replaceExistingFile: true);
							}
							else
							{
								DisplayAlert(null, AppResources.ExportFailed, AppResources.AlertButtonOK);
							}
						}
					);
				});
				break;
			case ShareResult.ExternalStorageError:
				DisplayAlert (null, AppResources.ExportFailedExternalMemory, AppResources.AlertButtonOK);
				break;
			case ShareResult.Error:
			case ShareResult.IOError:
				DisplayAlert (null, AppResources.ExportFailed, AppResources.AlertButtonOK);
				break;
			}

		}
    }
}
