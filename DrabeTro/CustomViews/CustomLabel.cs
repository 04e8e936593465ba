/*
 * A label whose bindable LineBreakLimit sets a floor on its minimum width while wrapping is on. A
 * change to the limit is cached in a field and triggers a new measure. OnMeasure then raises the
 * base minimum width to the limit whenever the requested width is wider.
 */
using Xamarin.Forms;

namespace DrabeTro.CustomViews
{
    class CustomLabel : Label
    {
        /// <summary>
        /// Cached copy of LineBreakLimit that OnMeasure reads. It starts at 0.0, which matches the
        /// property default, so the two agree before any change.
        /// </summary>
        private double m_lineBreakLimit;

        public static readonly BindableProperty LineBreakLimitProperty = BindableProperty.Create("LineBreakLimit", typeof(double), typeof(CustomLabel), 0.0, BindingMode.OneWay, null, OnLineBreakLimitPropertyChanged);
        private static void OnLineBreakLimitPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var owner = (CustomLabel)bindable;
            owner.OnLineBreakLimitChanged((double)oldValue, (double)newValue);
        }
        private void OnLineBreakLimitChanged(double oldValue, double newValue)
        {
            // Equal values are skipped so no layout pass is forced for nothing.
            if (m_lineBreakLimit != newValue)
            {
                m_lineBreakLimit = newValue;
                InvalidateMeasure();
            }
        }

        public BindingBase LineBreakLimitBinding
        {
            set { if (value != null) SetBinding(LineBreakLimitProperty, value); else RemoveBinding(LineBreakLimitProperty); }
        }
        public double LineBreakLimit
        {
            get { return (double)GetValue(LineBreakLimitProperty); }
            set { SetValue(LineBreakLimitProperty, value); }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var size = base.OnMeasure(widthConstraint, heightConstraint);
            if (LineBreakMode != LineBreakMode.NoWrap)
            {
                // Example: request 300, minimum 40 and limit 120 give a minimum of 120, so
                // wrapping can narrow the label to 120 but no further. A request of 100 leaves the
                // minimum unchanged.
                if (size.Request.Width > m_lineBreakLimit)
                {
                    var minimum = size.Minimum;
                    minimum.Width = System.Math.Max(minimum.Width, m_lineBreakLimit);
                    size.Minimum = minimum;
                }
            }
            return size;
        }
    }
}
