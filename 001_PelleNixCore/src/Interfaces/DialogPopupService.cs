/*
 * Shows modal popups through the Mopups service and, for the confirm, action and action-sheet
 * variants, waits for the user's answer. Each waiting method follows the same order: build the
 * page, push it, await the page's GetResult, pop all popups, then cast or check the result.
 */
using PelleNix.Core.Views;
using PelleNix.Localization;
using Mopups.Services;

namespace PelleNix.Core.Interfaces
{
    public class DialogPopupService : IDialogPopupService
    {
        public async Task<bool> ShowConfirmationDialogAsync(string title, string message, string? acceptButton = null)
        {
            if (string.IsNullOrEmpty(acceptButton))
            {
                // A null or empty acceptButton falls back to the localized COMMON_BUTTON_ACCEPT
                // text.
                acceptButton = LocalizationResourceManager.Current["COMMON_BUTTON_ACCEPT"];
            }

            var confirmationDialog = new ConfirmPage(title, message, acceptButton);
            await MopupService.Instance.PushAsync(confirmationDialog);
            var result = await confirmationDialog.GetResult();

            // PopAllAsync clears the whole popup stack, so any other popup open at this point
            // closes too.
            await MopupService.Instance.PopAllAsync();
            return (bool)result;
        }

        public async Task ShowMessageDialogAsync(string title, string message)
        {
            // Show popup message
            var dialog = new MessagePage(title, message);
            // Returns as soon as the page is pushed; no result is awaited and the popup is not
            // popped here.
            await MopupService.Instance.PushAsync(dialog);
        }

        public async Task<bool> ShowActionDialogAsync(string title, string message, string acceptButton, string cancelButton)
        {
            var confirmationDialog = new ActionPage(title, message, acceptButton, cancelButton);
            await MopupService.Instance.PushAsync(confirmationDialog);
            var result = await confirmationDialog.GetResult();

            await MopupService.Instance.PopAllAsync();
            return (bool)result;
        }

        public async Task<string> ShowActionSheetDialog(string title, string message, string cancelButton, params string[] buttons)
        {
            var confirmationDialog = new ActionSheetPage(title, message, cancelButton, buttons);
            await MopupService.Instance.PushAsync(confirmationDialog);
            var result = await confirmationDialog.GetResult();

            await MopupService.Instance.PopAllAsync();
            // A null or non-string result gives null to the caller.
            if (result != null && result is string)
                return (string)result;

            return null;
        }
    }
}
