using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace PelleNix.Localization
{
    public static class LocalizationExtensions
    {
        /// <summary>
        /// Loads the resource files named in <paramref name="configure"/>, sets the culture (the saved
        /// one when RestoreLatestCulture was called, else vi-VN) and registers the manager for
        /// injection as ILocalizationResourceManager.
        /// </summary>
        public static MauiAppBuilder ConfigureLocalization(this MauiAppBuilder builder, Action<LocalizationSettings> configure)
        {
            var settings = new LocalizationSettings();
            configure?.Invoke(settings);
            settings.Apply(LocalizationResourceManager.Current);

            builder.Services.AddSingleton<ILocalizationResourceManager>(LocalizationResourceManager.Current);
            return builder;
        }
    }
}
