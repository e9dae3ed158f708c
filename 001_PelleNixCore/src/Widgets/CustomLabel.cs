/*
 * Shows the text of a localization key on a label: whenever ContentKey changes, Text is either
 * cleared or rebound to what LocalizationResourceManager.Current supplies for the new key.
 */
using PelleNix.Localization;

namespace PelleNix.Core.Widgets;

/// <summary>
/// The framework's label. Setting ContentKey shows that localization key's text, which follows
/// language changes.
/// </summary>
public class CustomLabel : Label
{
    public static readonly BindableProperty ContentKeyProperty = BindableProperty.Create(nameof(ContentKey), typeof(string), typeof(CustomLabel),
        propertyChanged: OnContentKeyChanged);

    public string ContentKey
    {
        get => (string)GetValue(ContentKeyProperty);
        set => SetValue(ContentKeyProperty, value);
    }

    private static void OnContentKeyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var label = (CustomLabel)bindable;
        // A null or empty key drops the localization binding first, so the null written to Text
        // next is not overwritten by it.
        if (string.IsNullOrEmpty(newValue as string))
        {
            label.RemoveBinding(TextProperty);
            label.Text = null;
            return;
        }
        label.SetBinding(TextProperty, LocalizationResourceManager.Current.GetBindingValue((string)newValue));
    }
}
