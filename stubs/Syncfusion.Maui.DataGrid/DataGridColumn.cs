// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the grid's columns.
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// One column of an SfDataGrid. It takes the grid's BindingContext, so its HeaderText and Visible
/// can be bound to the page's view model.
/// </summary>
public abstract class DataGridColumn : BindableObject
{
    public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(DataGridColumn), null);

    public static readonly BindableProperty VisibleProperty = BindableProperty.Create(nameof(Visible), typeof(bool), typeof(DataGridColumn), true, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty MappingNameProperty = BindableProperty.Create(nameof(MappingName), typeof(string), typeof(DataGridColumn), null, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(double), typeof(DataGridColumn), double.NaN, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty MinimumWidthProperty = BindableProperty.Create(nameof(MinimumWidth), typeof(double), typeof(DataGridColumn), double.NaN, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty MaximumWidthProperty = BindableProperty.Create(nameof(MaximumWidth), typeof(double), typeof(DataGridColumn), double.NaN, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty CellTextAlignmentProperty = BindableProperty.Create(nameof(CellTextAlignment), typeof(TextAlignment), typeof(DataGridColumn), TextAlignment.Start, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty HeaderTextAlignmentProperty = BindableProperty.Create(nameof(HeaderTextAlignment), typeof(TextAlignment), typeof(DataGridColumn), TextAlignment.Start, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create(nameof(LineBreakMode), typeof(LineBreakMode), typeof(DataGridColumn), LineBreakMode.TailTruncation, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty HeaderStyleProperty = BindableProperty.Create(nameof(HeaderStyle), typeof(Style), typeof(DataGridColumn), null, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(DataGridColumn), null, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(DataGridColumn), null, propertyChanged: OnLayoutChanged);

    public static readonly BindableProperty ColumnWidthModeProperty = BindableProperty.Create(nameof(ColumnWidthMode), typeof(ColumnWidthMode), typeof(DataGridColumn), ColumnWidthMode.None, propertyChanged: OnLayoutChanged);

    public string HeaderText
    {
        get => (string)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }

    public bool Visible
    {
        get => (bool)GetValue(VisibleProperty);
        set => SetValue(VisibleProperty, value);
    }

    /// <summary>The name of the item property the column shows.</summary>
    public string MappingName
    {
        get => (string)GetValue(MappingNameProperty);
        set => SetValue(MappingNameProperty, value);
    }

    public double Width
    {
        get => (double)GetValue(WidthProperty);
        set => SetValue(WidthProperty, value);
    }

    public double MinimumWidth
    {
        get => (double)GetValue(MinimumWidthProperty);
        set => SetValue(MinimumWidthProperty, value);
    }

    public double MaximumWidth
    {
        get => (double)GetValue(MaximumWidthProperty);
        set => SetValue(MaximumWidthProperty, value);
    }

    public TextAlignment CellTextAlignment
    {
        get => (TextAlignment)GetValue(CellTextAlignmentProperty);
        set => SetValue(CellTextAlignmentProperty, value);
    }

    public TextAlignment HeaderTextAlignment
    {
        get => (TextAlignment)GetValue(HeaderTextAlignmentProperty);
        set => SetValue(HeaderTextAlignmentProperty, value);
    }

    public LineBreakMode LineBreakMode
    {
        get => (LineBreakMode)GetValue(LineBreakModeProperty);
        set => SetValue(LineBreakModeProperty, value);
    }

    /// <summary>A Label style applied to the default header label.</summary>
    public Style HeaderStyle
    {
        get => (Style)GetValue(HeaderStyleProperty);
        set => SetValue(HeaderStyleProperty, value);
    }

    public DataTemplate HeaderTemplate
    {
        get => (DataTemplate)GetValue(HeaderTemplateProperty);
        set => SetValue(HeaderTemplateProperty, value);
    }

    /// <summary>A view shown as the header instead of HeaderText.</summary>
    public object Header
    {
        get => GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public ColumnWidthMode ColumnWidthMode
    {
        get => (ColumnWidthMode)GetValue(ColumnWidthModeProperty);
        set => SetValue(ColumnWidthModeProperty, value);
    }

    /// <summary>The column's position in its grid's Columns, or -1.</summary>
    public int ColumnIndex => Owner?.Columns.IndexOf(this) ?? -1;

    internal SfDataGrid Owner { get; set; }

    /// <summary>Makes the view of this column's cell for one item.</summary>
    internal abstract View CreateCellContent();

    /// <summary>A label bound to the item's MappingName property, with an optional format such as "N0".</summary>
    internal Label CreateTextCell(string format)
    {
        var label = new Label
        {
            HorizontalTextAlignment = CellTextAlignment,
            VerticalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode
        };
        if (!string.IsNullOrEmpty(MappingName))
        {
            label.SetBinding(Label.TextProperty, new Binding(MappingName, stringFormat: string.IsNullOrEmpty(format) ? null : "{0:" + format + "}"));
        }
        return label;
    }

    internal static void OnLayoutChanged(BindableObject bindable, object oldValue, object newValue)
    {
        ((DataGridColumn)bindable).Owner?.Refresh();
    }
}

/// <summary>Shows the MappingName property of each item as text.</summary>
public class DataGridTextColumn : DataGridColumn
{
    internal override View CreateCellContent()
    {
        return CreateTextCell(null);
    }
}

/// <summary>Shows the MappingName property of each item as a number in the given Format (e.g. "N0").</summary>
public class DataGridNumericColumn : DataGridColumn
{
    public static readonly BindableProperty FormatProperty = BindableProperty.Create(nameof(Format), typeof(string), typeof(DataGridNumericColumn), null, propertyChanged: OnLayoutChanged);

    public string Format
    {
        get => (string)GetValue(FormatProperty);
        set => SetValue(FormatProperty, value);
    }

    internal override View CreateCellContent()
    {
        return CreateTextCell(Format);
    }
}

/// <summary>Shows each item through CellTemplate, with the item as the cell's BindingContext.</summary>
public class DataGridTemplateColumn : DataGridColumn
{
    public static readonly BindableProperty CellTemplateProperty = BindableProperty.Create(nameof(CellTemplate), typeof(DataTemplate), typeof(DataGridTemplateColumn), null, propertyChanged: OnLayoutChanged);

    public DataTemplate CellTemplate
    {
        get => (DataTemplate)GetValue(CellTemplateProperty);
        set => SetValue(CellTemplateProperty, value);
    }

    internal override View CreateCellContent()
    {
        return CellTemplate?.CreateContent() as View;
    }
}
