/*
 * Pages a view model's pour fuel report list through a data pager, loading each page on demand.
 * The view model comes from the parent's binding context and is read whenever the pager requests a
 * page.
 */
using PelleNix.Core;
using SylaLor.Entities.ResponseEntity;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;
public partial class PourFuelPortrait : ContentView
{
    private PourFuelViewModel ViewModel { get; set; }
    public PourFuelPortrait()
    {
        InitializeComponent();
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            dataPager.SetBinding(SfDataPager.SourceProperty, new Binding(@"ListDatas", BindingMode.OneWay));
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Read from the parent, not this view; if that context is another type, this is null and
        // page requests load nothing.
        ViewModel = Parent.BindingContext as PourFuelViewModel;
    }

    private void DataPager_OnDemandLoading(object sender, OnDemandLoadingEventArgs e)
    {
        if (this.ViewModel != null)
        {
            if (this.ViewModel.ListDatas != null)
            {
                // With StartIndex 20 and PageSize 10, items 20 to 29 are loaded.
                this.dataPager.LoadDynamicItems(e.StartIndex, (this.ViewModel.ListDatas as IEnumerable<PourFuelReportResponse>).Skip(e.StartIndex).Take(e.PageSize));
                this.dataPager.PagedSource.ResetCache();
            }
        }
    }
}
