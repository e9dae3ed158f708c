/*
 * Shows a progress HUD for the lifetime of a using block: the constructor schedules the display
 * after 100 ms, and disposing dismisses it.
 */
namespace PelleNix.Core.Interfaces;

public class HUDService : IDisposable
{
    private bool _cancel;
    private readonly IHUDProvider _provider;

    public HUDService(string message = "")
    {
        _provider = Helpers.ServiceHelpers.GetService<IHUDProvider>();

        StartHUD(message);
    }

    private async void StartHUD(string message)
    {
        // If disposal lands within this delay, nothing is shown.
        await Task.Delay(100);
        if (_cancel)
        {
            _cancel = false;
            return;
        }

        _cancel = false;
        _provider.DisplayProgress(message);
    }

    public void Dispose()
    {
        _cancel = true;
        _provider.Dismiss();
    }
}
