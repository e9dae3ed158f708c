// Stand-in for Mopups' hosting extension (the real library is not available here).
namespace Mopups.Hosting;

public static class AppHostBuilderExtensions
{
    /// <summary>
    /// Popups are shown as modal pages here, so nothing needs registering.
    /// </summary>
    public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder) => builder;
}
