/*
 * Contract for modal dialogs: confirmation and action dialogs complete with a bool, the action
 * sheet completes with a string, and message dialogs complete with no result.
 */
namespace PelleNix.Core.Interfaces
{
    public interface IDialogPopupService
    {
        /// <summary>
        /// The accept button label defaults to null when omitted.
        /// </summary>
        Task<bool> ShowConfirmationDialogAsync(string title, string message, string acceptButton = null);

        Task ShowMessageDialogAsync(string title, string message);

        Task<bool> ShowActionDialogAsync(string title, string message, string acceptButton, string cancelButton);

        /// <summary>
        /// Any number of button labels can follow the cancel label.
        /// </summary>
        Task<string> ShowActionSheetDialog(string title, string message, string cancelButton, params string[] buttons);
    }
}
