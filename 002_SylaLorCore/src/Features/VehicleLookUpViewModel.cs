using PelleNix.Core.Extension;
using PelleNix.Core.ViewModels;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Extension;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The vehicle picker: the company's vehicles (those hidden from every feature left out), only
    /// those of the groups handed as "VehicleGroupsSelected" when there are any, filtered as the
    /// user types; the tapped vehicle goes back to the opening page under the key
    /// "Vehicle".
    /// </summary>
    public partial class VehicleLookUpViewModel : GpsViewModelBase
    {
        private List<VehicleOnline> listVehicleOrigin = new();
        private CancellationTokenSource cts;

        [ObservableProperty]
        private ObservableCollection<VehicleOnline> listVehicle = new();

        public VehicleLookUpViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            parameters.TryGetValue("VehicleGroupsSelected", out int[] groups);
            listVehicleOrigin = SessionStorage.ListVehicleOnline
                .Where(x => !x.Flags.IsHiddenAllFeature())
                .Where(x => groups is not { Length: > 0 } || x.GroupIds().Any(groups.Contains))
                .OrderByDescending(x => x.SortOrder)
                .ThenBy(x => x.PrivateCode)
                .ToList();
            ListVehicle = listVehicleOrigin.ToObservableCollection();
        }

        /// <summary>
        /// Filters by private code or plate, ignoring accents; each keystroke replaces the pending
        /// search, so only the last text within 300 ms is applied.
        /// </summary>
        [RelayCommand]
        private void SearchVehicle(TextChangedEventArgs args)
        {
            cts?.Cancel();
            cts = new CancellationTokenSource();
            var token = cts.Token;
            var text = args?.NewTextValue;
            RunOnBackground(async () =>
            {
                await Task.Delay(300, token);
                return string.IsNullOrWhiteSpace(text)
                    ? listVehicleOrigin.ToList()
                    : listVehicleOrigin.FindAll(x => (x.PrivateCode != null && x.PrivateCode.UnSignContains(text)) || (x.VehiclePlate != null && x.VehiclePlate.UnSignContains(text)));
            }, result => ListVehicle = result.ToObservableCollection(), false);
        }

        [RelayCommand]
        private void TapListVehicle(ItemTappedEventArgs args)
        {
            if (args?.DataItem is not VehicleOnline item) return;
            SafeExecute(async () =>
            {
                var parameters = new NavigationParameters
                {
                    { "Vehicle", new Vehicle { VehicleId = item.VehicleId, VehiclePlate = item.VehiclePlate, PrivateCode = item.PrivateCode, Imei = item.Imei, IconCode = item.IconCode } }
                };
                await _navigationService.GoBackAsync(parameters);
            });
        }
    }
}
