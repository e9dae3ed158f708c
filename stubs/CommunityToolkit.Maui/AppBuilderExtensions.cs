// Stand-in for CommunityToolkit.Maui's hosting extension (the real library is not available here).
namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    /// <summary>
    /// The stand-in's views and services need no handlers or registrations.
    /// </summary>
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
