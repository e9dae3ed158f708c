// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the grid's enums.
namespace Syncfusion.Maui.DataGrid;

/// <summary>How a column's width is found; None on a column means "use the grid's mode".</summary>
public enum ColumnWidthMode
{
    None,
    Auto,
    Fill,
    FitByCell,
    FitByHeader
}

public enum GridLinesVisibility
{
    None,
    Both
}

public enum DataGridSelectionMode
{
    None
}

public enum AutoGenerateColumnsMode
{
    None
}

public enum TextWrapping
{
    NoWrap,
    Wrap
}
