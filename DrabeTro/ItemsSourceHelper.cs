/*
 * Turns an enumerable bound to ItemsSource into insert and remove callbacks, so a view can mirror
 * the collection without handling change events itself. Replacing the collection removes every
 * item reported so far and inserts the new contents in one batch; if the collection raises change
 * events, each add, remove, move, replace or reset becomes the matching calls. m_count records how
 * many items the callbacks have been told about and supplies OldCount and NewCount for each call.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace DrabeTro
{
    internal class ItemsSourceHelper : BindableObject
    {
        //--- Class ---

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(ItemsSourceHelper), default(IEnumerable), BindingMode.OneWay, null, OnItemsSourceChanged);

        /// <summary>
        /// Every instance shares this callback; the cast recovers the instance and the old and new
        /// values as enumerables.
        /// </summary>
        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ItemsSourceHelper)bindable).OnItemsSourceChanged((IEnumerable)oldValue, (IEnumerable)newValue);
        }

        //--- Types ---

        public struct InsertArgs
        {

            //--- Constructors ---

            public InsertArgs(int index, IEnumerable items, int oldCount, int newCount)
            {
                Index = index;
                Items = items;
                OldCount = oldCount;
                NewCount = newCount;
            }

            //--- Properties ---

            public int Index { get; private set; }
            /// <summary>
            /// For a full reset this is the whole source; for an Add event it is the event's
            /// NewItems.
            /// </summary>
            public IEnumerable Items { get; private set; }
            public int OldCount { get; private set; }
            public int NewCount { get; private set; }
        }

        /// <summary>
        /// Describes a removal by position and count only; the removed objects are not passed on.
        /// </summary>
        public struct RemoveArgs
        {

            //--- Constructors ---

            public RemoveArgs(int index, int count, int oldCount, int newCount)
            {
                Index = index;
                Count = count;
                OldCount = oldCount;
                NewCount = newCount;
            }

            //--- Properties ---

            public int Index { get; private set; }
            public int Count { get; private set; }
            public int OldCount { get; private set; }
            public int NewCount { get; private set; }
        }

        //--- Fields ---
        private readonly Action<InsertArgs> m_insert;
        private readonly Action<RemoveArgs> m_remove;
        /// <summary>
        /// Item count as last reported to the callbacks, updated before each callback runs.
        /// </summary>
        private int m_count;

        //--- Constructors ---
        public ItemsSourceHelper(Action<InsertArgs> insert, Action<RemoveArgs> remove)
        {
            m_insert = insert;
            m_remove = remove;
        }

        //--- Properties ---
        public BindingBase ItemsSourceBinding { set { if(value != null) SetBinding(ItemsSourceProperty, value); else RemoveBinding(ItemsSourceProperty); } }
        /// <summary>
        /// Assigning a new value, directly or through ItemsSourceBinding, runs
        /// OnItemsSourceChanged, which rebuilds all items.
        /// </summary>
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }

        //--- Methods ---
        public void ResetItems()
        {
            // Example: 3 items reported, new source holds 5: remove(0, 3, 3, 0), then insert(0,
            // items, 0, 5).
            if(m_count > 0)
            {
                var removeArgs = new RemoveArgs(0, m_count, m_count, 0);
                m_count = 0;
                m_remove(removeArgs);
            }

            var items = ItemsSource;
            // IEnumerable has no Count, so the source is enumerated in full to count it.
            m_count = (items != null) ? items.Cast<object>().Count() : 0;
            if(m_count > 0)
            {
                m_insert(new InsertArgs(0, items, 0, m_count));
            }
        }

        /// <summary>
        /// The old collection is detached first so later edits to it no longer produce callbacks,
        /// and the new one is attached after ResetItems, so its current contents are inserted
        /// before any incremental change.
        /// </summary>
        private void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if(oldValue != null)
            {
                var oldValueCollectionChanged = oldValue as INotifyCollectionChanged;
                if(oldValueCollectionChanged != null)
                {
                    oldValueCollectionChanged.CollectionChanged -= OnCodesCollectionChanged;
                }
            }
            ResetItems();
            if(newValue != null)
            {
                var newValueCollectionChanged = newValue as INotifyCollectionChanged;
                if(newValueCollectionChanged != null)
                {
                    newValueCollectionChanged.CollectionChanged += OnCodesCollectionChanged;
                }
            }
        }

        private void OnCodesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch(e.Action)
            {
            case NotifyCollectionChangedAction.Add:
            {
                    // Example: 4 items, one added at index 2: InsertArgs(2, [item], 4, 5).
                    var insertArgs = new InsertArgs(e.NewStartingIndex, e.NewItems, m_count, m_count + e.NewItems.Count);
                    m_count = insertArgs.NewCount;
                    m_insert(insertArgs);
                }
                break;
            // Both are handled as removing the old items at their old index and inserting the new
            // ones at the new index. Example: 5 items, one replaced at index 1: remove(1, 1, 5,
            // 4), then insert(1, [new], 4, 5).
            case NotifyCollectionChangedAction.Move:
            case NotifyCollectionChangedAction.Replace:
            {
                    var removeArgs = new RemoveArgs(e.OldStartingIndex, e.OldItems.Count, m_count, m_count - e.OldItems.Count);
                    m_count = removeArgs.NewCount;
                    m_remove(removeArgs);
                    var insertArgs = new InsertArgs(e.NewStartingIndex, e.NewItems, m_count, m_count + e.NewItems.Count);
                    m_count = insertArgs.NewCount;
                    m_insert(insertArgs);
                }
                break;
            case NotifyCollectionChangedAction.Remove:
                {
                    var removeArgs = new RemoveArgs(e.OldStartingIndex, e.OldItems.Count, m_count, m_count - e.OldItems.Count);
                    m_count = removeArgs.NewCount;
                    m_remove(removeArgs);
                }
                break;
            // Reset events carry no item lists, so the whole source is read again.
            case NotifyCollectionChangedAction.Reset:
                ResetItems();
                break;
            }
        }
    }
}
