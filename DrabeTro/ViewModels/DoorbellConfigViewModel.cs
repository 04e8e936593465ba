/*
 * Gathers the bindable state of the doorbell configuration screen: the layout objects, the list of
 * button items, a page state, a selected layout, and five commands for saving, transferring,
 * editing buttons, editing the layout and deleting. All values are supplied from outside, and the
 * class only stores them and raises PropertyChanged when a property is replaced by a different
 * value. No property is derived from another, so setting Layout, for example, leaves
 * DoorbellLayout and Buttons unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

using Xamarin.Forms;

namespace DrabeTro.ViewModels
{
    public class DoorbellConfigViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The field and the property differ in the letter case of Bell; the event carries
        /// DoorbellLayout, which is the name bindings see.
        /// </summary>
        IEnumerable<ButtonLayoutObject> m_doorBellLayout;
        public IEnumerable<ButtonLayoutObject> DoorbellLayout 
        { 
            get { return m_doorBellLayout; } 
            set 
            { 
                if (m_doorBellLayout != value)
                {
                    m_doorBellLayout = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DoorbellLayout)));
                }
            }
        }

        /// <summary>
        /// Change detection is by reference, so updating one button means either changing that
        /// DoorbellConfigViewButtonItem itself, which notifies on its own, or assigning a new list.
        /// </summary>
        IReadOnlyList<DoorbellConfigViewButtonItem> m_buttons;
        public IReadOnlyList<DoorbellConfigViewButtonItem> Buttons
        {
            get { return m_buttons; }
            set
            {
                if (m_buttons != value)
                {
                    m_buttons = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Buttons)));
                }
            }
        }

        DoorbellConfigPageState m_state;
        public DoorbellConfigPageState State 
        { 
            get { return m_state; } 
            set 
            { 
                // Whether this comparison is by value or by reference follows
                // DoorbellConfigPageState's own equality; either way, an equal value raises no
                // State event.
                if (m_state != value)
                {
                    m_state = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(State)));
                }
            }
        }

        BellControlLayout m_layout;
        public BellControlLayout Layout 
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

        /// <summary>
        /// Command slots are stored as given; a null command is accepted and announced in the event
        /// like any other value.
        /// </summary>
        ICommand m_saveCommand;
        public ICommand SaveCommand
        {
            get { return m_saveCommand; }
            set
            {
                if (m_saveCommand != value)
                {
                    m_saveCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SaveCommand)));
                }
            }
        }

        ICommand m_transferCommand;
        public ICommand TransferCommand
        {
            get { return m_transferCommand; }
            set
            {
                if (m_transferCommand != value)
                {
                    m_transferCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TransferCommand)));
                }
            }
        }

        ICommand m_editButtonsCommand;
        public ICommand EditButtonsCommand
        {
            get { return m_editButtonsCommand; }
            set
            {
                if (m_editButtonsCommand != value)
                {
                    m_editButtonsCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EditButtonsCommand)));
                }
            }
        }

        ICommand m_editLayoutCommand;
        public ICommand EditLayoutCommand
        {
            get { return m_editLayoutCommand; }
            set
            {
                if (m_editLayoutCommand != value)
                {
                    m_editLayoutCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EditLayoutCommand)));
                }
            }
        }

        ICommand m_deleteCommand;
        public ICommand DeleteCommand
        {
            get { return m_deleteCommand; }
            set
            {
                if (m_deleteCommand != value)
                {
                    m_deleteCommand = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DeleteCommand)));
                }
            }
        }

        /// <summary>
        /// With no subscribers, the null-conditional call skips the invocation, so the setters work
        /// before any view has bound.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
