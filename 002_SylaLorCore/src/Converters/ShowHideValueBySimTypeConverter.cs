/*
 * Yields true only when the bound value is SimType.SimGo and false for any other SimType. A null
 * value throws when it is unboxed, and ConvertBack just returns null.
 */
using System;
using System.Globalization;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Converters
{
    public class ShowHideValueBySimTypeConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (SimType)value == SimType.SimGo;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
