/*
 * Holds the bindable state for a list of code lock entries plus a command for adding one. Each
 * CodeItem pairs a name with the command that callers give it and raises change events for itself.
 * The outer class raises events only when Codes or AddCodeCommand is replaced by a different
 * value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeTro.ViewModels
{
    class CodeLockViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Rows notify independently, so renaming an item updates its own bindings without
        /// reassigning Codes.
        /// </summary>
        public class CodeItem : INotifyPropertyChanged
        {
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

        IEnumerable<CodeItem> m_codes;
        public IEnumerable<CodeItem> Codes
        {
            get { return m_codes; }
            set
            {
                // The comparison is by reference, so adding an entry to the current sequence in
                // place raises nothing; a new sequence must be assigned for listeners to be told.
                if (m_codes != value)
                {
                    m_codes = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Codes)));
                }
            }
        }

        ICommand m_addCodeCommand;
        public ICommand AddCodeCommand
        {
            get { return m_addCodeCommand; }
            set
            {
                if (m_addCodeCommand != value)
                {
                    m_addCodeCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AddCodeCommand)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
