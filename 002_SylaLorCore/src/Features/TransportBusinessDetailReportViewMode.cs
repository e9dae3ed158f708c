/*
 * View model that takes a speed-over report record from its navigation parameters and exposes it
 * for binding.
 */
namespace SylaLor.Core.Features;

using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

public partial class TransportBusinessDetailReportViewMode : GpsViewModelBase
{
    public TransportBusinessDetailReportViewMode(ViewModelBaseServices baseServices)
        : base(baseServices)
    {
    }
    public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // If the parameters are null or lack a SpeedOversResponse under "ReportDetail", SpeedOvers
        // keeps its current value.
        if (parameters is not null && parameters.TryGetValue("ReportDetail", out SpeedOversResponse speedOvers))
        {
            this.SpeedOvers = speedOvers;
        }
    }
    
    /// <summary>
    /// Generates the SpeedOvers property, which raises change notification when set.
    /// </summary>
    [ObservableProperty]
    private SpeedOversResponse speedOvers;
    
}
