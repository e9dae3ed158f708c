/*
 * Initialize takes the session's vehicles that have a video camera, sorts them by private code and
 * keeps them as a fixed master list. The visible ListVehicle is rebuilt from that master list on
 * every text change, so the search never narrows itself step by step. A tap copies the vehicle's
 * id, plate, private code and Imei into a new VehicleCameraModel and closes the page with it.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Utilities.Extensions;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Picks one of the company's camera vehicles; the choice goes back to the camera screen under
    /// "VehicleCamera".
    /// </summary>
    public partial class VehicleCameraLookUpViewModel : GpsViewModelBase
    {
        /// <summary>
        /// This list is filled only in Initialize, and the search reads it but never changes it.
        /// </summary>
        private List<VehicleOnline> listVehicleOrigin = [];

        [ObservableProperty]
        private ObservableCollection<VehicleOnline> listVehicle = [];

        public VehicleCameraLookUpViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // A null session list gives an empty picker instead of an exception.
            listVehicleOrigin = (SessionStorage.ListVehicleOnline ?? []).Where(v => v.IsVideoCam).OrderBy(v => v.PrivateCode).ToList();
            ListVehicle = listVehicleOrigin.ToObservableCollection();
        }

        [RelayCommand]
        private void SearchVehicle(TextChangedEventArgs args)
        {
            var text = args?.NewTextValue;
            // Empty or blank text shows every camera vehicle. Otherwise a vehicle stays when
            // either its private code or its plate matches under UnSignContains, and a null code
            // or plate counts as empty text.
            ListVehicle = (string.IsNullOrWhiteSpace(text)
                ? listVehicleOrigin
                : listVehicleOrigin.FindAll(v => (v.PrivateCode ?? string.Empty).UnSignContains(text) || (v.VehiclePlate ?? string.Empty).UnSignContains(text))).ToObservableCollection();
        }

        [RelayCommand]
        private void TapListVehicle(ItemTappedEventArgs args)
        {
            // A tap on anything that is not a VehicleOnline is ignored.
            if (args?.DataItem is not VehicleOnline vehicle) return;
            SafeExecute(async () =>
            {
                var camera = new VehicleCameraModel
                {
                    VehicleId = vehicle.VehicleId,
                    VehiclePlate = vehicle.VehiclePlate,
                    PrivateCode = vehicle.PrivateCode,
                    Imei = vehicle.Imei,
                };
                await _navigationService.GoBackAsync(new NavigationParameters { { "VehicleCamera", camera } });
            });
        }
    }
}
