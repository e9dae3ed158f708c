/*
 * View model that holds one signal-loss report taken from navigation parameters and exposes it as
 * an observable property.
 */
namespace SylaLor.Core.Features;

using PelleNix.Core.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

public partial class SignalLossDetailViewModel : GpsViewModelBase
{
    [ObservableProperty]
    private SignalLossResponse _signalLossResponse;

    public SignalLossDetailViewModel(PelleNix.Core.ViewModels.ViewModelBaseServices baseServices) : base(baseServices)
    {
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);

        // Get the pushed data directly from navigation parameters
        if (parameters?.TryGetValue<SignalLossResponse>("ReportDetail", out var report) == true)
        {
            SignalLossResponse = report;
        }
    }
}
