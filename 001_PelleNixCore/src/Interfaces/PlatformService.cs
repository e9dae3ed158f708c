/*
 * Thin helpers for main-thread checks, posting actions to the UI thread, and dispatcher timers.
 */
namespace PelleNix.Core.Interfaces;

public class PlatformService : IPlatformService
{
    public bool IsUIThread => MainThread.IsMainThread;

    public void RunOnUIThread(Action action)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            action?.Invoke();
        });
    }
    public void DispatcherTimmer(TimeSpan interval, Func<bool> callback)
    {
        // The timer repeats until the callback returns false.
        Application.Current.Dispatcher.StartTimer(interval, callback);
    }
}
