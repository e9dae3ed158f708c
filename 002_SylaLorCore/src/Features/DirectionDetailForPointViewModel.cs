/*
 * Shows one route between two points and lets the user work it out again for another vehicle type,
 * norm or fuel price. Initialize takes the route, both end addresses and an optional type from the
 * points tab. Show puts any route on screen, turning its segments into consecutive legs and
 * copying its default norm and price into the editable fields. Calculate sends the two coordinates
 * with the current type, norm and price and shows the answer through Show, so a recalculation
 * overwrites those fields with the route's defaults. GoBack returns the latest route and type.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The details of directions between two points: the legs, the toll gates and their fees, and
    /// the fuel for a vehicle type, its consumption norm and the fuel price, worked out again when
    /// any of these changes. Going back hands the directions and the type to the points tab.
    /// </summary>
    public partial class DirectionDetailForPointViewModel : GpsViewModelBase
    {
        private readonly IDirectionService _directionService;
        private readonly IMapper _mapper;
        /// <summary>
        /// Both addresses stay as Initialize set them until the page is left; Calculate reads their
        /// coordinates on every run.
        /// </summary>
        private VehicleAddress start = new();
        private VehicleAddress end = new();

        [ObservableProperty]
        private DirectionRouteModel directionDetail = new();

        [ObservableProperty]
        private string startLocation;

        [ObservableProperty]
        private string endLocation;

        [ObservableProperty]
        private VehicleTypeModel selectedVehicleType = new();

        [ObservableProperty]
        private double defaulConstantNorms;

        [ObservableProperty]
        private double defaulFuelPrice;

        [ObservableProperty]
        private ObservableCollection<DirectionRouteDetailModel> listDirectionRouteDetail = new();

        public DirectionDetailForPointViewModel(ViewModelBaseServices baseServices, IDirectionService directionService, IMapper mapper) : base(baseServices)
        {
            _directionService = directionService;
            _mapper = mapper;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Without a route nothing else is read, so the addresses, labels and type keep their
            // starting values.
            if (!parameters.TryGetValue("DirectionDetail", out DirectionRouteModel detail) || detail is null) return;
            parameters.TryGetValue("StartLocation", out start);
            parameters.TryGetValue("EndLocation", out end);
            if (parameters.TryGetValue("VehicleType", out VehicleTypeModel vehicleType) && vehicleType is not null) SelectedVehicleType = vehicleType;
            StartLocation = start?.Address;
            EndLocation = end?.Address;
            Show(detail);
        }

        /// <summary>
        /// The vehicle type picked on the vehicle type page: the directions are worked out for it.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // Zeroing norm and price first keeps the previous type's figures out of the request
            // for the new type.
            if (parameters != null && parameters.TryGetValue("VehicleType", out VehicleTypeModel vehicleType) && vehicleType is not null)
            {
                SelectedVehicleType = vehicleType;
                DefaulConstantNorms = 0;
                DefaulFuelPrice = 0;
                Calculate();
            }
        }

        [RelayCommand]
        private void SelectVehicleType()
        {
            // The chosen type comes back through OnNavigatedParameter.
            SafeExecute(async () => await _navigationService.NavigateAsync("SelectVehicleTypePage"));
        }

        /// <summary>
        /// Works the directions out again for the type, norm and price shown.
        /// </summary>
        [RelayCommand]
        private void Calculate()
        {
            // start and end are non-null until Initialize overwrites them from the parameters;
            // when either came back null, no request is sent.
            if (start is null || end is null) return;
            var request = new DirectionRouteByPointRequest
            {
                StartLat = start.Lat,
                StartLng = start.Lng,
                EndLat = end.Lat,
                EndLng = end.Lng,
                VehicleTypeID = SelectedVehicleType.Id,
                ConstantNorms = DefaulConstantNorms,
                FuelPrice = DefaulFuelPrice,
                CompanyID = CurrentUserGoto.CompanyID,
                UserID = CurrentUserGoto.UserID,
            };
            RunOnBackground(async () => await _directionService.GetListDirectionRouteByPoint(request), response =>
            {
                // A null response or null data leaves the shown route and fields unchanged.
                if (response?.data is not null) Show(FindByPointViewModel.ToDirectionDetail(_mapper, response.data));
            });
        }

        [RelayCommand]
        private void GoBack()
        {
            SafeExecute(async () => await _navigationService.GoBackAsync(new NavigationParameters
            {
                { "DirectionDetailForPoint", DirectionDetail },
                { "VehicleType", SelectedVehicleType },
            }));
        }

        private void Show(DirectionRouteModel detail)
        {
            DirectionDetail = detail;
            // Missing defaults become 0 in the editable fields.
            DefaulConstantNorms = detail.DefaulConstantNorms ?? 0;
            DefaulFuelPrice = detail.DefaulFuelPrice ?? 0;
            var segments = detail.Segments ?? new List<DirectionRouteSegment>();
            // Pairing each segment with the next gives one leg per gap: segments A, B, C give A to
            // B and B to C, while zero or one segment gives no legs.
            ListDirectionRouteDetail = segments.Zip(segments.Skip(1), (from, to) => new DirectionRouteDetailModel { Start = from.Name, End = to.Name }).ToObservableCollection();
        }
    }
}
