/*
 * Value converters for Xamarin.Forms bindings: one turns a value into its ToString text, two test
 * strings for null or whitespace and return opposite booleans, and one is built from delegates.
 * The first three keep no state and are shared through a static Instance. All of them convert
 * forward only and throw NotSupportedException from ConvertBack, except ValueConverter when it is
 * given a back delegate.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DrabeTro
{
    internal class ValueToStringConverter : IValueConverter
    {
        //--- Class ---
        //--- Fields ---
        private static readonly ValueToStringConverter m_instance = new ValueToStringConverter();

        //--- Class Properties ---
        public static ValueToStringConverter Instance { get { return m_instance; } }

        //--- Methods ---
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value passes through as null instead of throwing from ToString.
            if(value == null)
            {
                return null;
            }
            // The culture argument is not used, so types such as double are formatted with the
            // thread's current culture.
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class NotNullOrWhitespaceToBoolConverter : IValueConverter
    {
        //--- Class ---
        //--- Fields ---
        private static readonly NotNullOrWhitespaceToBoolConverter m_instance = new NotNullOrWhitespaceToBoolConverter();

        //--- Class Properties ---
        public static NotNullOrWhitespaceToBoolConverter Instance { get { return m_instance; } }

        //--- Methods ---
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture){
            // The cast throws for a non-string value; null and whitespace-only strings give false,
            // so "  " gives false and "a" gives true.
            return !string.IsNullOrWhiteSpace((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class NullOrWhitespaceToBoolConverter : IValueConverter
    {
        //--- Class ---
        //--- Fields ---
        private static readonly NullOrWhitespaceToBoolConverter m_instance = new NullOrWhitespaceToBoolConverter();

        //--- Class Properties ---
        public static NullOrWhitespaceToBoolConverter Instance { get { return m_instance; } }

        //--- Methods ---
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Inverse of NotNullOrWhitespaceToBoolConverter: null, "" and "  " give true, and a
            // non-string value throws at the cast.
            return string.IsNullOrWhiteSpace((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Wraps delegates so a converter can be written inline as lambdas.
    /// </summary>
    internal class ValueConverter : IValueConverter
    {
        //--- Class ---
        private static readonly Func<object, Type, object, CultureInfo, object> notSupported = (value, targetType, parameter, culture) => {throw new NotSupportedException();};

        //--- Types ---

        //--- Fields ---
        private readonly Func<object, Type, object, CultureInfo, object> m_convert;
        private readonly Func<object, Type, object, CultureInfo, object> m_convertBack;

        //--- Constructors ---
        public ValueConverter(Func<object, object> convert) : this((value, targetType, parameter, culture) => convert(value), notSupported)
        {
        }

        public ValueConverter(Func<object, Type, object, CultureInfo, object> convert) : this(convert, notSupported)
        {
        }

        /// <summary>
        /// The short forms drop targetType, parameter and culture and pass only the value on.
        /// </summary>
        public ValueConverter(Func<object, object> convert, Func<object, object> convertBack) : this((value, targetType, parameter, culture) => convert(value), (value, targetType, parameter, culture) => convertBack(value))
        {
        }

        public ValueConverter(Func<object, Type, object, CultureInfo, object> convert, Func<object, Type, object, CultureInfo, object> convertBack)
        {
            // A null delegate is replaced by notSupported, so calling that direction throws
            // NotSupportedException.
            m_convert = convert ?? notSupported;
            m_convertBack = convertBack ?? notSupported;
        }

        //--- Methods ---
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_convert(value, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_convertBack(value, targetType, parameter, culture);
        }
    }
}
