/*
 * Collects a 4- to 6-digit PIN and a transmission speed, then starts a configuration transport.
 * The PIN, its view model and the speed model are static, so they are shared across page instances
 * and reachable from the static reset. Each edit of the PIN is validated, and only a valid PIN is
 * copied to InputPin, which StartTransport checks again before passing it to App.ParamsManager. In
 * a first configuration the PIN entry is hidden and "0000" is used; otherwise leaving the page
 * clears the PIN.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using DrabeTro.Resx;

namespace DrabeTro
{
	public class TransportInfoPinPage : ContentPage
	{
		/// <summary>
		/// Set only to a valid PIN by the view model handler, to "0000" in a first configuration,
		/// or to "" by reset.
		/// </summary>
		private static string InputPin;

		private static TransportInfoPinViewModels pinViewModel;
		/// <summary>
		/// Built once for the class, reading the saved speed at that time.
		/// </summary>
		private static TransportInfoBaudViewModels baudModel = new TransportInfoBaudViewModels();
		public TransportInfoPinPage()
		{
			Title = AppResources.PageTitleTransportInfo;

			const double Indentation = 30;


			// The model starts from the current InputPin and its validation result, so an empty
			// PIN shows the error text at once.
			pinViewModel = CreateTransportInfoPinViewModels(InputPin);
			BindingContext = pinViewModel;


			var entrycell = new DrabeTro.Views.EntryCellView{ 
				ContentBinding = new Binding("Pin", BindingMode.TwoWay),
				ContentErrorBinding = new Binding ("PinError", BindingMode.OneWay),
				Keyboard = Keyboard.Numeric,
				IsPassword = true
			};

			var pinModel = new CustomViews.ItemsView {
				Margin = new Thickness(Indentation, 10),
				ItemsSource = new [] { entrycell }
			};
		
			// Eingabe der 4- bis 6stelligen Geheimzahl
			Label hintlabel = new Label
			{
				Text = AppResources.TransportInfoPageLabelInfo,
				Style = StyleManager.GreyLabelStyle,
				Margin = new Thickness(Indentation, 0)
			};

			// First configuration: the PIN is fixed to "0000" and the entry and hint are hidden.
			if (App.ParamsManager.isFirstConf)
			{

				InputPin = "0000";
				pinModel.IsVisible = false;
				hintlabel.IsVisible = false;

			}


			Disappearing += (sender, e) =>
			{

				// Clears the PIN and its entry on leaving, so a later transport needs it entered
				// again; a first configuration keeps "0000".
				reset();
			};


			// The binding set next pushes the stored Baud into Value, replacing the initial 6;
			// Minimum stays at the slider's default.
			var slider = new Slider
			{
				IsEnabled = true,
				IsVisible = true,
				Margin = new Thickness(Indentation, 5),
				Maximum = 6,
				Value = 6,
				BindingContext = baudModel
			};
			slider.SetBinding (Slider.ValueProperty, "Baud", BindingMode.TwoWay);

			Content = new ScrollView { Content = new StackLayout { Children = {
					new Image 
					{					
						Margin = new Thickness(Indentation,20,Indentation,5),
						Source = ImageSource.FromFile("ZENVETO_Dialog_400.png"),
						Aspect = Aspect.AspectFit
					},



				hintlabel,

				new Button {
							Margin = new Thickness(Indentation ,10),
							Command = new Command(() => Device.OpenUri(new Uri( AppResources.VideoLink))),
							Text = AppResources.VideoButton,
							TextColor = Color.White,
							BackgroundColor = StyleManager.ThemeColorBlue,
							HorizontalOptions = LayoutOptions.FillAndExpand,
							MinimumHeightRequest = 60
						},
					pinModel,


					

					// slider
					new Label {
						Text = AppResources.TransmissionSpeed,
						Style = StyleManager.GreyLabelStyle,
						Margin = new Thickness(Indentation,0)
					},

					slider,



						new Button {
							Margin = new Thickness(Indentation  ,10),
							Command = new Command(StartTransport),
							Image = "uebertragen",
							Text = AppResources.ButtonTitleNowTransport,
							TextColor = Color.White,
							BackgroundColor = StyleManager.ThemeColorBlue,
							HorizontalOptions = LayoutOptions.FillAndExpand,
							MinimumHeightRequest = 60
						},


				}}, };
		}

		// diese Methode beim Aufruf der Seite ausführen
		public static void reset()
		{

			// Setting Pin to "" raises the model's handler, which shows the error text and leaves
			// InputPin untouched because "" is invalid.
			if (!App.ParamsManager.isFirstConf)
			{

				InputPin = "";
				if (pinViewModel != null)
				{
					pinViewModel.Pin = "";
				}

			}
		}

		/// <summary>
		/// Does nothing when InputPin is not a valid 4 to 6 digit string. With "0000" a NewPin of
		/// length 4 to 6 other than "0000" is required: NewPin "12" shows a warning and stops;
		/// InputPin "1234" skips that check.
		/// </summary>
		void StartTransport()
		{
			if (!string.IsNullOrEmpty(InputPin) && ParametersManager.DigitStringValidator(InputPin, 4, 6))
			{
				string newpin = App.ParamsManager.ParamsCollection.GeneralParameters.NewPin;

				if (InputPin.Equals("0000", StringComparison.Ordinal))
				{
					if (newpin.Length < 4 || newpin.Length > 6 || newpin.Equals("0000", StringComparison.Ordinal))
					{
						DisplayAlert(AppResources.AlertTitleWarning, AppResources.NoNewPIN, AppResources.AlertButtonCancel);
						return;
					}
				}

				// The PIN is handed over before the transport starts.
				App.ParamsManager.InputPin = InputPin;
				App.ParamsManager.TransportConfigurations();
				
			}
		}

		/// <summary>
		/// Returns null for a value that passes DigitStringValidator with bounds 4 and 6, otherwise
		/// the error text; the null doubles as "valid".
		/// </summary>
		private static string ValidatePinEntry(string value)
		{
			string validationError = null;
			if (string.IsNullOrEmpty(value) || !ParametersManager.DigitStringValidator(value, 4, 6))
			{
				validationError = AppResources.Error4To6DigitNumber;
			}
			return validationError;
		}

		private static TransportInfoPinViewModels CreateTransportInfoPinViewModels(string inputStr)
		{
			var model = new TransportInfoPinViewModels
			{
				Pin = inputStr,
				PinError = ValidatePinEntry(inputStr)
			};

			// An invalid edit leaves InputPin at its last valid value: typing "1234" stores it,
			// then deleting to "123" keeps "1234".
			model.PropertyChanged += (sender, args) =>
				{
					if (args.PropertyName.Equals("Pin"))
					{						
						model.PinError = ValidatePinEntry(model.Pin);
						if (model.PinError == null)
						{
							InputPin = model.Pin;
						}
					}

				};
			return model;
		}

	}

	/// <summary>
	/// PIN view model that notifies only when a value actually changes.
	/// </summary>
	class TransportInfoPinViewModels : INotifyPropertyChanged
	{
		private string m_pin;

		private string m_pinError;

		public event PropertyChangedEventHandler PropertyChanged;

		public string Pin
		{
			set
			{
				// Assigning the same value raises no notification, so reset on an already empty
				// PIN does not revalidate.
				if (m_pin != value)
				{
					m_pin = value;
					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Pin"));
				}

			}
			get
			{
				return m_pin;
			}
		}

		public string PinError
		{
			set
			{
				if (m_pinError != value)
				{
					m_pinError = value;
					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("PinError"));
				}
			}

			get
			{
				return m_pinError;
			}
		}
	}

	/// <summary>
	/// Holds the transmission speed, saving each new value to the application properties under
	/// "baud" and applying it to SoundPlayer.
	/// </summary>
	class TransportInfoBaudViewModels : INotifyPropertyChanged
	{
		private byte m_baud;

		public event PropertyChangedEventHandler PropertyChanged;

		public byte Baud
		{
			set
			{
				// A value equal to the shown speed neither stores nor notifies.
				if (m_baud != value)
				{
					m_baud = value;
					// Saved as a string; the constructor reads it back with Byte.Parse.
					Xamarin.Forms.Application.Current.Properties["baud"] = value.ToString();
					SoundPlayer.TransmissionSpeed = value;
					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Baud"));
				}
			}
			get
			{
				return m_baud;
			}
		}

		/// <summary>
		/// A saved speed wins and is applied to SoundPlayer; otherwise the current SoundPlayer
		/// speed is taken. The field is set directly, so nothing is saved or notified here.
		/// </summary>
		public TransportInfoBaudViewModels()
		{
			if (Xamarin.Forms.Application.Current.Properties.ContainsKey("baud"))
			{
				m_baud = Byte.Parse(Xamarin.Forms.Application.Current.Properties["baud"].ToString());
				SoundPlayer.TransmissionSpeed = m_baud;
			}
			else
			{
				m_baud = SoundPlayer.TransmissionSpeed;
            }
		}

	}
}
