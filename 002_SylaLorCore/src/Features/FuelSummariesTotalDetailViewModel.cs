/*
 * Holds a fuel summary total report passed in through navigation so views can bind to it, along
 * with a company configuration flag read when the view model is created.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features;
public partial class FuelSummariesTotalDetailViewModel : GpsViewModelBase
{
    #region Variables 
    [ObservableProperty]
    private FuelsSummariesTotalResponse _fuelsSummariesResponse;
    /// <summary>
    /// Copied once from company configuration at construction, so later configuration changes are
    /// not seen here.
    /// </summary>
    [ObservableProperty]
    private bool calculateRealGasNormsByTimeMaChineOnAndStop = Helper.CompanyConfigurationHelper.CalculateRealGasNormsByTimeMaChineOnAndStop;
    #endregion
    #region Constructor
    public FuelSummariesTotalDetailViewModel(PelleNix.Core.ViewModels.ViewModelBaseServices baseServices) : base(baseServices)
    {

    }
    public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters != null && parameters.TryGetValue("ReportDetail", out FuelsSummariesTotalResponse Report_Detail))
        {
            // Setting the generated property instead of the field raises change notification; if
            // the key is missing or holds another type, the earlier value stays.
            FuelsSummariesResponse = Report_Detail;
        }
    }
    #endregion
}
