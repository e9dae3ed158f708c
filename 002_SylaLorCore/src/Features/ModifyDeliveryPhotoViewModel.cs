/*
 * Builds and saves a delivery photo record, either new or edited, from a set of photos, a vehicle,
 * a location with its address, and a note. Initialize fills the fields from a "DeliveryPhoto"
 * parameter when that record has a non-empty ID, then starts a device location lookup. The picker
 * pages send their results back through OnNavigatedParameter as "Vehicle" or "Location". Each time
 * the location is set, CheckIsAtDeliveryPoint runs and the address is fetched again by reverse
 * geocoding. Saving validates the input, turns local photos into base64, sends one modify request,
 * and on success goes back with a reload flag.
 */
using PelleNix.Core;
using PelleNix.Core.Extension;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.GoogleMaps;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SylaLor.Core.Features
{
    public partial class ModifyDeliveryPhotoViewModel : ImageManagementViewModel
    {
        private readonly IDeliveryPhotoService _deliveryPhotoService;
        private readonly IMapper _mapper;
        private readonly IDirectionService _directionService;
        private readonly IGeocodeService _geocodeService;

        /// <summary>
        /// An empty PK_DeliveryHistoryID marks a new record; a non-empty one marks an edit, and
        /// several methods below branch on that test.
        /// </summary>
        [ObservableProperty]
        DeliveryHistoryModel selectedDeliveryPhoto = new DeliveryHistoryModel();
        [ObservableProperty]
        Vehicle selectedVehicle = new Vehicle();
        [ObservableProperty]
        DeliveryLocationModel selectedLocation = new DeliveryLocationModel();
        [ObservableProperty]
        string note;
        [ObservableProperty]
        bool isAtDeliveryPoint;

        /// <summary>
        /// Set from the device fix in GetCurrentLocation.
        /// </summary>
        Position CurrentLocation;
        public ModifyDeliveryPhotoViewModel(ViewModelBaseServices baseServices,
                                            IDeliveryPhotoService deliveryPhotoService,
                                            IMapper mapper,
                                            IDirectionService directionService,
                                            IGeocodeService geocodeService)
            : base(baseServices)
        {
            _deliveryPhotoService = deliveryPhotoService;
            _mapper = mapper;
            _directionService = directionService;
            _geocodeService = geocodeService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            if (parameters != null)
            {
                if (parameters.ContainsKey("DeliveryPhoto") && parameters.TryGetValue("DeliveryPhoto", out DeliveryHistoryModel item))
                {
                    SelectedDeliveryPhoto = item;
                    // Only a saved record seeds the photos, vehicle, location and note; a new
                    // record keeps the field defaults.
                    if (SelectedDeliveryPhoto.PK_DeliveryHistoryID != Guid.Empty)
                    {
                        ListPhotoPath = SelectedDeliveryPhoto.ListImageUrl.ToObservableCollection();
                        CurrentCountImage = ListPhotoPath.Count;
                        // The add-photo button stays visible only while there is room left: with a
                        // maximum of 5 and 5 stored URLs, 5 < 5 is false and the button is hidden.
                        IsShowSelectImageBtn = CurrentCountImage < MobileSettingHelper.MaxPhotoRequireForDelivery;
                        // The vehicle is looked up in the session's online list; if it is not
                        // there, SelectedVehicle keeps its earlier value.
                        var vehicle = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehicleId == SelectedDeliveryPhoto.FK_VehicleID);
                        if (vehicle != null)
                        {
                            SelectedVehicle = new Vehicle()
                            {
                                VehicleId = vehicle.VehicleId,
                                PrivateCode = vehicle.PrivateCode,
                                VehiclePlate = vehicle.VehiclePlate
                            };
                        }
                        SelectedLocation = new DeliveryLocationModel()
                        {
                            Lat = item.Latitude,
                            Lng = item.Longtitude,
                            Address = item.Address
                        };
                        Note = item.Note;
                    }
                }
            }

            // Runs for both new and edited records, so a device fix can later replace the
            // SelectedLocation set above.
            GetCurrentLocation();
        }
        /// <summary>
        /// Only one result is handled per call, and "Vehicle" is checked before "Location".
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters != null)
            {
                if (parameters.ContainsKey("Vehicle") && parameters.TryGetValue("Vehicle", out Vehicle item))
                {
                    SelectedVehicle = item;
                }
                else if (parameters.ContainsKey("Location") && parameters.TryGetValue("Location", out DeliveryLocationModel location))
                {
                    SelectedLocation = location;
                    // A picked location carries no address, so it is re-checked and then reverse
                    // geocoded to fill Address before Validate can pass.
                    CheckIsAtDeliveryPoint();
                    GetAddressLocationFromLatLng();
                }
            }
        }
        private void GetCurrentLocation()
        {
            // Location permission is checked first, then one fix is requested at best accuracy
            // with a 10-second timeout; nothing changes when permission is denied or no fix is
            // returned.
            _platformService.RunOnUIThread(async () =>
            {
                bool hasPermission = await PermissionHelper.CheckLocationPermissions();
                if (hasPermission)
                {
                    var request = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));
                    var location = await Microsoft.Maui.Devices.Sensors.Geolocation.Default.GetLocationAsync(request);
                    if (location != null)
                    {
                        CurrentLocation = new Position(location.Latitude, location.Longitude);
                        // An edited record keeps its saved coordinates, landmark ID and address,
                        // while a new one takes the device fix cast to float; both are marked as
                        // landmark management with a radius of 100.
                        SelectedLocation = SelectedDeliveryPhoto.PK_DeliveryHistoryID != Guid.Empty ? new DeliveryLocationModel()
                        {
                            Lat = SelectedDeliveryPhoto.Latitude,
                            Lng = SelectedDeliveryPhoto.Longtitude,
                            IsLandmarkManagement = true,
                            Radius = 100,
                            PK_LandmarkID = SelectedDeliveryPhoto.FK_LandmarkID,
                            Address = SelectedDeliveryPhoto.Address
                        } : new DeliveryLocationModel()
                        {
                            Lat = (float)location.Latitude,
                            Lng = (float)location.Longitude,
                            IsLandmarkManagement = true,
                            Radius = 100
                        };  
                        
                        CheckIsAtDeliveryPoint();
                        GetAddressLocationFromLatLng();
                    }
                }
            });
        }

        void GetAddressLocationFromLatLng()
        {
            // The lookup runs in the background using the current coordinates as strings, and the
            // callback writes into whichever SelectedLocation object is current when the response
            // arrives, rather than assigning a new one.
            RunOnBackground(
                async () => await _geocodeService.GetAddressByLatLng(CurrentUserGoto.CompanyID, SelectedLocation.Lat.ToString(), SelectedLocation.Lng.ToString()),
                response =>
                {
                    SelectedLocation.Address = response.data;
                }
            );
        }

        /// <summary>
        /// The chosen company point comes back as "Location" through OnNavigatedParameter.
        /// </summary>
        [RelayCommand]
        void SelectDeliveryOnCompanyPoint()
        {
            SafeExecute(async () =>
            {
                await _navigationService.NavigateAsync(new SelectDeliveryOnCompanyPointPage());
            });
        }
        /// <summary>
        /// The result returns the same way as the company point picker, under the "Location" key.
        /// </summary>
        [RelayCommand]
        void SelectDeliveryOnMap()
        {
            SafeExecute(async () =>
            {
                await _navigationService.NavigateAsync(new SelectDeliveryOnMapPage());
            });
        }

        /// <summary>
        /// Photos, vehicle and address are checked in that order; the first failure shows its
        /// message and stops, and the photo message is formatted with the minimum and maximum
        /// counts.
        /// </summary>
        bool Validate()
        {
            if (ListPhotoPath == null || ListPhotoPath.Count < MobileSettingHelper.MinPhotoRequireForDelivery)
            {
                _displayMessage.ShowMessageError(string.Format(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_SELECT_PHOTO"], MobileSettingHelper.MinPhotoRequireForDelivery, MobileSettingHelper.MaxPhotoRequireForDelivery));
                return false;
            }
            // A VehicleId of 0 counts as no vehicle selected.
            if(SelectedVehicle == null || SelectedVehicle.VehicleId == 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_SELECT_VEHICLE"]);
                return false;
            }
            // The address is only filled by reverse geocoding, so saving is blocked until that
            // lookup has completed.
            if (SelectedLocation == null || string.IsNullOrEmpty(SelectedLocation.Address))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_SELECT_ADDRESS"]);
                return false;
            }
            return true;
        }

        [RelayCommand]
        void SaveDeliveryPhoto()
        {
            SafeExecute(async () =>
            {
                if (Validate())
                {
                    // The progress overlay is disposed when the block exits, including when the
                    // request throws.
                    using (var hud = new HUDService(""))
                    {
                        List<string> listBase64 = new List<string>();
                        // Photos from an existing record are URLs and are sent unchanged; local
                        // file paths are resized to base64 with a limit of 2097152 bytes (2 × 1024
                        // × 1024), so one request can mix both forms.
                        foreach (var item in ListPhotoPath)
                        {
                            if (!PhotoHelper.IsValidURL(item))
                            {
                                listBase64.Add(PhotoHelper.ResizeImageToBase64(item, 2097152));
                            }
                            else
                            {
                                listBase64.Add(item);
                            }
                        }
                        // One request covers both create and edit: the conditional yields the
                        // record's own ID in every case, so Guid.Empty still marks a new record.
                        var modifyRequest = new DeliveryModifyRequest()
                        {
                            PK_DeliveryHistoryID = SelectedDeliveryPhoto.PK_DeliveryHistoryID == Guid.Empty ? Guid.Empty : SelectedDeliveryPhoto.PK_DeliveryHistoryID,
                            FK_VehicleID = SelectedVehicle.VehicleId,
                            FK_LandmarkID = SelectedLocation.PK_LandmarkID,
                            FK_CompanyID = CurrentUserGoto.CompanyID,
                            Latitude = SelectedLocation.Lat,
                            Longtitude = SelectedLocation.Lng,
                            Note = Note,
                            UserID = CurrentUserGoto.UserID,
                            AppID = App.AppType,
                            ListImageBase64 = listBase64
                        };
                        var response = await _deliveryPhotoService.ModifyDeliveryPhoto(modifyRequest);

                        // data is a success flag; on false the page stays open with the user's
                        // input kept.
                        if (response.data)
                        {
                            _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_SAVE_SUCCESS"]);
                            NavigationParameters navigationParameters = new NavigationParameters();
                            // The previous page receives "ReloadDeliveryPhoto" so it can refresh
                            // its list.
                            navigationParameters.Add("ReloadDeliveryPhoto", true);
                            await _navigationService.GoBackAsync(navigationParameters, false, true);
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_SAVE_FAIL"]);
                        }
                    }
                }
            });
        }
    }
}
