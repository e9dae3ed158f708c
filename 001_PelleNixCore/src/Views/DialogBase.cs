using PelleNix.Core.Styles;
using PelleNix.Core.ViewModels;
using Mopups.Pages;

namespace PelleNix.Core.Views;

/// <summary>
/// A dialog card showing its view model's Title and Message above the buttons placed in
/// ActionsPlaceHolder. GetResult completes when a button answers the dialog.
/// </summary>
public class DialogBase : PopupPage
{
    public static readonly BindableProperty ActionsPlaceHolderProperty = BindableProperty.Create(nameof(ActionsPlaceHolder), typeof(View), typeof(DialogBase),
        propertyChanged: (bindable, _, newValue) => ((DialogBase)bindable).actionsHolder.Content = (View)newValue);

    private readonly ContentView actionsHolder = new();

    public View ActionsPlaceHolder
    {
        get => (View)GetValue(ActionsPlaceHolderProperty);
        set => SetValue(ActionsPlaceHolderProperty, value);
    }

    public DialogBase()
    {
        BackgroundColor = AppColors.PoupUpColor;
        CloseWhenBackgroundIsClicked = false;

        var title = new Label { Style = Styles.Styles.TitleLabel, HorizontalOptions = LayoutOptions.Center };
        title.SetBinding(Label.TextProperty, nameof(DialogBaseViewModel.Title));
        var message = new Label { FontSize = Dimens.FontSizeMd, TextColor = AppColors.TextPrimaryColor, HorizontalTextAlignment = TextAlignment.Center };
        message.SetBinding(Label.TextProperty, nameof(DialogBaseViewModel.Message));

        Content = new Border
        {
            BackgroundColor = AppColors.WhiteColor,
            Margin = Dimens.MarginLg,
            Padding = Dimens.BasePopupPadding,
            VerticalOptions = LayoutOptions.Center,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Dimens.ButtonCornerRadius },
            Content = new VerticalStackLayout { Spacing = Dimens.SpacingMd, Children = { title, message, actionsHolder } }
        };
    }

    /// <summary>
    /// The answer: true or false for a confirmation, the chosen caption for an action sheet.
    /// </summary>
    public Task<object> GetResult()
    {
        return ((DialogBaseViewModel)BindingContext).GetProccess();
    }
}
