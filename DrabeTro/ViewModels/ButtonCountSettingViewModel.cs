/*
 * Holds the bindable state for a list of count choices. The outer view model exposes a sequence of
 * CountItem entries, and each entry pairs a number with a command that callers attach. Every
 * setter writes its field first and only then raises PropertyChanged, so a handler that reads the
 * property sees the new value. Assigning a value equal to the current one raises nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.CompilerServices;

namespace DrabeTro.ViewModels
{
    class ButtonCountSettingViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Each CountItem raises its own PropertyChanged, so changing Count or Command on an item
        /// notifies listeners of that item only, never listeners of the outer Counts property.
        /// </summary>
        public class CountItem : INotifyPropertyChanged
        {
            int m_count;
            public int Count 
            { 
                get { return m_count; } 
                set 
                { 
                    if (m_count != value)
                    {
                        m_count = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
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

        IEnumerable<CountItem> m_counts;
        public IEnumerable<CountItem> Counts 
        { 
            get { return m_counts; }
            // The check compares references, so filling or reordering the current collection in
            // place raises no event; a new sequence instance must be assigned for listeners to be
            // told.
            set
            {
                if (m_counts != value)
                {
                    m_counts = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Counts)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
