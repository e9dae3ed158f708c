/*
 * Carries one activity detail record, passed in through navigation parameters, so a bound view can
 * show it; the generated property raises change notification when it is assigned.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Entities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service;
using Syncfusion.Maui.DataGrid;

namespace SylaLor.Core.Features;
public partial class ActivityDetailsRowViewModel : GpsViewModelBase
{
    [ObservableProperty]
    ActivityDetailsResponse activityDetailsResponse;
    public ActivityDetailsRowViewModel(ViewModelBaseServices baseServices) : base(baseServices) { }

    #region Public Methods
    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // The base class is initialized first; the property changes only when the "ReportDetail"
        // key holds an ActivityDetailsResponse, otherwise it keeps its earlier value.
        if (parameters is not null && parameters.TryGetValue("ReportDetail", out ActivityDetailsResponse? reportdetail))
        {
            ActivityDetailsResponse = reportdetail;
        }
    }
    #endregion
}
