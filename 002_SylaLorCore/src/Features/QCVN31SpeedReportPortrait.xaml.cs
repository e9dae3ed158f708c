/*
 * Shows a speed report in portrait form, paging the parent's view model list through a Syncfusion
 * data pager that loads each page on demand.
 */
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

public partial class QCVN31SpeedReportPortrait : ContentView
{
    private QCVN31SpeedReportViewModel ViewModel { get; set; }

    public QCVN31SpeedReportPortrait()
    {
        InitializeComponent();
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            // Only iOS binds the pager source to ListDatas here.
            this.dataPager.SetBinding(SfDataPager.SourceProperty, nameof(ViewModel.ListDatas), BindingMode.TwoWay);
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Taken from the parent's context; if the cast fails, ViewModel is null and paging loads
        // nothing.
        ViewModel = this.Parent.BindingContext as QCVN31SpeedReportViewModel;
    }

    #region on Event Handling
    private void DataPager_OnDemandLoading(object sender, OnDemandLoadingEventArgs e)
    {
        if (ViewModel != null && ViewModel.ListDatas != null)
        {
            // For example, StartIndex 20 with PageSize 10 loads items 20 to 29.
            dataPager.LoadDynamicItems(e.StartIndex, ViewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            dataPager.PagedSource.ResetCache();
        }
    }
    #endregion
}
