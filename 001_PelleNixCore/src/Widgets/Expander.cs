/*
 * Shows a tappable header with a body under it. IsExpanded alone decides whether the body is
 * visible; tapping the header flips it, and the body fades in when Animated is set.
 */
namespace PelleNix.Core.Widgets;

/// <summary>
/// A header over a body: tapping the header shows or hides the body (IsExpanded).
/// </summary>
public class Expander : ContentView
{
    /// <summary>
    /// TwoWay, so a tap's flip reaches a bound view model; setting the value from outside changes
    /// visibility without any fade.
    /// </summary>
    public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
        propertyChanged: (bindable, _, newValue) => ((Expander)bindable).body.IsVisible = (bool)newValue);
    public static readonly BindableProperty HeaderContentProperty = BindableProperty.Create(nameof(HeaderContent), typeof(View), typeof(Expander),
        propertyChanged: (bindable, _, newValue) => ((Expander)bindable).header.Content = (View)newValue);
    public static readonly BindableProperty BodyContentProperty = BindableProperty.Create(nameof(BodyContent), typeof(View), typeof(Expander),
        propertyChanged: (bindable, _, newValue) => ((Expander)bindable).body.Content = (View)newValue);

    private readonly ContentView header = new();
    /// <summary>
    /// Starts hidden to match the default false, since the property-changed callback does not run
    /// for a default.
    /// </summary>
    private readonly ContentView body = new() { IsVisible = false };

    public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
    public View HeaderContent { get => (View)GetValue(HeaderContentProperty); set => SetValue(HeaderContentProperty, value); }
    public View BodyContent { get => (View)GetValue(BodyContentProperty); set => SetValue(BodyContentProperty, value); }
    /// <summary>
    /// Fades the body in when it opens.
    /// </summary>
    public bool Animated { get; set; }

    public Expander()
    {
        header.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Toggle) });
        Content = new VerticalStackLayout { Children = { header, body } };
    }

    private void Toggle()
    {
        IsExpanded = !IsExpanded;
        if (IsExpanded && Animated)
        {
            // Opacity goes to zero before the fade so the body starts invisible; FadeTo is not
            // awaited, so Toggle returns while the fade runs.
            body.Opacity = 0;
            body.FadeTo(1);
        }
    }
}
