namespace PelleNix.Core.Helpers;

/// <summary>
/// Captures the app's service provider while the app is built, so code that is not created by the
/// container (pages, popups, helpers) can resolve services.
/// </summary>
public class ServiceHelpers : IMauiInitializeService
{
    public static IServiceProvider Services { get; private set; }

    public void Initialize(IServiceProvider services)
    {
        Services = services;
    }

    public static T GetService<T>()
    {
        return Services.GetService<T>();
    }
}
