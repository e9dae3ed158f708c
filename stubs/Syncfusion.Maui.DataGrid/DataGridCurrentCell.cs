// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the current cell and its event.
namespace Syncfusion.Maui.DataGrid;

/// <summary>A cell position: RowIndex counts data rows from 0 (the header row is not counted).</summary>
public class DataGridCurrentCell
{
    public DataGridCurrentCell(int rowIndex, int columnIndex)
    {
        RowIndex = rowIndex;
        ColumnIndex = columnIndex;
    }

    public int RowIndex { get; }

    public int ColumnIndex { get; }
}

public class RowColumnIndex
{
    public RowColumnIndex(int rowIndex, int columnIndex)
    {
        RowIndex = rowIndex;
        ColumnIndex = columnIndex;
    }

    public int RowIndex { get; }

    public int ColumnIndex { get; }
}

public class DataGridCurrentCellChangedEventArgs : EventArgs
{
    public DataGridCurrentCellChangedEventArgs(RowColumnIndex oldRowColumnIndex, RowColumnIndex newRowColumnIndex)
    {
        OldRowColumnIndex = oldRowColumnIndex;
        NewRowColumnIndex = newRowColumnIndex;
    }

    public RowColumnIndex OldRowColumnIndex { get; }

    public RowColumnIndex NewRowColumnIndex { get; }
}

/// <summary>The grid's rows as records, in ItemsSource order.</summary>
public class DataGridRecordsView
{
    internal DataGridRecordsView(IReadOnlyList<RecordEntry> records)
    {
        Records = records;
    }

    public IReadOnlyList<RecordEntry> Records { get; }
}

public class RecordEntry
{
    internal RecordEntry(object data)
    {
        Data = data;
    }

    public object Data { get; }
}
