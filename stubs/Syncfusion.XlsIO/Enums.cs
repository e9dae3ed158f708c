// Stand-in for Syncfusion.XlsIO (the real library is not available here): the enums the app names.
namespace Syncfusion.XlsIO;

public enum ExcelHAlign
{
    HAlignGeneral,
    HAlignCenter
}

/// <summary>Colours by their index in Excel's standard colour palette.</summary>
public enum ExcelKnownColors
{
    Black_custom = 0,
    Black = 8,
    Sky_blue = 40
}

public enum ExcelLineStyle
{
    Thin
}
