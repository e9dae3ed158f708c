using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

/// <summary>
/// The named parts InitializeComponent builds, and the pager's page loading from the report's rows.
/// </summary>
public partial class TemperatureReportPortrait
{
    private TemperatureReportPortrait root;
    private SfDataPager dataPager;
    private SfDataGrid dataGrid;

    private void DataPager_OnDemandLoading(object sender, OnDemandLoadingEventArgs e)
    {
        if (BindingContext is TemperatureReportViewModel { ListDatas: not null } viewModel)
        {
            dataPager.LoadDynamicItems(e.StartIndex, viewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            dataPager.PagedSource.ResetCache();
        }
    }
}
