/*
 * Registers the app's services on the MAUI builder and returns the same builder so calls can be
 * chained. Most entries are singletons shared for the app's lifetime, while INavigationService and
 * ViewModelBaseServices are transient, giving each resolution a fresh instance. The platform
 * interfaces are bound directly to the Android implementations under Platforms/Droid.
 */
using PelleNix.Biometric;
using PelleNix.Core.Helpers;
using PelleNix.Core.Platforms.Droid.DependencyServices;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Maui.Storage;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Storage;

namespace PelleNix.Core.Interfaces
{
    public static class Extensions
    {
        public static MauiAppBuilder ConfigureService(this MauiAppBuilder builder)
        {
            #region Register required Services

            // MAUI runs IMauiInitializeService registrations once the app is built, so
            // ServiceHelpers is initialized at startup rather than on first request.
            builder.Services.AddSingleton<IMauiInitializeService, ServiceHelpers>();

            // These register the existing platform default instances, so the container hands out
            // the same objects as the static accessors.
            builder.Services.AddSingleton(AppInfo.Current);
            builder.Services.AddSingleton(Preferences.Default);
            builder.Services.AddSingleton(SecureStorage.Default);
            builder.Services.AddSingleton(FileSaver.Default);

            builder.Services.AddSingleton<IPlatformService, PlatformService>();
            builder.Services.AddSingleton<IDialogPopupService, DialogPopupService>();
            builder.Services.AddSingleton<IDisplayMessage, DisplayMessage>();
            builder.Services.AddSingleton<INetworkConnectivity, NetworkConnectivity>();
            builder.Services.AddSingleton<ISettingService, SettingService>();
            // The biometric service is likewise the library's shared Default instance, not one
            // constructed by the container.
            builder.Services.AddSingleton<IBiometric>(BiometricAuthenticationService.Default);

            //Navigation & services
            builder.Services.AddTransient<INavigationService, NavigationService>();
            builder.Services.AddTransient<ViewModelBaseServices>();

            //Platform dependency injection
            builder.Services.AddSingleton<IHUDProvider, AndroidHUDService>();
            builder.Services.AddSingleton<IPlatformSettingsService, PlatformSettingsService>();
            builder.Services.AddSingleton<IScreenOrientServices, ScreenOrientServices>();
            builder.Services.AddSingleton<IKeyboardHelper, DroidKeyboardHelper>();
            builder.Services.AddSingleton<IStreamingAudioPlayer, StreamingAudioPlayer>();
            builder.Services.AddSingleton<ISaveFileExcelService, SaveFileExcelService>();
            builder.Services.AddSingleton<IBatteryService, BatteryService>();
			#endregion

			return builder;
        }
    }
}
