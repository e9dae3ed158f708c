// Stand-in for Syncfusion.XlsIO (the real library is not available here): creating and saving a workbook, through ClosedXML.
using ClosedXML.Excel;

namespace Syncfusion.XlsIO;

/// <summary>The entry point: <c>new ExcelEngine().Excel.Workbooks.Create(1)</c> gives a workbook with one sheet.</summary>
public class ExcelEngine : IDisposable
{
    public IApplication Excel { get; } = new XlsApplication();

    public void Dispose()
    {
    }
}

public interface IApplication
{
    IWorkbooks Workbooks { get; }
}

public interface IWorkbooks
{
    IWorkbook Create(int worksheetCount);
}

public interface IWorkbook
{
    IWorksheets Worksheets { get; }

    /// <summary>Writes the workbook to the stream as an .xlsx file.</summary>
    void SaveAs(Stream stream);
}

public interface IWorksheets
{
    IWorksheet this[int index] { get; }
}

public interface IWorksheet
{
    /// <summary>The sheet's cells; index it as Range[row, column] or Range[row, column, lastRow, lastColumn] (1-based).</summary>
    IRange Range { get; }
}

internal class XlsApplication : IApplication, IWorkbooks
{
    public IWorkbooks Workbooks => this;

    public IWorkbook Create(int worksheetCount)
    {
        var workbook = new XLWorkbook();
        for (int i = 1; i <= worksheetCount; i++)
        {
            workbook.AddWorksheet("Sheet" + i);
        }
        return new XlsWorkbook(workbook);
    }
}

internal class XlsWorkbook : IWorkbook, IWorksheets
{
    private readonly XLWorkbook workbook;

    public XlsWorkbook(XLWorkbook workbook)
    {
        this.workbook = workbook;
    }

    public IWorksheets Worksheets => this;

    public IWorksheet this[int index] => new XlsWorksheet(workbook.Worksheet(index + 1));

    public void SaveAs(Stream stream)
    {
        workbook.SaveAs(stream);
    }
}

internal class XlsWorksheet : IWorksheet
{
    private readonly IXLWorksheet sheet;

    public XlsWorksheet(IXLWorksheet sheet)
    {
        this.sheet = sheet;
    }

    public IRange Range => new XlsRange(sheet, sheet.RangeUsed() ?? sheet.Range(1, 1, 1, 1));
}
