/*
 * Negates bool values for WPF bindings in both directions; null and any non-bool value pass
 * through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace PRINEDEX.Helpers.Converters
{
    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool boolValue)
            {
                return !boolValue;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Negation is its own inverse, so converting back reuses Convert.
            return Convert(value, targetType, parameter, culture);
        }
    }
}
