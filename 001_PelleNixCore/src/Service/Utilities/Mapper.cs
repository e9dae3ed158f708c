/*
 * Builds a new object of the target type and copies values from the source's same-named public
 * readable properties. Simple IConvertible values are converted where the types differ, and
 * everything else is skipped.
 */
using System.Collections;
using System.Reflection;

namespace PelleNix.Service.Utilities;

public class Mapper : IMapper
{
    public T MapProperties<T>(object source) where T : new()
    {
        // A null source returns default, which is null for a class T, without creating an object.
        if (source is null) return default;
        var target = new T();
        foreach (var targetProperty in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!targetProperty.CanWrite || targetProperty.GetIndexParameters().Length > 0) continue;
            var sourceProperty = source.GetType().GetProperty(targetProperty.Name, BindingFlags.Public | BindingFlags.Instance);
            if (sourceProperty is null || !sourceProperty.CanRead || sourceProperty.GetIndexParameters().Length > 0) continue;
            var value = sourceProperty.GetValue(source);
            // Assignable values and null are set directly, so reference-typed values end up shared
            // between source and target.
            if (value is null || targetProperty.PropertyType.IsInstanceOfType(value))
            {
                targetProperty.SetValue(target, value);
            }
            else if (value is IConvertible && (Nullable.GetUnderlyingType(targetProperty.PropertyType) ?? targetProperty.PropertyType) is { } type && typeof(IConvertible).IsAssignableFrom(type) && !type.IsEnum)
            {
                // For example, an int 5 into a long? property becomes 5L, and the string 12 into
                // an int gives 12. Enum targets are left untouched, and text that does not parse
                // makes Convert.ChangeType throw.
                targetProperty.SetValue(target, Convert.ChangeType(value, type));
            }
        }
        return target;
    }

    public List<T> MapListProperties<T>(IEnumerable source) where T : new()
    {
        // A null source gives an empty list rather than null.
        return source?.Cast<object>().Select(MapProperties<T>).ToList() ?? [];
    }
}
