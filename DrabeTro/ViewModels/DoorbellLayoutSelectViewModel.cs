/*
 * Holds the bindable state for choosing a doorbell layout: a sequence of LayoutItem entries, each
 * pairing a layout source with the command that callers attach. Setters store the new value, then
 * raise PropertyChanged, and do nothing when the value is unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DrabeTro.ViewModels
{
    class DoorbellLayoutSelectViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Items raise their own events, so swapping one item's Layout updates that row without
        /// touching Layouts.
        /// </summary>
        public class LayoutItem : INotifyPropertyChanged
        {
            BellLayoutSelectionSource m_layout;
            public BellLayoutSelectionSource Layout
            {
                get { return m_layout; }
                set
                {
                    if (m_layout != value)
                    {
                        m_layout = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Layout)));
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

        /// <summary>
        /// Compared by reference, so showing a different set of layouts requires assigning a new
        /// sequence rather than altering the current one.
        /// </summary>
        IEnumerable<LayoutItem> m_layouts;
        public IEnumerable<LayoutItem> Layouts
        {
            get { return m_layouts; }
            set
            {
                if (m_layouts != value)
                {
                    m_layouts = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Layouts)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
