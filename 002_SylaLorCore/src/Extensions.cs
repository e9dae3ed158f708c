/*
 * Configures the MAUI app in one fluent chain: it adds core mobile setup, controls, maps, popups
 * and the community toolkit, then registers services and pages, font aliases and localization
 * resources. ConfigureServices adds the core and SylaLor service sets before the interface
 * registrations.
 */
using System.Collections.Generic;
using PelleNix.Core;
using PelleNix.Localization;
using PelleNix.Service;
using SylaLor.Core.Features;
using SylaLor.Core.Handlers;
using SylaLor.Service;
using Mopups.Hosting;
using CommunityToolkit.Maui;

namespace SylaLor.Core;

public static class Extensions
{
    public static MauiAppBuilder Configure(this MauiAppBuilder builder)
    {
        builder
            .ConfigureMobileCore()
            .UseControls()
            .UseMaps()
            .ConfigureMopups()
            .UseMauiCommunityToolkit()
            .ConfigureServices()
            .ConfigurePages()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("Roboto-Medium.ttf", "FontFamilyMedium");
                fonts.AddFont("Roboto-Regular.ttf", "FontFamilyRegular");
                fonts.AddFont("Roboto-Bold.ttf", "FontFamilyBold");

                fonts.AddFont("icomoon.ttf", "MyIconFont");              
            })              
            .ConfigureLocalization(settings =>
            {
                // Both language files are added before the latest culture is restored.
                settings.AddResource(new List<string>() { "us.json", "vn.json" });
                settings.RestoreLatestCulture();
            });

        return builder;
    }
    private static MauiAppBuilder ConfigureServices(this MauiAppBuilder builder)
    {
        builder.Services.AddServicesCore();
        builder.Services.AddServicesSylaLor();

        // Called as a static method on the service collection, after both service sets are added.
        SylaLor.Core.Interfaces.Extensions.ConfigureService(builder.Services);

        return builder;
    }
}
