using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features;

/// <summary>
/// One day of the fuel summary report, opened from its row under "ReportDetail".
/// </summary>
public partial class FuelsSummariesDetailViewModel : GpsViewModelBase
{
    [ObservableProperty]
    private FuelsSummariesResponse fuelsSummariesResponse;

    /// <summary>
    /// The company works out a real norm for the engine running while stopped; its line shows only then.
    /// </summary>
    [ObservableProperty]
    private bool calculateRealGasNormsByTimeMaChineOnAndStop = Helper.CompanyConfigurationHelper.CalculateRealGasNormsByTimeMaChineOnAndStop;

    public FuelsSummariesDetailViewModel(PelleNix.Core.ViewModels.ViewModelBaseServices baseServices) : base(baseServices)
    {
    }

    public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters != null && parameters.TryGetValue("ReportDetail", out FuelsSummariesResponse reportDetail))
        {
            FuelsSummariesResponse = reportDetail;
        }
    }
}
