/*
 * Divides a boxed double by 100 for a progress value, so 45.0 becomes 0.45. An int or null value
 * throws when unboxed.
 */
using System;
using System.Globalization;

namespace SylaLor.Core.Converters
{
    public class ValueProgressBarConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (double) value / 100;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
