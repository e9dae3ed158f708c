// Stand-in for CommunityToolkit.Maui's Snackbar (the real library is not available here).
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

/// <summary>
/// A short notice at the bottom of the screen. There is one screen, so the snackbar shown last
/// is <see cref="Current"/> until its duration runs out.
/// </summary>
public class Snackbar : ISnackbar
{
    /// <summary>
    /// The snackbar on screen, or null.
    /// </summary>
    public static Snackbar Current { get; private set; }

    public string Text { get; init; }

    public Action Action { get; init; }

    public string ActionButtonText { get; init; }

    public TimeSpan Duration { get; init; }

    public SnackbarOptions VisualOptions { get; init; }

    public static ISnackbar Make(string message, Action action = null, string actionButtonText = "OK", TimeSpan? duration = null, SnackbarOptions visualOptions = null)
    {
        return new Snackbar
        {
            Text = message,
            Action = action,
            ActionButtonText = actionButtonText,
            Duration = duration ?? TimeSpan.FromSeconds(3),
            VisualOptions = visualOptions ?? new SnackbarOptions(),
        };
    }

    public Task Show(CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        Current = this;
        _ = Task.Delay(Duration).ContinueWith(_ => Dismiss());
        return Task.CompletedTask;
    }

    void Dismiss()
    {
        if (Current == this)
        {
            Current = null;
        }
    }
}
