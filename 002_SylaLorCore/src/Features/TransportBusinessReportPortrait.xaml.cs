/*
 * Shows a report list in portrait layout and pages it with a Syncfusion data pager, feeding each
 * requested page from the view model taken from the parent's binding context.
 */
using SylaLor.Entities.ResponseEntity;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.DataGrid.DataPager;
using System.Linq;

namespace SylaLor.Core.Features;

public partial class TransportBusinessReportPortrait : ContentView
{
	private TransportBusinessReportViewModel ViewModel { get; set; }

	public TransportBusinessReportPortrait()
	{
        InitializeComponent();

        // Only on iOS is the pager's source bound in code, one-way to ListDatas.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
            dataPager.SetBinding(SfDataPager.SourceProperty, new Binding("ListDatas") { Mode = BindingMode.OneWay });
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // The view model comes from the parent's binding context, not this view's; any other type
        // leaves ViewModel null, and the pager then loads nothing.
        ViewModel = Parent.BindingContext as TransportBusinessReportViewModel;
    }

    private void DataPager_OnDemandLoading(object sender, Syncfusion.Maui.DataGrid.DataPager.OnDemandLoadingEventArgs e)
    {
        if (ViewModel != null && ViewModel.ListDatas != null)
        {
            // Each request slices the full list. For example, StartIndex 20 and PageSize 10 load
            // items 20 to 29.
            dataPager.LoadDynamicItems(e.StartIndex, ViewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            dataPager.PagedSource.ResetCache();
        }
    }
}
