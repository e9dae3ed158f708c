// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the container of one cell.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// Holds one data cell; its BindingContext is the row's item, so cell templates can reach the row
/// through a RelativeSource AncestorType binding.
/// </summary>
public class DataGridRowColumn : ContentView
{
    internal DataGridRowColumn(DataGridColumn column, int rowIndex)
    {
        Column = column;
        RowIndex = rowIndex;
    }

    internal DataGridColumn Column { get; }

    internal int RowIndex { get; }
}
