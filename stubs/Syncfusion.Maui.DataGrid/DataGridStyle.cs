// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the grid's colours.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.DataGrid;

public class DataGridStyle
{
    public Color GridLineColor { get; set; } = Colors.LightGray;

    public double GridLineStrokeThickness { get; set; } = 1;

    public Brush HeaderRowBackground { get; set; }

    public Color HeaderRowTextColor { get; set; }
}
