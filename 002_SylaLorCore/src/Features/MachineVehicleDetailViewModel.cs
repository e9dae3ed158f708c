/*
 * Shows one machine report row received under "ReportDetail" on navigation.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// One engine run of the machine report, handed over under "ReportDetail".
    /// </summary>
    public partial class MachineVehicleDetailViewModel : GpsViewModelBase
    {
        [ObservableProperty]
        private MachineVehicleResponse machineVehicleResponse;

        public MachineVehicleDetailViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Without that parameter, or when its value is of another type, MachineVehicleResponse
            // stays null.
            if (parameters != null && parameters.TryGetValue("ReportDetail", out MachineVehicleResponse response))
            {
                MachineVehicleResponse = response;
            }
        }
    }
}
