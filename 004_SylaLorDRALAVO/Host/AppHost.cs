using Microsoft.Maui.Animations;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using SylaLor.DRALAVO;

namespace SylaLor.Host;

/// <summary>
/// Does what Android does to start the app: the platform's services, MauiProgram.CreateMauiApp()
/// and the application's first window, on the UI thread.
/// </summary>
public static class AppHost
{
    public static Application Start()
    {
        HostPlatform.Plug();
        return HostUiThread.Invoke(Create);
    }

    private static Application Create()
    {
        var mauiApp = MauiProgram.CreateMauiApp();
        var application = mauiApp.Services.GetRequiredService<IApplication>();
        IPlatformApplication.Current = new HostApplication(mauiApp.Services, application);
        var handler = new HostApplicationHandler();
        handler.SetMauiContext(new MauiContext(mauiApp.Services));
        ((Application)application).Handler = handler;
        // Animations step on the UI thread, as Android's frame callbacks do.
        var ticker = mauiApp.Services.GetRequiredService<IAnimationManager>().Ticker;
        var fire = ticker.Fire;
        ticker.Fire = () => HostUiThread.Post(fire);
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

    /// <summary>
    /// The platform's application handler: it carries the app's MAUI context, where views without
    /// handlers of their own (all of them here) find the animation manager that runs their
    /// animations.
    /// </summary>
    private class HostApplicationHandler() : ElementHandler<IApplication, object>(new PropertyMapper<IApplication>())
    {
        protected override object CreatePlatformElement() => new();
    }

    private class HostApplication(IServiceProvider services, IApplication application) : IPlatformApplication
    {
        public IServiceProvider Services { get; } = services;
        public IApplication Application { get; } = application;
    }
}
