/*
 * Registers the app's platform service implementations on the given IServiceCollection and returns
 * that same collection so the call can chain.
 */
using SylaLor.Core.Interfaces;
using SylaLor.Core.Platforms.Android.DependencyServices;

using PelleNix.Core.Interfaces;

using Microsoft.Extensions.DependencyInjection;

namespace SylaLor.Core.Interfaces
{
    public static class Extensions
    {
        public static IServiceCollection ConfigureService(this IServiceCollection services)
        {
            services.AddSingleton<IGpsSettingsService, GpsSettingsService>();
            // Transient, so each resolve builds a new NavigateMenuService, unlike the singletons
            // here, which share one instance per container.
            services.AddTransient<INavigateMenuService, NavigateMenuService>();
            services.AddSingleton<IToggleTabbedPageService, ToggleTabbedPageService>();

            services.AddSingleton<IMediaElementScreenshotService, MediaElementScreenshotService>();

            //Captcha Service
            services.AddSingleton<IReCaptchaService, ReCaptchaService>();

            services.AddSingleton<ICameraSnapShotServices, CameraSnapShotServices>();

            return services;
        }
    }
}
