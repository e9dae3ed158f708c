using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

/// <summary>
/// The named parts InitializeComponent builds, and the pager's page loading from the report's rows.
/// </summary>
public partial class ActivitySummariesPortrait
{
    private ActivitySummariesPortrait root;
    private SfDataPager dataPager;
    private SfDataGrid dataGrid;

    private ActivitySummariesViewModel ViewModel => BindingContext as ActivitySummariesViewModel;

    private void DataPager_OnDemandLoading(object sender, OnDemandLoadingEventArgs e)
    {
        if (ViewModel?.ListDatas != null)
        {
            dataPager.LoadDynamicItems(e.StartIndex, ViewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            dataPager.PagedSource.ResetCache();
        }
    }
}
