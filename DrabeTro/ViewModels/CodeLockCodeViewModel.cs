/*
 * Holds the bindable state for editing a single code lock entry: a name, the code text with a
 * separate error text, a list of SettingItem rows and a delete command. Each SettingItem row
 * carries a selected function, a display name for it, a selected switch time and two commands that
 * pick those values. Setters store the value first, then raise PropertyChanged with the property's
 * own name, and skip the event when the new value equals the old one. Nothing here validates Code
 * or fills CodeError; both hold only what callers assign.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeTro.ViewModels
{
    class CodeLockCodeViewModel : INotifyPropertyChanged
    {
        string m_name;
        public string Name
        {
            get { return m_name; }
            set
            {
                // String != compares contents, so assigning an equal string from a different
                // source raises nothing, and null replacing null is also treated as no change.
                if (m_name != value)
                {
                    m_name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
                }
            }
        }

        string m_code;
        public string Code
        {
            get { return m_code; }
            set
            {
                if (m_code != value)
                {
                    m_code = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Code)));
                }
            }
        }

        /// <summary>
        /// CodeError is independent of Code: setting Code neither clears nor sets it, so whoever
        /// checks the code must assign both.
        /// </summary>
        string m_codeError;
        public string CodeError
        {
            get { return m_codeError; }
            set
            {
                if (m_codeError != value)
                {
                    m_codeError = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CodeError)));
                }
            }
        }

        /// <summary>
        /// Compared by reference, so editing the current collection in place does not notify; a
        /// changed list must be passed in as a new instance.
        /// </summary>
        IEnumerable<SettingItem> m_settings;
        public IEnumerable<SettingItem> Settings
        {
            get { return m_settings; }
            set
            {
                if (m_settings != value)
                {
                    m_settings = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Settings)));
                }
            }
        }

        /// <summary>
        /// The backing field and the public name differ, but the event reports DeleteCommand, which
        /// is the name that bindings must use.
        /// </summary>
        ICommand m_deleteSettingCommand;
        public ICommand DeleteCommand
        {
            get { return m_deleteSettingCommand; }
            set
            {
                if (m_deleteSettingCommand != value)
                {
                    m_deleteSettingCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DeleteCommand)));
                }
            }
        }

        /// <summary>
        /// Rows notify on their own object only, so a change inside a row does not raise the outer
        /// Settings event.
        /// </summary>
        public class SettingItem : INotifyPropertyChanged
        {
            ParameterSelectionItem m_function;
            public ParameterSelectionItem Function
            {
                get { return m_function; }
                set
                {
                    if (m_function != value)
                    {
                        m_function = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Function)));
                    }
                }
            }

            /// <summary>
            /// FunctionName is stored separately from Function, and setting Function does not
            /// update it, so both must be assigned to keep them in step.
            /// </summary>
            string m_functionName;
            public string FunctionName
            {
                get { return m_functionName; }
                set
                {
                    if (m_functionName != value)
                    {
                        m_functionName = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FunctionName)));
                    }
                }
            }

            ParameterSelectionItem m_switchTime;
            public ParameterSelectionItem SwitchTime
            {
                get { return m_switchTime; }
                set
                {
                    if (m_switchTime != value)
                    {
                        m_switchTime = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SwitchTime)));
                    }
                }
            }

            /// <summary>
            /// The selection commands are plain slots: what runs when they execute comes entirely
            /// from the command object assigned, and a null command is stored and announced like
            /// any other value.
            /// </summary>
            ICommand m_selectFunctionCommand;
            public ICommand SelectFunctionCommand
            {
                get { return m_selectFunctionCommand; }
                set
                {
                    if (m_selectFunctionCommand != value)
                    {
                        m_selectFunctionCommand = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectFunctionCommand)));
                    }
                }
            }

            ICommand m_selectSwitchTimeCommand;
            public ICommand SelectSwitchTimeCommand
            {
                get { return m_selectSwitchTimeCommand; }
                set
                {
                    if (m_selectSwitchTimeCommand != value)
                    {
                        m_selectSwitchTimeCommand = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectSwitchTimeCommand)));
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
