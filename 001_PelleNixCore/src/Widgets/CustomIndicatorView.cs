using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A bar of Count equal segments in which the segment at Position is highlighted, showing which
/// page of a carousel is in view.
/// </summary>
public class CustomIndicatorView : ContentView
{
    public static readonly BindableProperty CountProperty = BindableProperty.Create(nameof(Count), typeof(int), typeof(CustomIndicatorView), 0,
        propertyChanged: (bindable, _, _) => ((CustomIndicatorView)bindable).BuildSegments());
    public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CustomIndicatorView), 0,
        propertyChanged: (bindable, _, _) => ((CustomIndicatorView)bindable).UpdateSegments());

    private readonly Grid segments = new() { ColumnSpacing = Dimens.SpacingXs };

    public int Count { get => (int)GetValue(CountProperty); set => SetValue(CountProperty, value); }
    public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }

    public CustomIndicatorView()
    {
        Content = segments;
    }

    /// <summary>
    /// Highlights the segment of the given page.
    /// </summary>
    public void MoveTo(int position) => Position = position;

    private void BuildSegments()
    {
        segments.Clear();
        segments.ColumnDefinitions.Clear();
        for (var i = 0; i < Count; i++)
        {
            segments.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            segments.Add(new BoxView { CornerRadius = 2 }, i);
        }
        UpdateSegments();
    }

    private void UpdateSegments()
    {
        for (var i = 0; i < segments.Count; i++)
        {
            ((BoxView)segments[i]).Color = i == Position ? AppColors.PrimaryColor : AppColors.Grey10;
        }
    }
}
