/*
 * Gives XAML a binding to LocalizationResourceManager.Current's indexer for Key, so the text is
 * read again on each culture change; the service provider is not used.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace PelleNix.Localization
{
    /// <summary>
    /// XAML: {localization:LangResource Key=KEY}; the same binding as TranslateExtension gives.
    /// </summary>
    public class LangResourceExtension : IMarkupExtension<BindingBase>
    {
        public string Key { get; set; }

        /// <summary>
        /// An unknown Key shows the key itself, because GetValue falls back to it.
        /// </summary>
        public BindingBase ProvideValue(IServiceProvider serviceProvider) => LocalizationResourceManager.Current.GetBindingValue(Key);

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
