/*
 * Lets non-view code bind to a single value and hear when it changes, by wrapping one
 * Xamarin.Forms bindable property named Value. Each class registers a static property-changed
 * callback that casts the bindable back to its own type and calls a virtual instance method, which
 * raises ValueChanged with the old and new values. BindableValue<V> does the same with V-typed
 * values. The two BindableCollection classes build on it: when the value is a collection that
 * implements INotifyCollectionChanged, they move their subscription from the old collection to the
 * new one and re-raise its CollectionChanged events as their own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace DrabeTro
{
    /// <summary>
    /// Receives the wrapper that changed plus the previous and current values as plain objects.
    /// </summary>
    internal delegate void BindableValueChangedHandler(BindableValue sender, object oldValue, object newValue);

    /// <summary>
    /// Untyped wrapper: ValueProperty is registered as object, with a null default and a OneWay
    /// default binding mode.
    /// </summary>
    internal class BindableValue : BindableObject
    {

        //--- Class ---

        public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(object), typeof(BindableValue), default(object), BindingMode.OneWay, null, OnValueChanged);

        /// <summary>
        /// Every instance shares this callback; the cast recovers the instance whose property
        /// changed so the overridable method can run.
        /// </summary>
        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((BindableValue)bindable).OnValueChanged(oldValue, newValue);
        }

        //--- Events ---
        public event BindableValueChangedHandler ValueChanged;

        //--- Constructors ---
        public BindableValue(BindingBase valueBinding = null, BindableValueChangedHandler valueChanged = null)
        {
            // The handler is added before the binding is set, so a value the binding applies at
            // once already reaches it.
            if(valueChanged != null)
            {
                ValueChanged += valueChanged;
            }
            if(valueBinding != null)
            {
                // Unless the binding names its own mode, the OneWay default of ValueProperty
                // applies and source values flow into Value only.
                SetBinding(ValueProperty, valueBinding);
            }
        }

        //--- Properties ---
        public object Value { get { return GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }

        /// <summary>
        /// Overrides do their own work and then call base, which is the only place ValueChanged is
        /// raised.
        /// </summary>
        protected virtual void OnValueChanged(object oldValue, object newValue)
        {
            ValueChanged?.Invoke(this, oldValue, newValue);
        }        
    }

    /// <summary>
    /// Typed form of the change handler, receiving V values instead of objects.
    /// </summary>
    internal delegate void BindableValueChangedHandler<V>(BindableValue<V> sender, V oldValue, V newValue);
    internal class BindableValue<V> : BindableObject
    {
        //--- Class ---
        public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(V), typeof(BindableValue<V>), default(V), BindingMode.OneWay, null, OnValueChanged);

        /// <summary>
        /// The default is default(V), so for a value type the old value on the first change is a
        /// boxed default and the unboxing cast still succeeds.
        /// </summary>
        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue) {
            ((BindableValue<V>)bindable).OnValueChanged((V)oldValue, (V)newValue);
        }

        //--- Events ---
        public event BindableValueChangedHandler<V> ValueChanged;

        //--- Constructors ---
        public BindableValue(BindingBase valueBinding = null, BindableValueChangedHandler<V> valueChanged = null)
        {
            if(valueChanged != null)
            {
                ValueChanged += valueChanged;
            }
            if(valueBinding != null)
            {
                SetBinding(ValueProperty, valueBinding);
            }
        }

        //--- Properties ---
        public V Value { get { return (V)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }

        protected virtual void OnValueChanged(V oldValue, V newValue)
        {
            ValueChanged?.Invoke(this, oldValue, newValue);
        }

    }

    /// <summary>
    /// Holds an untyped enumerable and reports two kinds of change: ValueChanged when a different
    /// collection is assigned, and CollectionChanged when the current one is edited in place.
    /// </summary>
    internal class BindableCollection : BindableValue<IEnumerable>, INotifyCollectionChanged
    {


        //--- Events ---
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        //--- Constructors ---
        public BindableCollection(BindingBase valueBinding = null, BindableValueChangedHandler<IEnumerable> valueChanged = null, NotifyCollectionChangedEventHandler collectionChanged = null)
            :base(valueBinding, valueChanged)
        {
            if (collectionChanged != null)
            {
                CollectionChanged += collectionChanged;
            }
        }

        public BindableCollection(BindingBase valueBinding, Action<IEnumerable> changed)
            // The base attaches the value handler before it sets the binding, so the action already
            // sees the first bound collection.
            : base(valueBinding, changed == null ? null : new BindableValueChangedHandler<IEnumerable>((sender, oldValue, newValue) => changed.Invoke(newValue)))
        {
            // The same action also runs on every in-place edit, receiving the current Value rather
            // than the event args, so one callback covers both kinds of change.
            if(changed != null)
            {
                CollectionChanged += (sender, args) => changed.Invoke(Value);
            }
        }

        //--- Methods ---
        protected virtual void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // The sender passed on is the collection that raised the event, not this wrapper.
            CollectionChanged?.Invoke(sender, args);
        }

        /// <summary>
        /// Unsubscribing from the old collection before subscribing to the new one stops a replaced
        /// collection from raising events here; values that don't implement
        /// INotifyCollectionChanged are reported only through ValueChanged.
        /// </summary>
        protected override void OnValueChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue != null)
            {
                var oldValueCollectionChanged = oldValue as INotifyCollectionChanged;
                if (oldValueCollectionChanged != null)
                {
                    oldValueCollectionChanged.CollectionChanged -= OnCollectionChanged;
                }
            }
            if (newValue != null)
            {
                var newValueCollectionChanged = newValue as INotifyCollectionChanged;
                if (newValueCollectionChanged != null)
                {
                    newValueCollectionChanged.CollectionChanged += OnCollectionChanged;
                }
            }

            // Called last, so ValueChanged handlers run when the new collection's events are
            // already being forwarded.
            base.OnValueChanged(oldValue, newValue);
        }
    }
    /// <summary>
    /// Typed twin of BindableCollection for IEnumerable&lt;V&gt;; whether change events are
    /// forwarded still depends on a runtime check of the value.
    /// </summary>
    internal class BindableCollection<V> : BindableValue<IEnumerable<V>>, INotifyCollectionChanged
    {
        //--- Events ---
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        //--- Constructors ---
        public BindableCollection(BindingBase valueBinding = null, BindableValueChangedHandler<IEnumerable<V>> valueChanged = null, NotifyCollectionChangedEventHandler collectionChanged = null)
            : base(valueBinding, valueChanged)
        {
            if(collectionChanged != null)
            {
                CollectionChanged += collectionChanged;
            }
        }

        public BindableCollection(BindingBase valueBinding, Action<IEnumerable<V>> changed)
            : base(valueBinding, changed == null ? null : new BindableValueChangedHandler<IEnumerable<V>>((sender, oldValue, newValue) => changed.Invoke(newValue)))
        {
            if(changed != null)
            {
                CollectionChanged += (sender, args) => changed.Invoke(Value);
            }
        }

        //--- Methods ---
        protected virtual void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(sender, args);
        }

        protected override void OnValueChanged(IEnumerable<V> oldValue, IEnumerable<V> newValue)
        {
            if(oldValue != null)
            {
                var oldValueCollectionChanged = oldValue as INotifyCollectionChanged;
                if(oldValueCollectionChanged != null)
                {
                    oldValueCollectionChanged.CollectionChanged -= OnCollectionChanged;
                }
            }
            if(newValue != null)
            {
                var newValueCollectionChanged = newValue as INotifyCollectionChanged;
                if(newValueCollectionChanged != null)
                {
                    newValueCollectionChanged.CollectionChanged += OnCollectionChanged;
                }
            }
            base.OnValueChanged(oldValue, newValue);
        }
    }
}
