/*
 * Builds a two-button confirmation whose buttons call commands on ConfirmPageViewModel by name.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.ViewModels;

namespace PelleNix.Core.Views;

/// <summary>
/// A confirmation with a cancel and an accept button; GetResult gives true or false.
/// </summary>
public class ConfirmPage : DialogBase
{
    public ConfirmPage(string title, string message, string acceptButton)
    {
        BindingContext = new ConfirmPageViewModel { Title = title, Message = message };

        var cancel = new Button { Style = Styles.Styles.CancelButton, HeightRequest = Dimens.ButtonHeightSm };
        // The command names are resolved on the BindingContext at run time, so they must match the
        // view model's command properties.
        cancel.SetBinding(Button.CommandProperty, "DestroyCommand");
        var accept = new Button { Style = Styles.Styles.ButtonPrimary, HeightRequest = Dimens.ButtonHeightSm, Text = acceptButton };
        accept.SetBinding(Button.CommandProperty, "AgreeCommand");

        // Two star columns give both buttons equal width.
        var actions = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) }, ColumnSpacing = Dimens.SpacingMd };
        actions.Add(cancel, 0);
        actions.Add(accept, 1);
        ActionsPlaceHolder = actions;
    }
}
