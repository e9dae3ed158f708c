using PelleNix.Core.Events;
using CommunityToolkit.Mvvm.Messaging;

namespace PelleNix.Core;

/// <summary>
/// The framework's application base. OnInitialized runs when the app starts, before its first
/// window is created, so an app sets its resources and MainPage there.
/// </summary>
public class App : Application
{
    /// <summary>
    /// The kind of app that is running; apps assign their own app-type enum value to it.
    /// </summary>
    public static int AppType { get; set; }

    public virtual void OnInitialized()
    {
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
        OnInitialized();
        return base.CreateWindow(activationState);
    }

    protected override void OnSleep()
    {
        base.OnSleep();
        WeakReferenceMessenger.Default.Send(new OnSleepEvent());
    }

    protected override void OnResume()
    {
        base.OnResume();
        WeakReferenceMessenger.Default.Send(new OnResumeEvent());
    }
}
