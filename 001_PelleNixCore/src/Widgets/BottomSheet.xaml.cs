/*
 * A slide-up sheet control driven by the bindable IsShow flag: each change runs IsShowChanged,
 * which awaits either the open or the close routine. Opening shows a background fader, slides
 * MainContent to a zero vertical offset and fades the fader in. Closing reverses this and hides
 * both elements when the slide ends. The close button sets IsShow to false and raises Dismissed,
 * so it takes the same path as an external change.
 */
using System.Threading.Tasks;
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

public partial class BottomSheet
{
    /// <summary>
    /// Slide length in milliseconds; the fader fades use a fixed 250 instead.
    /// </summary>
    private const uint duration = 500;
    
    /// <summary>
    /// Also the distance the sheet slides down on close: with the default 360, MainContent ends 360
    /// units below its open offset of 0.
    /// </summary>
    public static readonly BindableProperty SheetHeightProperty =
        BindableProperty.Create(
            nameof(SheetHeight),
            typeof(double),
            typeof(BottomSheet),
            360d,
            BindingMode.OneWay,
            propertyChanged: null, validateValue: (
                (bindable, value) => value is not null));

    /// <summary>
    /// Two-way, so the close button's write of false reaches a bound source.
    /// </summary>
    public static readonly BindableProperty IsShowProperty =
        BindableProperty.Create(
            nameof(IsShow),
            typeof(bool),
            typeof(BottomSheet),
            false,
            BindingMode.TwoWay,

            propertyChanged: IsShowChanged);
    public static readonly BindableProperty IsShowCloseButtonProperty =
        BindableProperty.Create(
            nameof(IsShowCloseButton),
            typeof(bool),
            typeof(BottomSheet),
            true,
            BindingMode.TwoWay,
            propertyChanged: IsShowCloseButtonChanged);

    public event EventHandler<bool> Dismissed;
    public IList<IView> BottomSheetContent => BottomSheetContentGrid.Children;
    public double SheetHeight
    {
        get => (double)GetValue(SheetHeightProperty);
        set => SetValue(SheetHeightProperty, value);
    }

    public bool IsShow
    {
        get => (bool)GetValue(IsShowProperty);
        set => SetValue(IsShowProperty, value);
    }
    public bool IsShowCloseButton
    {
        get => (bool)GetValue(IsShowCloseButtonProperty);
        set => SetValue(IsShowCloseButtonProperty, value);
    }

    private void UpdateTheme()
    {
        MainContent.BackgroundColor = AppColors.WhiteColor;
        MainContent.Stroke = AppColors.PrimaryColor;
    }

    public BottomSheet()
    {
        InitializeComponent();

        UpdateTheme();
    }
    
    public async Task OpenBottomSheet()
    {
        BackgroundFader.IsVisible = true;
        Animation openAnimation = new(
            v => MainContent.TranslationY = v,
            MainContent.TranslationY,
            0,
            Easing.SinInOut
        );
        // Open and close commit under the same name on this control, so a new slide replaces one
        // still running; frames come every 16 ms.
        openAnimation.Commit(this, nameof(BottomSheet), 16, duration, null, (_, __) => { });
        await BackgroundFader.FadeTo(1, 250, Easing.SinInOut);
        // Runs only after the 250 ms fade finishes, while the 500 ms slide is still moving.
        BottomSheetControlRoot.IsVisible = true;
    }

    public async Task CloseBottomSheet()
    {
        // Awaited first, so the sheet starts sliding down only after the backdrop has faded out.
        await BackgroundFader.FadeTo(0, 250, Easing.SinInOut);
        Animation openAnimation = new(
            v => MainContent.TranslationY = v,
            MainContent.TranslationY,
            SheetHeight,
            Easing.SinInOut
        );

        // Hiding happens in the finished callback, after this method has already returned, so the
        // elements stay visible until the sheet reaches SheetHeight.
        openAnimation.Commit(this, nameof(BottomSheet), 16, duration, null, (_, __) =>
        {
            BackgroundFader.IsVisible = false;
            BottomSheetControlRoot.IsVisible = false;
        });
    }

    private void CloseBottomSheetButton(object sender, EventArgs e)
    {
        IsShow = false;
        Dismissed?.Invoke(this, true);
    }

    /// <summary>
    /// Any bindable that is not a BottomSheet is ignored.
    /// </summary>
    private static async void IsShowChanged(
        BindableObject bindable,
        object oldValue,
        object newValue)
    {
        if (bindable is BottomSheet bottomSheet)
        {
            if ((bool)newValue)
            {
                await bottomSheet.OpenBottomSheet();
            }
            else
            {
                await bottomSheet.CloseBottomSheet();
            }
        }
    }
    private static void IsShowCloseButtonChanged(
        BindableObject bindable,
        object oldValue,
        object newValue)
    {
        if (bindable is BottomSheet bottomSheet)
        {
            if ((bool)newValue)
            {
                bottomSheet.backbutton.IsVisible = true;
            }
            else
            {
                bottomSheet.backbutton.IsVisible = false;
            }
        }
    }
}
