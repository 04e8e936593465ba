namespace DrabeTro
{
    /// <summary>
    /// Change callbacks for BindableValue that carry the old and the new value.
    /// </summary>
    delegate void BindableValueChangedHandler(BindableValue instance, object oldValue, object newValue);
    delegate void BindableValueChangedHandler<V>(BindableValue<V> instance, V oldValue, V newValue);
}
