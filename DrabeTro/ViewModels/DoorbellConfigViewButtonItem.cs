/*
 * Describes one doorbell button for display: a formatted label, a name, a call target, a flag and
 * a command. Each property writes its field, then raises PropertyChanged with its own name, and
 * stays silent when the new value equals the stored one. It is public, as is
 * DoorbellConfigViewModel, which holds these items in its Buttons list.
 */
using System.ComponentModel;
using System.Windows.Input;

using Xamarin.Forms;

namespace DrabeTro.ViewModels
{
    public class DoorbellConfigViewButtonItem : INotifyPropertyChanged
    {
        FormattedString m_displayString;
        public FormattedString DisplayString 
        { 
            get { return m_displayString; }
            set
            {
                // Only assigning a value that differs by != raises DisplayString; changing spans
                // inside the current instance does not pass through this setter.
                if (m_displayString != value)
                {
                    m_displayString = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DisplayString)));
                }
            }
        }

        string m_name;
        public string Name 
        { 
            get { return m_name; } 
            set 
            { 
                if (m_name != value)
                {
                    m_name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
                }
            }
        }

        string m_callTarget;
        public string CallTarget
        {
            get { return m_callTarget; }
            set
            {
                // This CallTarget is independent of RoomMonitoringViewModel.CallTarget: nothing
                // links the two, and this class has no error text for it.
                if (m_callTarget != value)
                {
                    m_callTarget = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CallTarget)));
                }
            }
        }

        bool m_isOnlyLight;
        public bool IsOnlyLight 
        { 
            get { return m_isOnlyLight; }
            set
            {
                if (m_isOnlyLight != value)
                {
                    m_isOnlyLight = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsOnlyLight)));
                }
            }
        }

        ICommand m_command;
        public ICommand Command 
        { 
            get { return m_command; }
            set
            {
                if (m_command != value)
                {
                    m_command = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Command)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
