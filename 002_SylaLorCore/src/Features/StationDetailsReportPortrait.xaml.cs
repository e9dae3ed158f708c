/*
 * Pages the view model's ListDatas through an on-demand data pager, binding the pager's source to
 * ListDatas only on iOS. The view model is taken when the binding context changes, and each page
 * request loads a slice of the list.
 */
namespace SylaLor.Core.Features;

public partial class StationDetailsReportPortrait : ContentView
{
    #region Constructor
    StationDetailsReportViewModel ViewModel { get; set; }

    public StationDetailsReportPortrait()
	{
		InitializeComponent();

		if (DeviceInfo.Platform == DevicePlatform.iOS)
		{
			dataPager.SetBinding(Syncfusion.Maui.DataGrid.DataPager.SfDataPager.SourceProperty, new Binding("ListDatas") { Mode = BindingMode.TwoWay });
		}
	}
	#endregion

	#region Method
	protected override void OnBindingContextChanged()
	{
		base.OnBindingContextChanged();
		// Taken from the parent's context, so paging does nothing until it resolves.
		ViewModel = this.Parent.BindingContext as StationDetailsReportViewModel;
	}
	#endregion

	#region Event
	
	private void DataPager_OnDemandLoading(object sender, Syncfusion.Maui.DataGrid.DataPager.OnDemandLoadingEventArgs e)
	{
		if(ViewModel != null && ViewModel.ListDatas != null)
        {
			// With StartIndex 20 and PageSize 10, items 20 to 29 are loaded.
			dataPager.LoadDynamicItems(e.StartIndex, this.ViewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
			dataPager.PagedSource.ResetCache();
		}
	}
    #endregion
}
