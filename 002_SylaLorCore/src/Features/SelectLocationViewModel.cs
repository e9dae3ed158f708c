/*
 * Lets the user pick a location from several sources and hands the choice back to the root page.
 * Initialize reads an optional ComboboxType, then loads the user's bookmarks from the direction
 * service and recent locations from local storage. The current-position, bookmark and recent
 * commands build a VehicleAddress and return to the root with it, together with ComboboxType and a
 * flag saying whether the point matches a bookmark. The map, vehicle, search and landmark commands
 * open another picker page and pass ComboboxType along.
 */
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.ComponentModel.Design;
using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RealmService;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Dispatching;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.ConstrainedExecution;

namespace SylaLor.Core.Features
{
    public partial class SelectLocationViewModel : GpsViewModelBase
    {
        private readonly IDirectionService _directionService;
        private readonly IGeocodeService _geocodeService;
        /// <summary>
        /// Local store of recent locations, queried in GetListRecentLocations for the current user
        /// and company.
        /// </summary>
        private readonly IRealmBaseService<RecentLocationRealm, RecentLocationResponse> _realmBaseService;

        public SelectLocationViewModel(ViewModelBaseServices baseServices,
            IDirectionService directionService,
            IRealmBaseService<RecentLocationRealm, RecentLocationResponse> realmBaseService,
            IGeocodeService geocodeService) : base(baseServices)
        {
            _directionService = directionService;
            _realmBaseService = realmBaseService;
            _geocodeService = geocodeService;
        }

        /// <summary>
        /// If the parameters carry no ComboboxType, the field keeps its default of 0. Both lists
        /// are loaded on every initialization.
        /// </summary>
        public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters.ContainsKey("ComboboxType"))
            {
                var type = parameters.GetValue<int>("ComboboxType");
                ComboboxType = type;
            }
            GetListBookmarkLocations();
            GetListRecentLocations();
        }

        private void GetListRecentLocations()
        {
            // Keeps only entries whose FK_UserID and CompanyID match CurrentUserGoto, newest first
            // by Id; for example, Ids 3, 7 and 5 come out as 7, 5, 3.
            var recentLocations = _realmBaseService.All()?.Where(item => item.FK_UserID == CurrentUserGoto.UserID && item.CompanyID == CurrentUserGoto.CompanyID).OrderByDescending(x => x.Id).ToList();
            for (int i = 0; i < recentLocations.Count; i++)
            {
                // Items are appended one by one to the existing ObservableCollection, so the bound
                // list updates without replacing the property.
                ListRecentLocation.Add(recentLocations[i]);
            }
        }

        /// <summary>
        /// Received in Initialize and passed on unchanged in the parameters of every navigation
        /// this view model starts.
        /// </summary>
        private int ComboboxType;

        /// <summary>
        /// Replaced with a new VehicleAddress just before each return to the root page.
        /// </summary>
        private VehicleAddress SelectedLocation = new VehicleAddress();

        /// <summary>
        /// Besides feeding the view, this list decides the IsBookmarkLocation flag for the
        /// current-position and recent-location choices.
        /// </summary>
        [ObservableProperty]
        List<BookmarkLocationResponse> listBookmarkLocation = new List<BookmarkLocationResponse>();

        [ObservableProperty]
        ObservableCollection<RecentLocationResponse> listRecentLocation = new ObservableCollection<RecentLocationResponse>();

        private void GetListBookmarkLocations()
        {
            // The bookmark request is passed as a delegate, and its callback replaces the whole
            // list with response.data.
            RunOnBackground(async () => await _directionService.GetListBookmarkLocation(CurrentUserGoto.UserID), response =>
            {
                ListBookmarkLocation = response.data;
            });
        }

        [RelayCommand]
        void SelectCurrentLocation()
        {
            SafeExecute(async () =>
            {
                // Asks for the best accuracy and allows up to 10 seconds for a fix.
                var request = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));

                Location? currentLocation = await Geolocation.Default.GetLocationAsync(request);
                // When no location comes back, nothing is navigated and the user stays on this
                // page.
                if (currentLocation != null)
                {
                    SelectedLocation = new VehicleAddress()
                    {
                        Lat = (float)currentLocation.Latitude,
                        Lng = (float)currentLocation.Longitude
                    };
                    // Matching uses exact equality on both coordinates; a bookmark at latitude
                    // 10.5 and longitude 106.7 matches only a position reported as exactly 10.5
                    // and 106.7.
                    var isBookmarkLocation = ListBookmarkLocation.Any(x => x.Latitude == currentLocation.Latitude && x.Longtitude == currentLocation.Longitude);
                    var parameters = new PelleNix.Core.Interfaces.NavigationParameters();
                    parameters.Add("Location", SelectedLocation);
                    parameters.Add("ComboboxType", ComboboxType);
                    parameters.Add("IsBookmarkLocation", isBookmarkLocation);
                    // The root page receives the chosen Location, the forwarded ComboboxType and
                    // the bookmark flag.
                    await _navigationService.GoBackToRootAsync(parameters);
                }
            });
        }

        [RelayCommand]
        void SelectOnMapLocation()
        {
            SafeExecute(async () =>
            {
                // Opens the map picker with only ComboboxType, so whatever that page chooses can
                // still be tagged with it.
                var parameters = new PelleNix.Core.Interfaces.NavigationParameters();
                parameters.Add("ComboboxType", ComboboxType);
                await _navigationService.NavigateAsync("SelectOnMapLocationPage", parameters, false);
            });
        }
        [RelayCommand]
        void SelectVehicleLocation()
        {
            SafeExecute(async () =>
            {
                var parameters = new PelleNix.Core.Interfaces.NavigationParameters();
                parameters.Add("ComboboxType", ComboboxType);
                await _navigationService.NavigateAsync("SelectVehicleLocationPage", parameters, false);
            });
        }
        [RelayCommand]
        void FindLocation()
        {
            SafeExecute(async () =>
            {
                var parameters = new PelleNix.Core.Interfaces.NavigationParameters();
                parameters.Add("ComboboxType", ComboboxType);
                await _navigationService.NavigateAsync("FindLocationPage", parameters, false);
            });
        }

        [RelayCommand]
        void SelectLandmarkLocation()
        {
            SafeExecute(async () =>
            {
                var parameters = new PelleNix.Core.Interfaces.NavigationParameters();
                parameters.Add("ComboboxType", ComboboxType);
                await _navigationService.NavigateAsync("SelectLandmarkLocationPage", parameters, false);
            });
        }

        [RelayCommand]
        void SelectBookmarkLocation(object obj)
        {
            SafeExecute(async () =>
            {
                // Any parameter that is not a BookmarkLocationResponse leaves the command without
                // effect.
                if (obj is BookmarkLocationResponse response && response != null)
                {
                    SelectedLocation = new VehicleAddress()
                    {
                        Lat = (float)response.Latitude,
                        Lng = (float)response.Longtitude,
                        Address = response.AddressName
                    };
                    var parameters = new PelleNix.Core.Interfaces.NavigationParameters();
                    parameters.Add("Location", SelectedLocation);
                    parameters.Add("ComboboxType", ComboboxType);
                    // The flag is set to true without a lookup because the item came from the
                    // bookmark list itself.
                    parameters.Add("IsBookmarkLocation", true);
                    await _navigationService.GoBackToRootAsync(parameters);
                }
            });
        }
        [RelayCommand]
        void SelectRecentLocation(object obj)
        {
            SafeExecute(async () =>
            {
                if (obj is RecentLocationResponse response && response != null)
                {
                    SelectedLocation = new VehicleAddress()
                    {
                        Lat = (float)response.Latitude,
                        Lng = (float)response.Longtitude,
                        Address = response.AddressName
                    };
                    // The bookmark coordinates are compared with the float values stored in
                    // SelectedLocation, not with the raw coordinates of the recent entry.
                    var isBookmarkLocation = ListBookmarkLocation.Any(x => x.Latitude == SelectedLocation.Lat && x.Longtitude == SelectedLocation.Lng);
                    var parameters = new PelleNix.Core.Interfaces.NavigationParameters();
                    parameters.Add("Location", SelectedLocation);
                    parameters.Add("ComboboxType", ComboboxType);
                    parameters.Add("IsBookmarkLocation", isBookmarkLocation);
                    await _navigationService.GoBackToRootAsync(parameters);
                }
            });
        }
    }
}
