/*
 * Shows colored snackbar messages for four severities: error, info, success and warning. Each
 * method builds the same snackbar styling and differs only in its background color from AppColors.
 * Each posts its work to the main thread, so a caller on any thread returns at once without
 * waiting for the snackbar to appear or close. The time argument is in seconds and defaults to 5.
 */
using PelleNix.Core.Styles;

using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;

using Microsoft.Maui.Graphics;

namespace PelleNix.Core.Interfaces;

public class DisplayMessage : IDisplayMessage
{
    public void ShowMessageError(string message, int time = 5)
    {
        // Marshals to the UI thread because the snackbar is built and shown there; the async
        // lambda makes this fire-and-forget, so the caller gets no task and no exception back.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            CancellationTokenSource cancellationTokenSource = new();

            SnackbarOptions snackbarOptions = new()
            {
                BackgroundColor = AppColors.RedColor,
                TextColor = AppColors.WhiteColor,
                CornerRadius = new CornerRadius(10),
                Font = Microsoft.Maui.Font.SystemFontOfSize(14),
            };

            // Seconds become the display span, e.g. time = 3 keeps the message up for three
            // seconds; zero or negative values pass through unchecked.
            TimeSpan duration = TimeSpan.FromSeconds(time);
            var snackbar = Snackbar.Make(message, duration: duration, visualOptions: snackbarOptions);

            await snackbar.Show(cancellationTokenSource.Token);
        });
    }

    public void ShowMessageInfo(string message, int time = 5)
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            CancellationTokenSource cancellationTokenSource = new();

            // Same layout as the error snackbar; only the primary background color differs.
            SnackbarOptions snackbarOptions = new()
            {
                BackgroundColor = AppColors.PrimaryColor,
                TextColor = AppColors.WhiteColor,
                CornerRadius = new CornerRadius(10),
                Font = Microsoft.Maui.Font.SystemFontOfSize(14),
            };

            TimeSpan duration = TimeSpan.FromSeconds(time);
            var snackbar = Snackbar.Make(message, duration: duration, visualOptions: snackbarOptions);

            await snackbar.Show(cancellationTokenSource.Token);
        });
    }

    public void ShowMessageSuccess(string message, int time = 5)
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            CancellationTokenSource cancellationTokenSource = new();

            // Green background marks success; everything else matches the other three methods.
            SnackbarOptions snackbarOptions = new()
            {
                BackgroundColor = AppColors.GreenColor,
                TextColor = AppColors.WhiteColor,
                CornerRadius = new CornerRadius(10),
                Font = Microsoft.Maui.Font.SystemFontOfSize(14),
            };

            TimeSpan duration = TimeSpan.FromSeconds(time);
            var snackbar = Snackbar.Make(message, duration: duration, visualOptions: snackbarOptions);

            await snackbar.Show(cancellationTokenSource.Token);
        });
    }

    public void ShowMessageWarning(string message, int time = 5)
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            CancellationTokenSource cancellationTokenSource = new();

            // Orange background marks a warning; text color, corner radius and 14-point font stay
            // shared.
            SnackbarOptions snackbarOptions = new()
            {
                BackgroundColor = AppColors.OrangeColor,
                TextColor = AppColors.WhiteColor,
                CornerRadius = new CornerRadius(10),
                Font = Microsoft.Maui.Font.SystemFontOfSize(14),
            };

            TimeSpan duration = TimeSpan.FromSeconds(time);
            var snackbar = Snackbar.Make(message, duration: duration, visualOptions: snackbarOptions);

            await snackbar.Show(cancellationTokenSource.Token);
        });
    }

}
