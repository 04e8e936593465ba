/*
 * Holds the bindable room monitoring settings: a call target with its error text, three on/off
 * flags, a selected switch frequency with a display name and a picker command, and a selected call
 * duration with its list of allowed values. Its setters raise PropertyChanged directly, while the
 * protected OnPropertyChanged helper lets derived classes such as ButtonParamsViewModel raise the
 * same event for their own properties. Every setter stores the value first, then notifies, and
 * skips the event for an unchanged value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DrabeTro.ViewModels
{
    class RoomMonitoringViewModel : INotifyPropertyChanged
    {
        string m_callTarget;
        public string CallTarget 
        { 
            get { return m_callTarget; } 
            set 
            { 
                if (m_callTarget != value)
                {
                    m_callTarget = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CallTarget)));
                }
            } 
        }

        /// <summary>
        /// CallTargetError is not derived from CallTarget, so changing the target leaves any
        /// earlier error text in place until the error is assigned again.
        /// </summary>
        string m_callTargetError;
        public string CallTargetError 
        { 
            get { return m_callTargetError; } 
            set 
            { 
                if (m_callTargetError != value)
                {
                    m_callTargetError = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CallTargetError)));
                }
            } 
        }

        /// <summary>
        /// The three flags compare by value, so each raises its event only on a real flip from true
        /// to false or back.
        /// </summary>
        bool m_isLightEnabled;
        public bool IsLightEnabled 
        { 
            get { return m_isLightEnabled; }
            set
            {
                if (m_isLightEnabled != value)
                {
                    m_isLightEnabled = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsLightEnabled)));
                }
            }
        }

        bool m_isSignalToneEnabled;
        public bool IsSignalToneEnabled 
        { 
            get { return m_isSignalToneEnabled; }
            set
            {
                if (m_isSignalToneEnabled != value)
                {
                    m_isSignalToneEnabled = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSignalToneEnabled)));
                }
            }
        }

        bool m_isAdditionalBellEnabled;
        public bool IsAdditionalBellEnabled
        {
            get { return m_isAdditionalBellEnabled; }
            set
            {
                if (m_isAdditionalBellEnabled != value)
                {
                    m_isAdditionalBellEnabled = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAdditionalBellEnabled)));
                }
            }
        }
        
        /// <summary>
        /// Whether a new selection counts as a change follows ParameterSelectionItem's equality, so
        /// an equal item raises nothing.
        /// </summary>
        ParameterSelectionItem m_switchFrequency;
        public ParameterSelectionItem SwitchFrequency 
        { 
            get { return m_switchFrequency; } 
            set
            {
                if (m_switchFrequency != value)
                {
                    m_switchFrequency = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SwitchFrequency)));
                }
            }
        }

        /// <summary>
        /// SwitchFrequencyName is kept apart from SwitchFrequency, and setting the frequency does
        /// not rename it, so both must be assigned together to stay consistent.
        /// </summary>
        string m_switchFrequencyName;
        public string SwitchFrequencyName
        {
            get { return m_switchFrequencyName; }
            set
            {
                if (m_switchFrequencyName != value)
                {
                    m_switchFrequencyName = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SwitchFrequencyName)));
                }
            }
        }

        /// <summary>
        /// A null command is stored and announced like any other value; what selecting a frequency
        /// does comes entirely from the assigned command.
        /// </summary>
        ICommand m_selectSwitchFrequencyCommand;
        public ICommand SelectSwitchFrequencyCommand
        {
            get
            {
                return m_selectSwitchFrequencyCommand;
            }
            set
            {
                if (m_selectSwitchFrequencyCommand != value)
                {
                    m_selectSwitchFrequencyCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectSwitchFrequencyCommand)));
                }
            }
        }

        ParameterSelectionItem m_callDuration;
        public ParameterSelectionItem CallDuration
        {
            get { return m_callDuration; }
            set
            {
                if (m_callDuration != value)
                {
                    m_callDuration = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CallDuration)));
                }
            }
        }

        /// <summary>
        /// Compared by reference, so in-place edits raise nothing. The current CallDuration is not
        /// checked against this list, and replacing the list leaves CallDuration as it was.
        /// </summary>
        IEnumerable<ParameterSelectionItem> m_availableCallDurations;
        public IEnumerable<ParameterSelectionItem> AvailableCallDurations
        {
            get { return m_availableCallDurations; }
            set
            {
                if (m_availableCallDurations != value)
                {
                    m_availableCallDurations = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AvailableCallDurations)));
                }
            }
        }

        /// <summary>
        /// This class's setters raise the event directly, while derived classes raise it through
        /// OnPropertyChanged, since C# lets only the declaring class invoke a field-like event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name when no argument is given, so the
        /// ButtonName setter reports "ButtonName". This class's own setters do not call this
        /// method, so an override sees only changes raised by derived classes, not CallTarget or
        /// the flags here.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
