using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace PelleNix.Localization
{
    /// <summary>
    /// XAML: {localization:Translate KEY} or {localization:Translate Text=KEY}. Gives a binding
    /// that follows the current culture; it needs no service provider.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension<BindingBase>
    {
        public string Text { get; set; }

        public BindingBase ProvideValue(IServiceProvider serviceProvider)
        {
            // A key class member written without x:Static ("prefix:Class.MEMBER") arrives as plain
            // text; its member name is the key.
            var key = Text != null && Text.Contains(':') ? Text.Substring(Text.LastIndexOf('.') + 1) : Text;
            return LocalizationResourceManager.Current.GetBindingValue(key);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
