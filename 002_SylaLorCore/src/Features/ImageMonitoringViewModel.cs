/*
 * Loads preview snapshots from the camera service, either for the selected vehicle or, when none
 * with a positive id is chosen, for the whole company. It sorts them by PrivateCode, then by
 * channel. A vehicle can come with the first navigation as "Vehicle" or arrive later as
 * "VehicleCamera". Both paths reload the list. A tapped snapshot opens the detail page, which
 * receives the whole list and the tapped item.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The newest snapshot of each camera channel, of the chosen vehicle or of every camera vehicle
    /// of the company; a snapshot opens in the image detail.
    /// </summary>
    public partial class ImageMonitoringViewModel : GpsViewModelBase
    {
        private readonly ICameraService _cameraService;

        [ObservableProperty]
        private VehicleCameraModel vehicleSelected;

        [ObservableProperty]
        private ObservableCollection<ImageInfoRespone> listCameraImage = [];

        public ImageMonitoringViewModel(ViewModelBaseServices baseServices, ICameraService cameraService) : base(baseServices)
        {
            _cameraService = cameraService;
        }

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.M_VEHICLE_IMAGES;

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters.TryGetValue("Vehicle", out VehicleCameraModel vehicle))
            {
                VehicleSelected = vehicle;
            }
            GetListImage();
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // Acts only when the parameters carry a VehicleCamera; otherwise nothing changes.
            if (parameters?.TryGetValue("VehicleCamera", out VehicleCameraModel vehicle) != true) return;
            // A vehicle without images leaves the current selection and list as they are. Instead,
            // an error names its private code and the hotline.
            if (PackageCameraHelper.CheckVehcleHasImage(vehicle.VehiclePlate))
            {
                VehicleSelected = vehicle;
                GetListImage();
            }
            else
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_IMAGE", vehicle.PrivateCode, MobileSettingHelper.HotlineGps]);
            }
        }

        [RelayCommand]
        private void SelectVehicleCamera()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync(new NavigationPage(new VehicleCameraLookUpPage())));
        }

        [RelayCommand]
        private void ReloadImage()
        {
            GetListImage();
        }

        [RelayCommand]
        private void ViewCameraDetail(ItemTappedEventArgs args)
        {
            if (args?.DataItem is not ImageInfoRespone image) return;
            // The detail page receives a copy of the list and uses the tapped image to find where
            // to start.
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/ImageDetailPage", new NavigationParameters
            {
                { "ListImage", ListCameraImage.ToList() },
                { "Image", image }
            }));
        }

        [RelayCommand]
        private void HelpImage()
        {
            SafeExecute(async () => await _dialogpopup.ShowMessageDialogAsync(AppInfo.Current.Name, LocalizationResourceManager.Current["IMAGE_MESSAGE_HELP"]));
        }

        private void GetListImage()
        {
            RunOnBackground(async () => await _cameraService.GetListImagePreview(new ImagePreviewRequest
            {
                VehicleIDs = VehicleSelected is { VehicleId: > 0 } ? [VehicleSelected.VehicleId] : [],
                CompanyID = CurrentUserGoto.CompanyID,
                XNCode = CurrentUserGoto.XNCode,
            }), result =>
            {
                // A null result or null data gives an empty list rather than an error.
                ListCameraImage = (result?.data ?? []).OrderBy(x => x.PrivateCode).ThenBy(x => x.Channel).ToObservableCollection();
            });
        }
    }
}
