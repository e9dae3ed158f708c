using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace PelleNix.Utilities.Extensions;

public static class Extensions
{
    /// <summary>
    /// The text of the value's Description attribute, or the value's name when it has none.
    /// </summary>
    public static string ToDescription<T>(this T value) where T : Enum
    {
        var field = value.GetType().GetField(value.ToString());
        return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }

    /// <summary>
    /// Case- and accent-insensitive Contains, so "ha noi" finds "Hà Nội".
    /// </summary>
    public static bool UnSignContains(this string source, string value)
    {
        if (source is null || value is null) return false;
        return RemoveSign(source).Contains(RemoveSign(value), StringComparison.OrdinalIgnoreCase);
    }

    public static void Each<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (var item in source)
        {
            action(item);
        }
    }

    /// <summary>
    /// A copy made through JSON, so it shares no objects with the source.
    /// </summary>
    public static T DeepCopy<T>(this T source)
    {
        return source is null ? default : JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(source));
    }

    private static string RemoveSign(string text)
    {
        var builder = new StringBuilder();
        foreach (var c in text.Normalize(NormalizationForm.FormD))
        {
            if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
            {
                builder.Append(c switch { 'đ' => 'd', 'Đ' => 'D', _ => c });
            }
        }
        return builder.ToString().Normalize(NormalizationForm.FormC);
    }
}
