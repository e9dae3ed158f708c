/*
 * Builds a Mopups popup page in code: a dimmed page holding a white bordered card with a bound
 * title, a close label and a slot for the caller's content. Property callbacks keep the slot and
 * the card's shape in step with ActionsPlaceHolder and PopupMode. Appearance and size changes call
 * SetupPortraitLayout or SetupLandscapeLayout once per orientation change, so subclasses can
 * rearrange the body. DisposePage runs after the page disappears.
 */
using PelleNix.Core.Styles;
using Mopups.Pages;
using Mopups.Services;

namespace PelleNix.Core.Views;

/// <summary>
/// The framework's popup: a title bar with a close button over the content placed in
/// ActionsPlaceHolder. FullScreen fills the screen; every other mode shows a card over the page.
/// </summary>
public class BasePopup : PopupPage
{
    public static readonly BindableProperty PopupTitleProperty = BindableProperty.Create(nameof(PopupTitle), typeof(string), typeof(BasePopup));

    /// <summary>
    /// contentHolder is created by a field initializer, so it exists before any property callback
    /// can reach it.
    /// </summary>
    public static readonly BindableProperty ActionsPlaceHolderProperty = BindableProperty.Create(nameof(ActionsPlaceHolder), typeof(View), typeof(BasePopup),
        propertyChanged: (bindable, _, newValue) => ((BasePopup)bindable).contentHolder.Content = (View)newValue);

    /// <summary>
    /// The default Overlay raises no callback, which is why the constructor calls ApplyMode itself.
    /// </summary>
    public static readonly BindableProperty PopupModeProperty = BindableProperty.Create(nameof(PopupMode), typeof(PopupMode), typeof(BasePopup), PopupMode.Overlay,
        propertyChanged: (bindable, _, _) => ((BasePopup)bindable).ApplyMode());

    private readonly ContentView contentHolder = new();
    private readonly Border card;
    /// <summary>
    /// This is null until the first orientation is applied, so the first call always runs one of
    /// the setup methods.
    /// </summary>
    private bool? isLandscape;

    public string PopupTitle
    {
        get => (string)GetValue(PopupTitleProperty);
        set => SetValue(PopupTitleProperty, value);
    }

    public View ActionsPlaceHolder
    {
        get => (View)GetValue(ActionsPlaceHolderProperty);
        set => SetValue(ActionsPlaceHolderProperty, value);
    }

    public PopupMode PopupMode
    {
        get => (PopupMode)GetValue(PopupModeProperty);
        set => SetValue(PopupModeProperty, value);
    }

    public BasePopup()
    {
        BackgroundColor = AppColors.PoupUpColor;

        var title = new Label { FontSize = Dimens.FontSizeLg, FontAttributes = FontAttributes.Bold, TextColor = AppColors.TextPrimaryColor, VerticalOptions = LayoutOptions.Center };
        // The source is the popup itself, so the title binds whatever BindingContext a subclass
        // sets.
        title.SetBinding(Label.TextProperty, new Binding(nameof(PopupTitle), source: this));
        var close = new Label { Text = "✕", FontSize = Dimens.FontSizeLg, TextColor = AppColors.TextSecondaryColor, VerticalOptions = LayoutOptions.Center };
        // Removes this popup through the Mopups service.
        close.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await MopupService.Instance.RemovePageAsync(this)) });

        var titleBar = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        titleBar.Add(title, 0);
        titleBar.Add(close, 1);

        var layout = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }, RowSpacing = Dimens.SpacingSm };
        layout.Add(titleBar, 0, 0);
        layout.Add(contentHolder, 0, 1);

        card = new Border { BackgroundColor = AppColors.WhiteColor, Padding = Dimens.BasePopupPadding, Content = layout };
        Content = card;
        ApplyMode();
    }

    protected virtual void SetupPortraitLayout()
    {
    }

    protected virtual void SetupLandscapeLayout()
    {
    }

    /// <summary>
    /// Called once the popup has left the screen, after the code that closed it has run on.
    /// </summary>
    public virtual void DisposePage()
    {
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        Dispatcher.Dispatch(DisposePage);
    }

    /// <summary>
    /// The body is built for the display's orientation when the popup first appears, before it is
    /// given a size.
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // The display orientation is used only until a size arrives; once OnSizeAllocated has set
        // a value, later appearances leave it alone.
        if (isLandscape is null) ApplyOrientation(DeviceDisplay.Current.MainDisplayInfo.Orientation == DisplayOrientation.Landscape);
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Calls with a width of zero or less are skipped. A square size counts as portrait because
        // the width must exceed the height.
        if (width > 0) ApplyOrientation(width > height);
    }

    private void ApplyOrientation(bool landscape)
    {
        // Repeated sizes in the same orientation return here, so each setup method runs only on an
        // actual switch.
        if (landscape == isLandscape) return;
        isLandscape = landscape;
        if (landscape) SetupLandscapeLayout();
        else SetupPortraitLayout();
    }

    private void ApplyMode()
    {
        var fullScreen = PopupMode == PopupMode.FullScreen;
        // FullScreen gives no margin, a filling card and square corners; any other mode gives a 16
        // margin, a centred card and an 8 radius.
        card.Margin = fullScreen ? 0 : Dimens.MarginLg;
        card.VerticalOptions = fullScreen ? LayoutOptions.Fill : LayoutOptions.Center;
        card.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = fullScreen ? 0 : Dimens.ButtonCornerRadius };
    }
}
