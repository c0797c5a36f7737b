/*
 * Inverts a bound bool in both directions. Any value that is not a bool, null included, becomes
 * true either way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Converters;

namespace PLC.Viewport.Main
{
    public sealed class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool b) return !b;
            // Null and non-bool values fall through to this line.
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool b) return !b;
            return true;
        }
    }
}
