// Stand-in for FFImageLoading.Maui's ServiceHelper (the real library is not available here).
namespace FFImageLoading.Helpers;

public static class ServiceHelper
{
    /// <summary>
    /// Resolves a service from the running app's container.
    /// </summary>
    public static T GetService<T>()
    {
        var services = IPlatformApplication.Current?.Services ?? Application.Current?.Handler?.MauiContext?.Services;
        return (T)services.GetService(typeof(T));
    }
}
