/*
 * Shows a title and a message with one accept button that removes the popup through Mopups.
 */
using Mopups.Services;
using PelleNix.Core.Styles;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;

namespace PelleNix.Core.Views;

/// <summary>
/// A message with one button that closes it.
/// </summary>
public class MessagePage : DialogBase
{
    public MessagePage(string title, string message)
    {
        BindingContext = new DialogBaseViewModel { Title = title, Message = message };
        // The button text is read from the localization manager once, when the page is built,
        // rather than bound, so it keeps the language that was current at that moment.
        ActionsPlaceHolder = new Button
        {
            Style = Styles.Styles.ButtonPrimary,
            HeightRequest = Dimens.ButtonHeightSm,
            Text = LocalizationResourceManager.Current["COMMON_BUTTON_ACCEPT"],
            Command = new Command(async () => await MopupService.Instance.RemovePageAsync(this))
        };
    }
}
