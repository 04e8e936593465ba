/*
 * Two bindable view models: one holds a sequence of button items and a continue command, and each
 * item holds a display name and its own command. Each setter raises PropertyChanged with its
 * property name only when the new value differs from the stored one, so bound views refresh on
 * actual changes.
 */
using System.ComponentModel;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Windows.Input;

namespace DrabeTro.ViewModels
{
	public class DoorbellReorderViewModel : INotifyPropertyChanged
	{
		#region Fields

		IEnumerable<DoorbellReorderViewButtonItem> m_buttons;
		ICommand m_continueCommand;

		#endregion Fields

		#region Properties

		public IEnumerable<DoorbellReorderViewButtonItem> Buttons {
			get { return m_buttons; }
			set {
				// This compares references, so changing the existing sequence in place raises
				// nothing; assign a new sequence to refresh bindings.
				if (m_buttons != value) {
					m_buttons = value;
					PropertyChanged?.Invoke (this, new PropertyChangedEventArgs ("Buttons"));
				}
			}
		}

		public ICommand ContinueCommand {
			get { return m_continueCommand; }
			set {
				if (m_continueCommand != value) {
					m_continueCommand = value;
					PropertyChanged?.Invoke (this, new PropertyChangedEventArgs ("ContinueCommand"));
				}
			}
		}

		#endregion Properties

		#region INotifyPropertyChanged Implementation

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion INotifyPropertyChanged Implementation
	}

	public class DoorbellReorderViewButtonItem : INotifyPropertyChanged
	{
		#region Fields

		string m_name;
		ICommand m_command;

		#endregion Fields

		#region Properties

		public string Name {
			get { return m_name; }
			set {
				// String comparison is by value, so assigning an equal string raises no event.
				if (m_name != value) {
					m_name = value;
					PropertyChanged?.Invoke (this, new PropertyChangedEventArgs ("Name"));
				}
			}
		}

		public ICommand Command {
			get { return m_command; }
			set {
				if (m_command != value) {
					m_command = value;
					PropertyChanged?.Invoke (this, new PropertyChangedEventArgs ("Command"));
				}
			}
		}

		#endregion Properties

		#region INotifyPropertyChanged Implementation

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion INotifyPropertyChanged Implementation
	}
}
