/*
 * Builds the MAUI app with DRALAVOApp as its application class and the Community Toolkit enabled,
 * then calls builder.Configure() before Build().
 */
using CommunityToolkit.Maui;
using Microsoft.Extensions.Logging;
using SylaLor.Core;
using SylaLor.Core.Features;

namespace SylaLor.DRALAVO;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp
            .CreateBuilder().UseMauiApp<DRALAVOApp>()
            .UseMauiCommunityToolkit();
        builder.Configure();
        return builder.Build();
    }
}
