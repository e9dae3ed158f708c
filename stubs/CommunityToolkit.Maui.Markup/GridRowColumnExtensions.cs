// Stand-in for CommunityToolkit.Maui.Markup's grid extensions (the real library is not available here).
namespace CommunityToolkit.Maui.Markup;

public static class GridRowColumnExtensions
{
    public static TBindable Row<TBindable>(this TBindable bindable, int row) where TBindable : BindableObject
    {
        bindable.SetValue(Grid.RowProperty, row);
        return bindable;
    }

    public static TBindable RowSpan<TBindable>(this TBindable bindable, int span) where TBindable : BindableObject
    {
        bindable.SetValue(Grid.RowSpanProperty, span);
        return bindable;
    }

    public static TBindable Column<TBindable>(this TBindable bindable, int column) where TBindable : BindableObject
    {
        bindable.SetValue(Grid.ColumnProperty, column);
        return bindable;
    }
}
