// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the grid view.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// A table: a header row with each visible column's header, then one row per ItemsSource item
/// with one cell per visible column. It is rebuilt when the items, the columns or the style change.
/// </summary>
[ContentProperty(nameof(Columns))]
public class SfDataGrid : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfDataGrid), null, propertyChanged: OnItemsSourceChanged);

    public static readonly BindableProperty DefaultStyleProperty = BindableProperty.Create(nameof(DefaultStyle), typeof(DataGridStyle), typeof(SfDataGrid), null, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty ColumnWidthModeProperty = BindableProperty.Create(nameof(ColumnWidthMode), typeof(ColumnWidthMode), typeof(SfDataGrid), ColumnWidthMode.None, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty GridLinesVisibilityProperty = BindableProperty.Create(nameof(GridLinesVisibility), typeof(GridLinesVisibility), typeof(SfDataGrid), GridLinesVisibility.None, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty HeaderGridLinesVisibilityProperty = BindableProperty.Create(nameof(HeaderGridLinesVisibility), typeof(GridLinesVisibility), typeof(SfDataGrid), GridLinesVisibility.None, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty HeaderRowHeightProperty = BindableProperty.Create(nameof(HeaderRowHeight), typeof(double), typeof(SfDataGrid), double.NaN, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(double), typeof(SfDataGrid), double.NaN, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty HeaderTextWrappingProperty = BindableProperty.Create(nameof(HeaderTextWrapping), typeof(TextWrapping), typeof(SfDataGrid), TextWrapping.NoWrap, propertyChanged: OnLayoutChanged);

    private readonly Grid table = new();
    private INotifyCollectionChanged observedItems;
    private DataGridCurrentCell currentCell;

    public SfDataGrid()
    {
        Columns.CollectionChanged += OnColumnsChanged;
        Content = new ScrollView { Orientation = ScrollOrientation.Both, Content = table };
        Refresh();
    }

    public event EventHandler<DataGridCurrentCellChangedEventArgs> CurrentCellChanged;

    public object ItemsSource
    {
        get => GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public ObservableCollection<DataGridColumn> Columns { get; } = new();

    public DataGridStyle DefaultStyle
    {
        get => (DataGridStyle)GetValue(DefaultStyleProperty);
        set => SetValue(DefaultStyleProperty, value);
    }

    public ColumnWidthMode ColumnWidthMode
    {
        get => (ColumnWidthMode)GetValue(ColumnWidthModeProperty);
        set => SetValue(ColumnWidthModeProperty, value);
    }

    public GridLinesVisibility GridLinesVisibility
    {
        get => (GridLinesVisibility)GetValue(GridLinesVisibilityProperty);
        set => SetValue(GridLinesVisibilityProperty, value);
    }

    public GridLinesVisibility HeaderGridLinesVisibility
    {
        get => (GridLinesVisibility)GetValue(HeaderGridLinesVisibilityProperty);
        set => SetValue(HeaderGridLinesVisibilityProperty, value);
    }

    /// <summary>The header row's height; NaN (the default) sizes it to its content.</summary>
    public double HeaderRowHeight
    {
        get => (double)GetValue(HeaderRowHeightProperty);
        set => SetValue(HeaderRowHeightProperty, value);
    }

    /// <summary>Each data row's height; NaN (the default) sizes it to its content.</summary>
    public double RowHeight
    {
        get => (double)GetValue(RowHeightProperty);
        set => SetValue(RowHeightProperty, value);
    }

    public TextWrapping HeaderTextWrapping
    {
        get => (TextWrapping)GetValue(HeaderTextWrappingProperty);
        set => SetValue(HeaderTextWrappingProperty, value);
    }

    /// <summary>
    /// Stored but never read in this stub, so a tap only moves CurrentCell and never selects a row,
    /// unlike Syncfusion's grid, where taps select rows as this mode allows.
    /// </summary>
    public DataGridSelectionMode SelectionMode { get; set; }

    /// <summary>
    /// Stored but never read in this stub, like AutoGenerateColumns below, so the grid never builds
    /// columns from the items' properties and shows only the columns added to Columns; Syncfusion's
    /// grid creates columns automatically under its default mode.
    /// </summary>
    public AutoGenerateColumnsMode AutoGenerateColumnsMode { get; set; }

    public bool AutoGenerateColumns { get; set; }

    /// <summary>
    /// Stored but never read in this stub, so columns cannot be resized by dragging their header
    /// edges as they can in Syncfusion's grid when this is true.
    /// </summary>
    public bool AllowResizingColumn { get; set; }

    /// <summary>The cell last tapped or set; setting a different cell raises CurrentCellChanged.</summary>
    public DataGridCurrentCell CurrentCell
    {
        get => currentCell;
        set
        {
            var old = currentCell;
            if (old?.RowIndex == value?.RowIndex && old?.ColumnIndex == value?.ColumnIndex)
            {
                return;
            }
            currentCell = value;
            CurrentCellChanged?.Invoke(this, new DataGridCurrentCellChangedEventArgs(
                old == null ? null : new RowColumnIndex(old.RowIndex, old.ColumnIndex),
                value == null ? null : new RowColumnIndex(value.RowIndex, value.ColumnIndex)));
        }
    }

    /// <summary>The column of the current cell, or null.</summary>
    public DataGridColumn CurrentColumn =>
        currentCell != null && currentCell.ColumnIndex >= 0 && currentCell.ColumnIndex < Columns.Count ? Columns[currentCell.ColumnIndex] : null;

    public DataGridRecordsView View => new(Items().Select(item => new RecordEntry(item)).ToList());

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        foreach (var column in Columns)
        {
            SetInheritedBindingContext(column, BindingContext);
        }
    }

    /// <summary>Builds the header row and one row per item again.</summary>
    internal void Refresh()
    {
        foreach (var cell in table.Children.OfType<ContentView>())
        {
            cell.Content = null;
        }
        table.Children.Clear();
        table.ColumnDefinitions.Clear();
        table.RowDefinitions.Clear();

        var style = DefaultStyle ?? new DataGridStyle();
        bool lines = GridLinesVisibility == GridLinesVisibility.Both;
        table.RowSpacing = table.ColumnSpacing = lines ? style.GridLineStrokeThickness : 0;
        table.BackgroundColor = lines ? style.GridLineColor : null;

        var columns = Columns.Where(c => c.Visible).ToList();
        foreach (var column in columns)
        {
            table.ColumnDefinitions.Add(new ColumnDefinition(ColumnWidth(column)));
        }

        table.RowDefinitions.Add(new RowDefinition(RowLength(HeaderRowHeight)));
        for (int c = 0; c < columns.Count; c++)
        {
            table.Add(CreateHeaderCell(columns[c], style, lines), c, 0);
        }

        int row = 0;
        foreach (var item in Items())
        {
            table.RowDefinitions.Add(new RowDefinition(RowLength(RowHeight)));
            for (int c = 0; c < columns.Count; c++)
            {
                table.Add(CreateCell(columns[c], item, row, lines), c, row + 1);
            }
            row++;
        }
    }

    private IEnumerable<object> Items()
    {
        return ItemsSource is IEnumerable items ? items.Cast<object>() : Enumerable.Empty<object>();
    }

    private GridLength ColumnWidth(DataGridColumn column)
    {
        if (!double.IsNaN(column.Width))
        {
            return new GridLength(column.Width);
        }
        var mode = column.ColumnWidthMode != ColumnWidthMode.None ? column.ColumnWidthMode : ColumnWidthMode;
        return mode == ColumnWidthMode.Fill ? GridLength.Star : GridLength.Auto;
    }

    private static GridLength RowLength(double height)
    {
        return double.IsNaN(height) || height < 0 ? GridLength.Auto : new GridLength(height);
    }

    private View CreateHeaderCell(DataGridColumn column, DataGridStyle style, bool lines)
    {
        var content = column.HeaderTemplate?.CreateContent() as View ?? column.Header as View;
        if (content == null)
        {
            var label = new Label
            {
                HorizontalTextAlignment = column.HeaderTextAlignment,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = HeaderTextWrapping == TextWrapping.Wrap ? LineBreakMode.WordWrap : LineBreakMode.TailTruncation
            };
            if (style.HeaderRowTextColor != null)
            {
                label.TextColor = style.HeaderRowTextColor;
            }
            if (column.HeaderStyle != null && column.HeaderStyle.TargetType.IsAssignableFrom(typeof(Label)))
            {
                label.Style = column.HeaderStyle;
            }
            label.SetBinding(Label.TextProperty, new Binding(nameof(DataGridColumn.HeaderText), source: column));
            content = label;
        }
        var cell = new ContentView { Content = content, Background = style.HeaderRowBackground };
        if (lines && style.HeaderRowBackground == null)
        {
            cell.BackgroundColor = BackgroundColor ?? Colors.White;
        }
        ApplyWidthLimits(cell, column);
        return cell;
    }

    private View CreateCell(DataGridColumn column, object item, int row, bool lines)
    {
        var cell = new DataGridRowColumn(column, row)
        {
            BindingContext = item,
            Content = column.CreateCellContent()
        };
        if (lines)
        {
            cell.BackgroundColor = BackgroundColor ?? Colors.White;
        }
        ApplyWidthLimits(cell, column);
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, _) => CurrentCell = new DataGridCurrentCell(cell.RowIndex, cell.Column.ColumnIndex);
        cell.GestureRecognizers.Add(tap);
        return cell;
    }

    private static void ApplyWidthLimits(View cell, DataGridColumn column)
    {
        if (!double.IsNaN(column.MinimumWidth))
        {
            cell.MinimumWidthRequest = column.MinimumWidth;
        }
        if (!double.IsNaN(column.MaximumWidth))
        {
            cell.MaximumWidthRequest = column.MaximumWidth;
        }
    }

    private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var column in Columns)
        {
            column.Owner = this;
            SetInheritedBindingContext(column, BindingContext);
        }
        if (e.OldItems != null)
        {
            foreach (DataGridColumn column in e.OldItems)
            {
                column.Owner = null;
            }
        }
        Refresh();
    }

    private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        Refresh();
    }

    private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var grid = (SfDataGrid)bindable;
        if (grid.observedItems != null)
        {
            grid.observedItems.CollectionChanged -= grid.OnItemsChanged;
        }
        grid.observedItems = newValue as INotifyCollectionChanged;
        if (grid.observedItems != null)
        {
            grid.observedItems.CollectionChanged += grid.OnItemsChanged;
        }
        grid.Refresh();
    }

    private static void OnLayoutChanged(BindableObject bindable, object oldValue, object newValue)
    {
        ((SfDataGrid)bindable).Refresh();
    }
}
