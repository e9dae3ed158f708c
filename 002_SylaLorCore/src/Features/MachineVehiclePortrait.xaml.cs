using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

/// <summary>
/// The engine runs of the report, ten a page; tapping a run's start opens its detail.
/// </summary>
public partial class MachineVehiclePortrait : ContentView
{
    public MachineVehiclePortrait()
    {
        InitializeComponent();
    }

    private MachineVehicleViewModel ViewModel => BindingContext as MachineVehicleViewModel;

    private void DataPager_OnDemandLoading(object sender, OnDemandLoadingEventArgs e)
    {
        if (ViewModel?.ListDatas != null)
        {
            dataPager.LoadDynamicItems(e.StartIndex, ViewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            dataPager.PagedSource.ResetCache();
        }
    }
}
