/*
 * Holds one fuel-pour report for the detail page. Initialize runs the base setup, then copies the
 * report passed under "ReportDetail" into a bindable property.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    public partial class PourFuelDetailViewModel : GpsViewModelBase
    {
        [ObservableProperty]
        private PourFuelReportResponse _selectedPourFuel;

        public PourFuelDetailViewModel(ViewModelBaseServices baseServices)
            : base(baseServices) { }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // If parameters is null or the lookup fails, SelectedPourFuel keeps its previous
            // value.
            if (parameters != null && parameters.TryGetValue("ReportDetail", out PourFuelReportResponse details))
            {
                SelectedPourFuel = details;
            }
        }
    }
}
