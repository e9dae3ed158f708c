/*
 * View model for a stop or parking detail screen. Initialize takes the detail record passed under
 * the "ReportDetail" navigation key and exposes it through the generated observable
 * StopParkingRespone property.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    public partial class StopParkingDetailViewModel : GpsViewModelBase
    {
        #region obserable

        //Obserpable
        [ObservableProperty]
        private StopParkingRespone stopParkingRespone;

        #endregion



        #region Constructor

        public StopParkingDetailViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {

        }
        #endregion

        #region Override

        public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // If parameters is null, the key is absent, or the value is not a StopParkingRespone,
            // the property keeps its previous value.
            if (parameters != null && parameters.TryGetValue("ReportDetail", out StopParkingRespone stoParkingRespone))
            {
                // Assigns through the generated property so bound views get a change notification.
                StopParkingRespone = stoParkingRespone;
            }
        }

        #endregion
    }
}
