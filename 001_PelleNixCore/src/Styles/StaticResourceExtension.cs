using System.Reflection;

namespace PelleNix.Core.Styles;

/// <summary>
/// XAML: {styles:StaticResource key=NAME}, the AppColors or Styles member of that name, e.g.
/// key=WhiteColor or key=CancelButton.
/// </summary>
public class StaticResourceExtension : IMarkupExtension
{
    public string key { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider) => ReadStatic(typeof(AppColors), key) ?? ReadStatic(typeof(Styles), key);

    /// <summary>
    /// The value of the public static field or property of that name, or null.
    /// </summary>
    internal static object ReadStatic(Type type, string name)
    {
        const BindingFlags flags = BindingFlags.Public | BindingFlags.Static;
        return type.GetField(name, flags)?.GetValue(null) ?? type.GetProperty(name, flags)?.GetValue(null);
    }
}

/// <summary>
/// XAML: {styles:DimensStaticResource key=NAME}, the Dimens member of that name, e.g. key=PaddingSm.
/// </summary>
public class DimensStaticResourceExtension : IMarkupExtension
{
    public string key { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider) => StaticResourceExtension.ReadStatic(typeof(Dimens), key);
}
