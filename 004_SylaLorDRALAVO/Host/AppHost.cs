using Microsoft.Maui.Dispatching;
using SylaLor.DRALAVO;

namespace SylaLor.Host;

/// <summary>
/// Does what Android does to start the app: the platform's services, MauiProgram.CreateMauiApp()
/// and the application's first window.
/// </summary>
public static class AppHost
{
    public static Application Start()
    {
        HostPlatform.Plug();
        var mauiApp = MauiProgram.CreateMauiApp();
        var application = mauiApp.Services.GetRequiredService<IApplication>();
        IPlatformApplication.Current = new HostApplication(mauiApp.Services, application);
        application.CreateWindow(new ActivationState(new MauiContext(mauiApp.Services)));
        return (Application)application;
    }

    /// <summary>
    /// The page on top: the last modal page, else the window's page.
    /// </summary>
    public static Page ShownPage(Application app)
    {
        var root = app.Windows[0].Page;
        return root?.Navigation.ModalStack.LastOrDefault() ?? root;
    }

    private class HostApplication(IServiceProvider services, IApplication application) : IPlatformApplication
    {
        public IServiceProvider Services { get; } = services;
        public IApplication Application { get; } = application;
    }
}
