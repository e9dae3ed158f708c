// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the on-demand page request.
namespace Syncfusion.Maui.DataGrid.DataPager;

/// <summary>Asks for the items of one page: PageSize items from StartIndex.</summary>
public class OnDemandLoadingEventArgs : EventArgs
{
    internal OnDemandLoadingEventArgs(int startIndex, int pageSize)
    {
        StartIndex = startIndex;
        PageSize = pageSize;
    }

    public int StartIndex { get; }

    public int PageSize { get; }
}

public enum DataPagerNumericButtonsGenerateMode
{
    Auto
}
