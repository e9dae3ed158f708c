namespace PelleNix.Core.Widgets;

/// <summary>
/// Fluent bindings for labels built in code, e.g. new CustomLabel().BindText(path: "Title").
/// Without a source the label binds to its own BindingContext.
/// </summary>
public static class LabelBindingExtensions
{
    public static TLabel BindText<TLabel>(this TLabel label, string path, object source = null, string stringFormat = null) where TLabel : Label
    {
        label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat, source: source));
        return label;
    }

    public static TLabel BindTextColor<TLabel>(this TLabel label, string path, object source = null) where TLabel : Label
    {
        label.SetBinding(Label.TextColorProperty, new Binding(path, source: source));
        return label;
    }
}
