/*
 * Feeds the data pager on demand by cutting each requested page out of the view model's ListDatas
 * by start index and page size.
 */
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

/// <summary>
/// The pager's page loading from the report's rows.
/// </summary>
public partial class ActivityDetailsPortrait
{
    private void DataPager_OnDemandLoading(object sender, OnDemandLoadingEventArgs e)
    {
        if (BindingContext is ActivityDetailsViewModel { ListDatas: not null } viewModel)
        {
            // For example, StartIndex 40 and PageSize 20 load items 40 to 59; a last page shorter
            // than 20 loads what remains.
            dataPager.LoadDynamicItems(e.StartIndex, viewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            dataPager.PagedSource.ResetCache();
        }
    }
}
