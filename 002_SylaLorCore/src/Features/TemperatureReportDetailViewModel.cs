/*
 * Keeps the temperature report row passed in through navigation under "ReportDetail", so a detail
 * view can bind to it.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    public partial class TemperatureReportDetailViewModel : GpsViewModelBase
    {
        /// <summary>
        /// The toolkit generates a public SelectedRow property from this field that raises change
        /// notifications.
        /// </summary>
        [ObservableProperty]
        private TemperatureReportResponse _selectedRow;

        public TemperatureReportDetailViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {

        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            // With no parameters, no "ReportDetail" key or a value of another type, SelectedRow
            // keeps its previous value.
            if (parameters != null &&
                parameters.TryGetValue<TemperatureReportResponse>("ReportDetail", out var selectedTemperatureReport))
            {
                SelectedRow = selectedTemperatureReport;
            }
        }
    }
}
