/*
 * Extends the room monitoring settings with a button name and a door opener flag, and raises the
 * base class's PropertyChanged event through its OnPropertyChanged helper.
 */
using System.Runtime.CompilerServices;

namespace DrabeTro.ViewModels
{
    class ButtonParamsViewModel : RoomMonitoringViewModel
    {
        string m_buttonName;
        public string ButtonName 
        { 
            get { return m_buttonName; } 
            set 
            { 
                if (m_buttonName != value)
                {
                    m_buttonName = value;
                    // Called with no argument, CallerMemberName fills in ButtonName, so listeners
                    // receive the same property name as if it were passed by hand.
                    OnPropertyChanged();
                }
            } 
        }

        bool m_doorOpenerAutomatic;
        public bool DoorOpenerAutomatic 
        { 
            get { return m_doorOpenerAutomatic; } 
            set 
            { 
                if (m_doorOpenerAutomatic != value)
                {
                    m_doorOpenerAutomatic = value;
                    OnPropertyChanged();
                }
            } 
        }
    }
}
