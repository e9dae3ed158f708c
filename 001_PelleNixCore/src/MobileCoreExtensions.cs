using PelleNix.Core.Interfaces;

namespace PelleNix.Core;

public static class MobileCoreExtensions
{
    /// <summary>
    /// Sets up the framework: its services and the device services behind its interfaces.
    /// </summary>
    public static MauiAppBuilder ConfigureMobileCore(this MauiAppBuilder builder)
    {
        return builder.ConfigureService();
    }
}
