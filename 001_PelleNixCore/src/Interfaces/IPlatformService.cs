/*
 * Contract for checking for and dispatching to the UI thread, and for a timer whose callback
 * returns a bool.
 */
namespace PelleNix.Core.Interfaces;

public interface IPlatformService
{
    bool IsUIThread { get; }

    void RunOnUIThread(Action action);

    void DispatcherTimmer(TimeSpan interval, Func<bool> callback);
}
