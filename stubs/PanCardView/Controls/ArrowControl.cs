// Stand-in for PanCardView's arrow controls (the real library is not available here).
using System.ComponentModel;

namespace PanCardView.Controls;

/// <summary>
/// An arrow over its parent <see cref="CarouselView"/>: a tap moves the carousel one item. It
/// shows only where there is an item to move to, and fades after
/// <see cref="ToFadeDuration"/> milliseconds when that is above zero.
/// </summary>
public abstract class ArrowControl : ContentView
{
    public static readonly BindableProperty ToFadeDurationProperty =
        BindableProperty.Create(nameof(ToFadeDuration), typeof(int), typeof(ArrowControl), 0);

    readonly int step;
    CarouselView carousel;
    int shownCount;

    protected ArrowControl(bool isRight)
    {
        step = isRight ? 1 : -1;
        HorizontalOptions = isRight ? LayoutOptions.End : LayoutOptions.Start;
        VerticalOptions = LayoutOptions.Center;
        Content = new Label { Text = isRight ? "›" : "‹", FontSize = 40, TextColor = Colors.White, Padding = 10 };
        GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => carousel?.Move(step)) });
    }

    public int ToFadeDuration
    {
        get => (int)GetValue(ToFadeDurationProperty);
        set => SetValue(ToFadeDurationProperty, value);
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        if (carousel is not null)
        {
            carousel.PropertyChanged -= OnCarouselPropertyChanged;
        }
        carousel = Parent as CarouselView;
        if (carousel is not null)
        {
            carousel.PropertyChanged += OnCarouselPropertyChanged;
        }
        Show();
    }

    void OnCarouselPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(CarouselView.SelectedIndex) or nameof(CarouselView.ItemsSource))
        {
            Show();
        }
    }

    void Show()
    {
        var index = (carousel?.SelectedIndex ?? -1) + step;
        IsVisible = carousel is not null && carousel.SelectedIndex >= 0 && index >= 0 && index < carousel.ItemsCount;
        Opacity = 1;
        var shown = ++shownCount;
        if (ToFadeDuration > 0)
        {
            Dispatcher?.DispatchDelayed(TimeSpan.FromMilliseconds(ToFadeDuration), () =>
            {
                if (shown == shownCount)
                {
                    Opacity = 0;
                }
            });
        }
    }
}
