/*
 * Shows a speed-overs report page whose data pager fetches pages on demand from the parent's view
 * model list; on iOS the pager source is also bound two-way to ListDatas.
 */
using SylaLor.Entities.ResponseEntity;
using System.Linq;

namespace SylaLor.Core.Features;

public partial class SpeedOversReportPortrait : ContentView
{
    SpeedOversReportViewModel ViewModel { get; set; }

    public SpeedOversReportPortrait()
    {
        InitializeComponent();
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            dataPager.SetBinding(Syncfusion.Maui.DataGrid.DataPager.SfDataPager.SourceProperty, new Binding() { Path = "ListDatas", Mode = BindingMode.TwoWay });
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Reads the parent's binding context, not this view's; if it isn't a
        // SpeedOversReportViewModel, ViewModel is null and paging does nothing.
        ViewModel = this.Parent.BindingContext as SpeedOversReportViewModel;
    }

    private void DataPager_OnDemandLoading(object sender, Syncfusion.Maui.DataGrid.DataPager.OnDemandLoadingEventArgs e)
    {
        if (ViewModel != null && ViewModel.ListDatas != null)
        {
            // With StartIndex 20 and PageSize 10, this loads items 20–29; past the list's end, the
            // page comes back short or empty.
            dataPager.LoadDynamicItems(e.StartIndex, ViewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            dataPager.PagedSource.ResetCache();
        }
    }
}
