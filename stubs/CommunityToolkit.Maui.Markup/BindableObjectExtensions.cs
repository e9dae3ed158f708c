// Stand-in for CommunityToolkit.Maui.Markup's binding extensions (the real library is not available here).
namespace CommunityToolkit.Maui.Markup;

public static class BindableObjectExtensions
{
    /// <summary>
    /// Binds <paramref name="targetProperty"/> to <paramref name="path"/> on the binding context
    /// and returns the same object for chaining.
    /// </summary>
    public static TBindable Bind<TBindable>(this TBindable bindable, BindableProperty targetProperty, string path = ".", BindingMode mode = BindingMode.Default, IValueConverter converter = null)
        where TBindable : BindableObject
    {
        bindable.SetBinding(targetProperty, new Binding(path, mode, converter));
        return bindable;
    }
}
