// Stand-in for Mopups' PopupPage (the real library is not available here).
using Mopups.Interfaces;
using Mopups.Services;

namespace Mopups.Pages;

/// <summary>
/// A page shown over the current page by <see cref="MopupService"/>; here it is pushed as a modal page.
/// </summary>
public class PopupPage : ContentPage
{
    public static readonly BindableProperty HasSystemPaddingProperty =
        BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
        BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty BackgroundInputTransparentProperty =
        BindableProperty.Create(nameof(BackgroundInputTransparent), typeof(bool), typeof(PopupPage), false);

    public static readonly BindableProperty AnimationProperty =
        BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

    public bool HasSystemPadding
    {
        get => (bool)GetValue(HasSystemPaddingProperty);
        set => SetValue(HasSystemPaddingProperty, value);
    }

    public bool CloseWhenBackgroundIsClicked
    {
        get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
        set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
    }

    public bool BackgroundInputTransparent
    {
        get => (bool)GetValue(BackgroundInputTransparentProperty);
        set => SetValue(BackgroundInputTransparentProperty, value);
    }

    public IPopupAnimation Animation
    {
        get => (IPopupAnimation)GetValue(AnimationProperty);
        set => SetValue(AnimationProperty, value);
    }

    /// <summary>
    /// A tap on the dimmed background around the content: closes the popup when
    /// <see cref="OnBackgroundClicked"/> says so.
    /// </summary>
    public async Task SendBackgroundClick()
    {
        if (OnBackgroundClicked())
        {
            await MopupService.Instance.RemovePageAsync(this);
        }
    }

    protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;

    /// <summary>
    /// The back button closes the popup unless a derived page consumes the press.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (MopupService.Instance.PopupStack.Contains(this))
        {
            _ = MopupService.Instance.RemovePageAsync(this);
        }
        return true;
    }
}
