using System.Reflection;

namespace SylaLor.Core.Styles;

/// <summary>
/// XAML: {gpsstyles:GpsDimensStaticResource key=NAME}, the GpsDimens member of that name, e.g.
/// key=ChangeCameraChannelPopupHeightRequest.
/// </summary>
public class GpsDimensStaticResourceExtension : IMarkupExtension
{
    public string key { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider) =>
        typeof(GpsDimens).GetField(key, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) ?? typeof(GpsDimens).GetProperty(key, BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
}
