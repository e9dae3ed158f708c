/*
 * Portrait export view with two tap handlers that copy the Wi-Fi password or network name from the
 * bound ExportVideoViewModel to the system clipboard, then show a localized success message. Each
 * handler does nothing unless the binding context is that view model.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Styles;
using PelleNix.Core.Helpers;
using PelleNix.Utilities.Logger;
using PelleNix.Localization;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace SylaLor.Core.Features;

[System.Diagnostics.CodeAnalysis.SuppressMessage("MAUI", "MAUIG2045:Don't nest ScrollViews. This can result in poor user experience, and most platforms do not support nested scrolling with ScrollView unless you are nesting in the same direction.", Justification = "It is migrated from previous code.")]
public partial class ExportVideoPortrait : ContentView
{
    public ExportVideoPortrait()
    {
        // Loads the XAML-defined layout, which wires the tap gestures to the handlers below.
        InitializeComponent();
    }

    private async void Label_WifiPass_Tapped(object sender, TappedEventArgs e)
    {
        if (BindingContext is ExportVideoViewModel viewModel)
        {
            try
            {
                var messageService = ServiceHelpers.GetService<IDisplayMessage>();
                // Awaiting the copy means the success message appears only after the clipboard
                // write finished without throwing.
                await Clipboard.Default.SetTextAsync(viewModel.WifiPassword);
                messageService.ShowMessageSuccess(LocalizationResourceManager.Current["EXPORT_VIDEO_MESSAGE_COPY_TO_CLIPBOARD"], 5);
            }
            catch (Exception ex)
            {
                // The handler is async void, so an uncaught exception would escape to the UI
                // thread; logging it here contains it.
                Logger.WriteError(nameof(Label_WifiPass_Tapped), ex);
            }
        }
    }

    private async void Label_WifiSSID_Tapped(object sender, TappedEventArgs e)
    {
        if (BindingContext is ExportVideoViewModel viewModel)
        {
            try
            {
                var messageService = ServiceHelpers.GetService<IDisplayMessage>();
                // Same flow as the password handler, but copies the network name.
                await Clipboard.Default.SetTextAsync(viewModel.WifiName);
                messageService.ShowMessageSuccess(LocalizationResourceManager.Current["EXPORT_VIDEO_MESSAGE_COPY_TO_CLIPBOARD"], 5);
            }
            catch (Exception ex)
            {
                Logger.WriteError(nameof(Label_WifiSSID_Tapped), ex);
            }
        }
    }
}
