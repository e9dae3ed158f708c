/*
 * Slide-in navigation panel that opens and closes when the bindable IsShow changes, through
 * IsShowChanged calling OpenNavigationSheet or CloseNavigationSheet. Opening shows and fades in
 * the lockBox overlay, then slides MainContent's TranslationX to 0. Closing slides it out to
 * SheetWidth while fading the overlay, and hides the overlay when the slide ends. The tap handler
 * and a right swipe both close it by writing IsShow false.
 */
using PelleNix.Core.Fonts;
using PelleNix.Core.Styles;
using Microsoft.Maui.Controls.Shapes;
using System.Runtime.CompilerServices;

namespace PelleNix.Core.Widgets;

public partial class NavigationSheet : Grid
{
    /// <summary>
    /// Closed offset of the panel: with the default 200, closing moves MainContent.TranslationX
    /// from 0 to 200.
    /// </summary>
    public static readonly BindableProperty SheetWidthProperty =
        BindableProperty.Create(nameof(SheetWidth), typeof(double), typeof(NavigationSheet), 200D, BindingMode.OneWay,
        validateValue: (_, value) => value != null);

    /// <summary>
    /// Two-way, so the handlers writing false flow back to a bound source.
    /// </summary>
    public static readonly BindableProperty IsShowProperty =
        BindableProperty.Create(nameof(IsShow), typeof(bool), typeof(NavigationSheet), false, BindingMode.TwoWay, propertyChanged: IsShowChanged);

    /// <summary>
    /// Slide time in milliseconds for both directions; the overlay fades use 250.
    /// </summary>
    private const uint duration = 500;

    public IList<IView> SheetContent => SheetContentGrid.Children;

    public double SheetWidth
    {
        get => (double)GetValue(SheetWidthProperty);
        set => SetValue(SheetWidthProperty, value);
    }

    public bool IsShow
    {
        get => (bool)GetValue(IsShowProperty);
        set => SetValue(IsShowProperty, value);
    }

    public NavigationSheet()
    {
        this.InitializeComponent();

        // On iOS the root lets touches through itself, while CascadeInputTransparent false keeps
        // its children hit-testable.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            rootElement.InputTransparent = true;
            rootElement.CascadeInputTransparent = false;
        }

        UpdateTheme();
    }

    private void UpdateTheme()
    {
        this.MainContent.BackgroundColor = AppColors.PrimaryColor;
        this.MainContent.Stroke = AppColors.WhiteColor;
    }

    public async Task OpenNavigationSheet()
    {

        // The overlay catches input before fading in, so taps behind the open sheet are blocked.
        lockBox.InputTransparent = false;
        lockBox.IsVisible = true;
        await lockBox.FadeTo(1, 250, Easing.SinInOut);
        // Both slides share one animation name on this sheet, so a new one replaces a running one
        // and starts from the current offset.
        new Animation(callback: x => MainContent.TranslationX = x,
            start: MainContent.TranslationX, end: 0, easing: Easing.SinInOut)
            .Commit(this, nameof(NavigationSheet), 16, duration, finished: (_, __) => { });
    }

    public async Task CloseNavigationSheet()
    {
        new Animation(callback: x => MainContent.TranslationX = x,
            start: MainContent.TranslationX, end: SheetWidth, easing: Easing.SinInOut)
            .Commit(this, nameof(NavigationSheet), 16, duration,
            finished: (_, __) =>
            {
                // Hidden only once the slide ends, so input stays blocked while closing.
                lockBox.InputTransparent = true;
                lockBox.IsVisible = false;

            });
        // The task completes after the 250 ms fade, before the 500 ms slide finishes.
        await lockBox.FadeTo(0, 250, Easing.SinInOut);
    }

    public event EventHandler<bool> Dismissed;

    private void CloseNavigationSheetButton(object sender, TappedEventArgs e)
    {
        IsShow = false;
        // Dismissed is raised only here, not on a swipe.
        Dismissed?.Invoke(this, true);
    }

    private static async void IsShowChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable != null)
        {
            if (bindable is NavigationSheet view)
            {
                if ((bool)newValue) await view.OpenNavigationSheet();
                else await view.CloseNavigationSheet();
            }
        }
    }

    private void SwipeGestureRecognizer_Swiped(object sender, SwipedEventArgs e)
    {
        switch (e.Direction)
        {
            // Only a rightward swipe, the direction the panel leaves in, closes it.
            case SwipeDirection.Right:
                IsShow = false;
                break;
        }
    }
}
