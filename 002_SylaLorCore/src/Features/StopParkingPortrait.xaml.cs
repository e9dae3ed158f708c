using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

/// <summary>
/// The stops of the report, ten a page; tapping a stop's time opens its detail.
/// </summary>
public partial class StopParkingPortrait : ContentView
{
    public StopParkingPortrait()
    {
        InitializeComponent();
    }

    private StopParkingViewModel ViewModel => BindingContext as StopParkingViewModel;

    private void DataPager_OnDemandLoading(object sender, OnDemandLoadingEventArgs e)
    {
        if (ViewModel?.ListDatas != null)
        {
            dataPager.LoadDynamicItems(e.StartIndex, ViewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            dataPager.PagedSource.ResetCache();
        }
    }
}
