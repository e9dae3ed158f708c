using System.Collections;
using System.Globalization;
using PelleNix.Core.Converters;

namespace SylaLor.Core.Converters;

/// <summary>
/// Reads the loosely typed values that bindings hand to the converters here.
/// </summary>
internal static class ConverterValue
{
    /// <summary>
    /// False for null, false, zero (numbers and enums), blank text and empty collections; true
    /// for anything else.
    /// </summary>
    public static bool IsSet(object value) => value switch
    {
        bool flag => flag,
        null or string or IEnumerable => HasDataConverter.HasData(value),
        DateTime => true,
        IConvertible number => System.Convert.ToDouble(number, CultureInfo.InvariantCulture) != 0,
        _ => true
    };

    /// <summary>
    /// The value as a whole number (enums give their value, digit texts are parsed); 0 otherwise.
    /// </summary>
    public static int ToInt(object value) => value switch
    {
        string text => int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : 0,
        DateTime => 0,
        IConvertible convertible => System.Convert.ToInt32(convertible, CultureInfo.InvariantCulture),
        _ => 0
    };

    /// <summary>
    /// The value of a public property, or null when the object has none of that name.
    /// </summary>
    public static object Property(object item, string name) => item?.GetType().GetProperty(name)?.GetValue(item);
}
