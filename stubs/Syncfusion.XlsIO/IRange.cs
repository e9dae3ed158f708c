// Stand-in for Syncfusion.XlsIO (the real library is not available here): cell ranges and their style, written through ClosedXML.
using ClosedXML.Excel;

namespace Syncfusion.XlsIO;

public interface IRange
{
    /// <summary>The cell at row, column (1-based) of the sheet.</summary>
    IRange this[int row, int column] { get; }

    /// <summary>The block from row, column to lastRow, lastColumn (1-based) of the sheet.</summary>
    IRange this[int row, int column, int lastRow, int lastColumn] { get; }

    /// <summary>The text of the first cell; setting it writes the text into every cell of the range.</summary>
    string Text { get; set; }

    /// <summary>
    /// Only centre alignment is kept in this stub: setting any other value writes General and
    /// reading any other value gives HAlignGeneral, unlike Syncfusion, which keeps left, right and
    /// the other alignments.
    /// </summary>
    ExcelHAlign HorizontalAlignment { get; set; }

    IStyle CellStyle { get; }

    void Merge();

    void BorderAround(ExcelLineStyle borderLine = ExcelLineStyle.Thin, ExcelKnownColors borderColor = ExcelKnownColors.Black);

    void BorderInside(ExcelLineStyle borderLine = ExcelLineStyle.Thin, ExcelKnownColors borderColor = ExcelKnownColors.Black);
}

public interface IStyle
{
    IFont Font { get; }

    /// <summary>The fill colour of the cells.</summary>
    ExcelKnownColors ColorIndex { get; set; }
}

public interface IFont
{
    bool Bold { get; set; }

    double Size { get; set; }
}

internal class XlsRange : IRange, IStyle, IFont
{
    private readonly IXLWorksheet sheet;
    private readonly IXLRange range;

    public XlsRange(IXLWorksheet sheet, IXLRange range)
    {
        this.sheet = sheet;
        this.range = range;
    }

    public IRange this[int row, int column] => new XlsRange(sheet, sheet.Range(row, column, row, column));

    public IRange this[int row, int column, int lastRow, int lastColumn] => new XlsRange(sheet, sheet.Range(row, column, lastRow, lastColumn));

    public string Text
    {
        get => range.FirstCell().GetFormattedString();
        set
        {
            foreach (var cell in range.Cells())
            {
                cell.SetValue(value);
            }
        }
    }

    public ExcelHAlign HorizontalAlignment
    {
        get => range.Style.Alignment.Horizontal == XLAlignmentHorizontalValues.Center ? ExcelHAlign.HAlignCenter : ExcelHAlign.HAlignGeneral;
        set => range.Style.Alignment.Horizontal = value == ExcelHAlign.HAlignCenter ? XLAlignmentHorizontalValues.Center : XLAlignmentHorizontalValues.General;
    }

    public IStyle CellStyle => this;

    public IFont Font => this;

    public ExcelKnownColors ColorIndex
    {
        get => (ExcelKnownColors)range.Style.Fill.BackgroundColor.Indexed;
        set => range.Style.Fill.BackgroundColor = XLColor.FromIndex((int)value);
    }

    public bool Bold
    {
        get => range.Style.Font.Bold;
        set => range.Style.Font.Bold = value;
    }

    public double Size
    {
        get => range.Style.Font.FontSize;
        set => range.Style.Font.FontSize = value;
    }

    public void Merge()
    {
        range.Merge();
    }

    public void BorderAround(ExcelLineStyle borderLine = ExcelLineStyle.Thin, ExcelKnownColors borderColor = ExcelKnownColors.Black)
    {
        range.Style.Border.OutsideBorder = LineStyle(borderLine);
        range.Style.Border.OutsideBorderColor = XLColor.FromIndex((int)borderColor);
    }

    public void BorderInside(ExcelLineStyle borderLine = ExcelLineStyle.Thin, ExcelKnownColors borderColor = ExcelKnownColors.Black)
    {
        range.Style.Border.InsideBorder = LineStyle(borderLine);
        range.Style.Border.InsideBorderColor = XLColor.FromIndex((int)borderColor);
    }

    /// <summary>
    /// Any line style but Thin becomes no border in this stub, unlike Syncfusion, which draws the
    /// medium, thick and dashed styles it names.
    /// </summary>
    private static XLBorderStyleValues LineStyle(ExcelLineStyle style)
    {
        return style == ExcelLineStyle.Thin ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
    }
}
