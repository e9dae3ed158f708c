/*
 * Loads and pages the camera snapshots of one vehicle over a date range. A search starts from a
 * navigation parameter, from a return from the vehicle lookup, or from the search command. The
 * search resets paging and replaces the list, while loading more appends the next page. Total, the
 * page index and the loaded collection together decide whether another page can be requested.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The snapshots one vehicle's cameras took in a period, newest first, a page at a time; a
    /// snapshot opens in the image detail.
    /// </summary>
    public partial class ListImageVehicleViewModel : GpsViewModelBase
    {
        /// <summary>
        /// Rows requested per call. The page index, which starts at 1, picks which block of this
        /// size the service returns.
        /// </summary>
        private const int PageSize = 20;
        private readonly ICameraService _cameraService;
        /// <summary>
        /// Next page to request. The search sets it back to 1, and LoadMoreItems raises it just
        /// before its request.
        /// </summary>
        private int pageIndex = 1;

        [ObservableProperty]
        private Vehicle vehicleSelected;

        [ObservableProperty]
        private DateTime dateStart = DateTime.Today;

        [ObservableProperty]
        private DateTime dateEnd = DateTime.Now;

        [ObservableProperty]
        private int total;

        /// <summary>
        /// Replacing the collection re-evaluates whether LoadMoreItemsCommand can run. GetListImage
        /// always assigns a new collection, so each page updates the command.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(LoadMoreItemsCommand))]
        private ObservableCollection<ImageInfoRespone> listCameraImage = [];

        public ListImageVehicleViewModel(ViewModelBaseServices baseServices, ICameraService cameraService) : base(baseServices)
        {
            _cameraService = cameraService;
        }

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.M_VEHICLE_IMAGES;

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // A report's row hands on the period it covers.
            if (parameters.TryGetValue("ReportDate", out Tuple<DateTime, DateTime> period))
            {
                (DateStart, DateEnd) = (period.Item1, period.Item2);
            }
            if (parameters.TryGetValue("Vehicle", out Vehicle vehicle))
            {
                VehicleSelected = vehicle;
                SearchCamera();
            }
            else if (parameters.TryGetValue("Vehicle", out CameraLookUpVehicleModel camera))
            {
                VehicleSelected = new Vehicle { VehicleId = camera.VehicleId, VehiclePlate = camera.VehiclePlate, PrivateCode = camera.PrivateCode, Imei = camera.Imei };
                SearchCamera();
            }
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // The null-conditional call gives null for null parameters, so both a missing
            // parameter and a missing key return here.
            if (parameters?.TryGetValue("VehicleCamera", out VehicleCameraModel vehicle) != true) return;
            VehicleSelected = new Vehicle { VehicleId = vehicle.VehicleId, VehiclePlate = vehicle.VehiclePlate, PrivateCode = vehicle.PrivateCode, Imei = vehicle.Imei };
            SearchCamera();
        }

        [RelayCommand]
        private void SelectVehicleLookup()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync(new NavigationPage(new VehicleCameraLookUpPage())));
        }

        [RelayCommand]
        private void SearchCamera()
        {
            if (!Validate()) return;
            pageIndex = 1;
            GetListImage(false);
        }

        /// <summary>
        /// With Total 45 and pages of 20, the loaded counts go 20, 40 and 45. The last check, 45
        /// &lt; 45, fails and loading stops.
        /// </summary>
        private bool CanLoadMoreItems() => ListCameraImage.Count < Total;

        [RelayCommand(CanExecute = nameof(CanLoadMoreItems))]
        private void LoadMoreItems()
        {
            pageIndex++;
            GetListImage(true);
        }

        [RelayCommand]
        private void ViewCameraDetail(ItemTappedEventArgs args)
        {
            // Hands the image detail page a copy of every loaded snapshot together with the tapped
            // one.
            if (args?.DataItem is not ImageInfoRespone image) return;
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

        private bool Validate()
        {
            // A vehicle without a plate counts as missing. Equal start and end dates pass.
            if (VehicleSelected is null || string.IsNullOrEmpty(VehicleSelected.VehiclePlate))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"]);
                return false;
            }
            if (DateStart > DateEnd)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ROUTE_LABEL_STARTDATEMUSTSMALLERTHANENDDATE"]);
                return false;
            }
            return true;
        }

        private void GetListImage(bool isLoadMore)
        {
            var request = new ImageInfoRequest
            {
                VehicleID = VehicleSelected.VehicleId,
                VehiclePlate = VehicleSelected.VehiclePlate,
                FromDate = DateStart,
                ToDate = DateEnd,
                PageIndex = pageIndex,
                PageSize = PageSize,
                CompanyID = CurrentUserGoto.CompanyID,
            };
            RunOnBackground(async () => await _cameraService.GetListImages(request), result =>
            {
                var images = result?.data ?? [];
                // Total comes from the first row's TotalCount. An empty page keeps the known Total
                // when loading more and sets it to 0 on a new search. Total is set before the list
                // because assigning the list re-checks CanLoadMoreItems against Total.
                Total = images.FirstOrDefault()?.TotalCount ?? (isLoadMore ? Total : 0);
                ListCameraImage = (isLoadMore ? ListCameraImage.Concat(images) : images).ToObservableCollection();
            }, showLoading: !isLoadMore);
        }
    }
}
