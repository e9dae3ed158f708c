// Stand-in for Syncfusion.Maui.ListView's item layouts (the real library is not available here).
namespace Syncfusion.Maui.ListView;

/// <summary>
/// How the list places its items; without one they stand in a single column.
/// </summary>
public abstract class ListViewLayout : BindableObject
{
}

/// <summary>
/// Places the items in rows of <see cref="SpanCount"/> columns.
/// </summary>
public class GridLayout : ListViewLayout
{
    public static readonly BindableProperty SpanCountProperty =
        BindableProperty.Create(nameof(SpanCount), typeof(int), typeof(GridLayout), 2);

    public int SpanCount
    {
        get => (int)GetValue(SpanCountProperty);
        set => SetValue(SpanCountProperty, value);
    }
}
