/*
 * Holds the bindable state of the general parameters page: door and light codes, a PIN entered
 * twice, several on/off switches, and a set of timing and sensitivity choices. Most choices pair a
 * ParameterSelectionItem value with a command used to change it, while DurationOfCallSignal is
 * paired with a list of available values instead. Each text input has a companion error string
 * that the class never fills itself. Every setter writes its field, then raises PropertyChanged
 * with the matching name, and does nothing when the value is unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeTro.ViewModels
{
    class GeneralParametersViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// String != compares by content, so retyping the same code raises nothing, while null and
        /// empty count as different values, so switching between them does notify.
        /// </summary>
        string m_doorCode;
        public string DoorCode 
        { 
            get { return m_doorCode; } 
            set 
            { 
                if (m_doorCode != value)
                {
                    m_doorCode = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DoorCode)));
                }
            } 
        }

        /// <summary>
        /// The error text is a plain slot: setting DoorCode neither sets nor clears it, so whoever
        /// validates the code must assign both.
        /// </summary>
        string m_doorCodeError;
        public string DoorCodeError 
        { 
            get { return m_doorCodeError; } 
            set 
            { 
                if (m_doorCodeError != value)
                {
                    m_doorCodeError = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DoorCodeError)));
                }
            } 
        }

        string m_lightCode;
        public string LightCode 
        { 
            get { return m_lightCode; } 
            set 
            { 
                if (m_lightCode != value)
                {
                    m_lightCode = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LightCode)));
                }
            } 
        }

        string m_lightCodeError;
        public string LightCodeError 
        { 
            get { return m_lightCodeError; } 
            set 
            { 
                if (m_lightCodeError != value)
                {
                    m_lightCodeError = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LightCodeError)));
                }
            } 
        }

        /// <summary>
        /// Value types compare by value, so flipping a switch on and then off notifies twice, while
        /// writing the same bool again does not.
        /// </summary>
        bool m_bellOnCall;
        public bool BellOnCall
        {
            get { return m_bellOnCall; } 
            set 
            { 
                if (m_bellOnCall != value)
                {
                    m_bellOnCall = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(BellOnCall)));
                }
            } 
        }

        /// <summary>
        /// The selected item and the command that changes it are independent properties: running
        /// ABLineSensitivityCommand changes nothing here unless that command assigns
        /// ABLineSensitivity. Whether two items count as equal follows ParameterSelectionItem's own
        /// equality.
        /// </summary>
        ParameterSelectionItem m_ABLineSensitivity;
        public ParameterSelectionItem ABLineSensitivity 
        { 
            get { return m_ABLineSensitivity; } 
            set 
            { 
                if (m_ABLineSensitivity != value)
                {
                    m_ABLineSensitivity = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ABLineSensitivity)));
                }
            } 
        }

        ICommand m_ABLineSensitivityCommand;
        public ICommand ABLineSensitivityCommand
        {
            get { return m_ABLineSensitivityCommand; }
            set
            {
                if (m_ABLineSensitivityCommand != value)
                {
                    m_ABLineSensitivityCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ABLineSensitivityCommand)));

                }
            }
        }

        bool m_environmentVolume;
        public bool EnvironmentVolume
        { 
            get { return m_environmentVolume; } 
            set 
            { 
                if (m_environmentVolume != value)
                {
                    m_environmentVolume = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EnvironmentVolume)));
                }
            } 
        }

        /// <summary>
        /// As with the other selection pairs, replacing MaxTalkingTime does not touch
        /// MaxTalkingTimeCommand, and replacing the command does not touch the value.
        /// </summary>
        ParameterSelectionItem m_maxTalkingTime;
        public ParameterSelectionItem MaxTalkingTime 
        { 
            get { return m_maxTalkingTime; } 
            set 
            { 
                if (m_maxTalkingTime != value)
                {
                    m_maxTalkingTime = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MaxTalkingTime)));
                }
            } 
        }

        ICommand m_maxTalkingTimeCommand;
        public ICommand MaxTalkingTimeCommand
        {
            get { return m_maxTalkingTimeCommand; }
            set
            {
                if (m_maxTalkingTimeCommand != value)
                {
                    m_maxTalkingTimeCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MaxTalkingTimeCommand)));

                }
            }
        }

        /// <summary>
        /// Unlike the other selections, this one has a list of allowed values instead of a command.
        /// Nothing checks that DurationOfCallSignal is one of AvailableCallSignalDurations, so a
        /// picker bound to both must be given a matching item.
        /// </summary>
        ParameterSelectionItem m_durationOfCallSignal;
        public ParameterSelectionItem DurationOfCallSignal 
        { 
            get { return m_durationOfCallSignal; } 
            set 
            { 
                if (m_durationOfCallSignal != value)
                {
                    m_durationOfCallSignal = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DurationOfCallSignal)));
                }
            } 
        }

        /// <summary>
        /// Compared by reference, so refilling the current sequence in place raises no event; a new
        /// sequence is needed for listeners to see a new set of durations.
        /// </summary>
        IEnumerable<ParameterSelectionItem> m_availableCallSignalDurations;
        public IEnumerable<ParameterSelectionItem> AvailableCallSignalDurations
        {
            get { return m_availableCallSignalDurations; }
            set
            {
                if (m_availableCallSignalDurations != value)
                {
                    m_availableCallSignalDurations = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AvailableCallSignalDurations)));
                }
            }
        }

        /// <summary>
        /// CallDelay and its command follow the same pair rule; for example, a command that assigns
        /// the item already stored raises no CallDelay event.
        /// </summary>
        ParameterSelectionItem m_callDelay;
        public ParameterSelectionItem CallDelay 
        { 
            get { return m_callDelay; } 
            set 
            { 
                if (m_callDelay != value)
                {
                    m_callDelay = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CallDelay)));
                }
            } 
        }

        ICommand m_callDelayCommand;
        public ICommand CallDelayCommand
        {
            get { return m_callDelayCommand; }
            set
            {
                if (m_callDelayCommand != value)
                {
                    m_callDelayCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CallDelayCommand)));

                }
            }
        }

        /// <summary>
        /// PauseBetweenHangUp, LightSwitchTime, DoorSwitchTime and WaitingTimeUntilEnd below repeat
        /// the same value-plus-command layout, and each raises only its own name.
        /// </summary>
        ParameterSelectionItem m_pauseBetweenHangUp;
        public ParameterSelectionItem PauseBetweenHangUp
        { 
            get { return m_pauseBetweenHangUp; } 
            set 
            { 
                if (m_pauseBetweenHangUp != value)
                {
                    m_pauseBetweenHangUp = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PauseBetweenHangUp)));
                }
            } 
        }

        ICommand m_pauseBetweenHangUpCommand;
        public ICommand PauseBetweenHangUpCommand
        {
            get { return m_pauseBetweenHangUpCommand; }
            set
            {
                if (m_pauseBetweenHangUpCommand != value)
                {
                    m_pauseBetweenHangUpCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PauseBetweenHangUpCommand)));
                }
            }
        }

        ParameterSelectionItem m_lightSwitchTime;
        public ParameterSelectionItem LightSwitchTime 
        { 
            get { return m_lightSwitchTime; } 
            set 
            { 
                if (m_lightSwitchTime != value)
                {
                    m_lightSwitchTime = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LightSwitchTime)));
                }
            } 
        }

        ICommand m_lightSwitchTimeCommand;
        public ICommand LightSwitchTimeCommand
        {
            get { return m_lightSwitchTimeCommand; }
            set
            {
                if (m_lightSwitchTimeCommand != value)
                {
                    m_lightSwitchTimeCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LightSwitchTimeCommand)));
                }
            }
        }

        ParameterSelectionItem m_doorSwitchTime;
        public ParameterSelectionItem DoorSwitchTime 
        { 
            get { return m_doorSwitchTime; } 
            set 
            { 
                if (m_doorSwitchTime != value)
                {
                    m_doorSwitchTime = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DoorSwitchTime)));
                }
            } 
        }

        ICommand m_doorSwitchTimeCommand;
        public ICommand DoorSwitchTimeCommand
        {
            get { return m_doorSwitchTimeCommand; }
            set
            {
                if (m_doorSwitchTimeCommand != value)
                {
                    m_doorSwitchTimeCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DoorSwitchTimeCommand)));
                }
            }
        }

        ParameterSelectionItem m_waitingTimeUntilEnd;
        public ParameterSelectionItem WaitingTimeUntilEnd 
        { 
            get { return m_waitingTimeUntilEnd; } 
            set 
            { 
                if (m_waitingTimeUntilEnd != value)
                {
                    m_waitingTimeUntilEnd = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WaitingTimeUntilEnd)));
                }
            } 
        }

        ICommand m_waitingTimeUntilEndCommand;
        public ICommand WaitingTimeUntilEndCommand
        {
            get { return m_waitingTimeUntilEndCommand; }
            set
            {
                if (m_waitingTimeUntilEndCommand != value)
                {
                    m_waitingTimeUntilEndCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WaitingTimeUntilEndCommand)));
                }
            }
        }

        /// <summary>
        /// MuteSpeaker is independent of EnvironmentVolume and ConnectionTone, because no setter
        /// here changes another property.
        /// </summary>
        bool m_muteSpeaker;
        public bool MuteSpeaker 
        { 
            get { return m_muteSpeaker; } 
            set 
            { 
                if (m_muteSpeaker != value)
                {
                    m_muteSpeaker = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MuteSpeaker)));
                }
            } 
        }

        /// <summary>
        /// Pin and PinRepeat are stored separately and never compared here, so a mismatch shows
        /// only if the caller sets PinError or PinRepeatError.
        /// </summary>
        string m_pin;
        public string Pin
        {
            get { return m_pin; }
            set
            {
                if (m_pin != value)
                {
                    m_pin = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Pin)));
                }
            }
        }

        /// <summary>
        /// Error strings change only when assigned; if none has been set, the getter returns null.
        /// </summary>
        string m_pinError;
        public string PinError
        {
            get { return m_pinError; }
            set
            {
                if (m_pinError != value)
                {
                    m_pinError = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PinError)));
                }
            }
        }

        /// <summary>
        /// Example: Pin "1234" and PinRepeat "1243" are both stored as typed, and each raises its
        /// own event once; neither setter reacts to the other.
        /// </summary>
        string m_pinRepeat;
        public string PinRepeat
        {
            get { return m_pinRepeat; }
            set
            {
                if (m_pinRepeat != value)
                {
                    m_pinRepeat = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PinRepeat)));
                }
            }
        }

        string m_pinRepeatError;
        public string PinRepeatError
        {
            get { return m_pinRepeatError; }
            set
            {
                if (m_pinRepeatError != value)
                {
                    m_pinRepeatError = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PinRepeatError)));
                }
            }
        }

        /// <summary>
        /// ConnectionTone follows the same bool rule as the other switches, raising one event per
        /// actual change.
        /// </summary>
        bool m_connectionTone;
        public bool ConnectionTone 
        { 
            get { return m_connectionTone; } 
            set 
            { 
                if (m_connectionTone != value)
                {
                    m_connectionTone = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ConnectionTone)));
                }
            } 
        }

        /// <summary>
        /// This event is shared by every property of the class. A handler receives only the
        /// property name and must read the getter for the new value, which is already stored when
        /// the event fires.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
