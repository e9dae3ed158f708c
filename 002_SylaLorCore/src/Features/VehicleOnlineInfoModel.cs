/*
 * Holds what the detail panel shows for one selected vehicle and the action menu offered for it.
 * Initialize first copies the vehicle through UpdateViewCar and then builds the menu, which reads
 * the IsVideoCam value just set. Later updates overwrite the tracked fields only when a timestamp
 * is newer, but always recompute the engine and air-conditioner text. Each update also starts an
 * address lookup in the background; a late result is dropped if another vehicle has been selected
 * since.
 */
namespace SylaLor.Core.Features
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using PelleNix.Core.Extension;
    using PelleNix.Core.Helpers;
    using PelleNix.Core.Interfaces;
    using PelleNix.Entities.Models;
    using PelleNix.Localization;
    using PelleNix.Service.Utilities;
    using PelleNix.Utilities.Logger;
    using CommunityToolkit.Mvvm.ComponentModel;
    using SylaLor.Core.Extension;
    using SylaLor.Core.Helper;
    using SylaLor.Entities.Constant;
    using SylaLor.Entities.Enums;
    using SylaLor.Entities.ResponseEntity;
    using SylaLor.Service.IService;
    using Microsoft.Maui.ApplicationModel;
    using Microsoft.Maui.Devices;

    public partial class VehicleOnlineInfoModel : BaseModel
    {
        private readonly IGeocodeService _geocodeService;
        private readonly IPlatformService _platformService;
        private readonly IMapper _mapper;

        [ObservableProperty]
        ObservableCollection<MenuItemRespone> _listMenu = new ObservableCollection<MenuItemRespone>();
        [ObservableProperty]
        string _privateCode;
        [ObservableProperty]
        float _lat;
        [ObservableProperty]
        float _lng;
        [ObservableProperty]
        int _state;
        [ObservableProperty]
        string _iconImage;
        [ObservableProperty]
        IconCode _iconCode;
        [ObservableProperty]
        int _velocity;
        [ObservableProperty]
        DateTime _gPSTime;
        [ObservableProperty]
        DateTime _vehicleTime;
        [ObservableProperty]
        string _engineState;
        [ObservableProperty]
        string _airConditioner;
        [ObservableProperty]
        byte _messageId;
        [ObservableProperty]
        string _currentAddress = string.Empty;
        [ObservableProperty]
        string _temperature = string.Empty;

        /// <summary>
        /// Services come from the service locator, so the model can be built with a plain new;
        /// Initialize and Getaddress need them resolved here.
        /// </summary>
        public VehicleOnlineInfoModel()
        {
            _geocodeService = ServiceHelpers.GetService<IGeocodeService>();
            _platformService = ServiceHelpers.GetService<IPlatformService>();
            _mapper = ServiceHelpers.GetService<IMapper>();
        }

        public void Initialize(VehicleOnline vehicle)
        {
            UpdateViewCar(vehicle);
            // On iOS the menu is built after a 350 ms delay through the platform timer; on other
            // platforms it is built at once.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                _platformService.DispatcherTimmer(TimeSpan.FromMilliseconds(350), () =>
                {
                    GetListMenu();
                    return false;
                });
            }
            else
            {
                GetListMenu();
            }
        }

        public void OnDestroy()
        {
        }

        ~VehicleOnlineInfoModel()
        {
            OnDestroy();
        }

        /// <summary>
        /// Lấy vehicleId hiển thị đang chọn
        /// </summary>
        public long VehicleId { get; set; }

        /// <summary>
        /// Lấy VehiclePlate hiển thị đang chọn
        /// </summary>
        public string VehiclePlate { get; set; }

        public bool IsVideoCam { get; set; }

        public void UpdateViewCar(VehicleOnline vehicle)
        {
            // A message with id 128 is ignored completely: no fields change and no address lookup
            // starts.
            if (vehicle.MessageId == 128)
            {
                return;
            }

            // Fields are copied only when the incoming GPS or vehicle time is newer than the
            // stored one. On the first call the stored times are DateTime defaults, so any real
            // time passes; with 10:00 stored, an update stamped 10:05 is applied.
            if (vehicle.GPSTime > GPSTime || vehicle.VehicleTime > VehicleTime)
            {
                VehicleId = vehicle.VehicleId;
                VehiclePlate = vehicle.VehiclePlate;
                PrivateCode = vehicle.PrivateCode;
                Lat = vehicle.Lat;
                Lng = vehicle.Lng;
                State = vehicle.State;
                Velocity = vehicle.Velocity;
                GPSTime = vehicle.GPSTime;
                VehicleTime = vehicle.VehicleTime;
                IconCode = vehicle.IconCode;
                IsVideoCam = vehicle.IsVideoCam;
                // The null-coalescing operator binds tighter than the conditional, so temperature
                // is shown only when VehicleConfig exists and IsShowTemperature is true; otherwise
                // it is empty.
                Temperature = vehicle.VehicleConfig?.IsShowTemperature ?? false ? vehicle.Temperature : string.Empty;
            }

            // The engine and air-conditioner text are set outside the timestamp check, so they
            // follow even stale updates.
            EngineState = StateVehicleExtension.EngineState(vehicle);
            // When the company setting is 1, the air-conditioner text simply mirrors the engine
            // state.
            if (CompanyConfigurationHelper.ConditionStateByMachine == 1)
            {
                AirConditioner = EngineState;
            }
            else
            {
                AirConditioner = StateVehicleExtension.AirConditionerOn(vehicle.State);
            }

            Getaddress(vehicle.Lat.ToString(), vehicle.Lng.ToString(), vehicle.VehicleId);
        }

        private void Getaddress(string lat, string lng, long vehicleID)
        {
            try
            {
                // The placeholder stays in place if the lookup fails or yields no data.
                CurrentAddress = LocalizationResourceManager.Current["ONLINE_LABEL_DETERMINING"];
                Task.Run(async () =>
                {
                    // The user's company id is used unless a current company with a positive id is
                    // set.
                    var companyId = SessionStorage.User.CompanyId;
                    var currentCompany = SessionStorage.CurrentCompany;
                    if (currentCompany != null && currentCompany.FK_CompanyID > 0)
                    {
                        companyId = currentCompany.FK_CompanyID;
                    }

                    return await _geocodeService.GetAddressByLatLng(companyId, lat, lng);
                }).
                ContinueWith((task) =>
                        {
                            // The result is applied on the main thread because CurrentAddress is a
                            // bound property.
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                if (task.Status == TaskStatus.RanToCompletion)
                                {
                                    var result = task.Result;
                                    // Comparing the captured vehicleID with the current VehicleId
                                    // drops responses for a vehicle that is no longer selected.
                                    if (!string.IsNullOrEmpty(result.data) && VehicleId == vehicleID)
                                    {
                                        CurrentAddress = result.data;
                                    }
                                }
                                else if (task.IsFaulted)
                                {
                                    Logger.WriteError(MethodBase.GetCurrentMethod().Name, task.Exception);
                                }
                            });
                });
            }
            catch (Exception e)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        private void GetListMenu()
        {
            // With no session menu, ListMenu is left as it was.
            if (SessionStorage.ListAppMenu != null && SessionStorage.ListAppMenu.Count > 0)
            {
                ListMenu = new ObservableCollection<MenuItemRespone>();
                var lstMenu = new List<MenuItemRespone>();
                // The detail entry always comes first, followed by the route entry when the
                // session menu has one.
                lstMenu.Add(new MenuItemRespone
                {
                    PK_MenuItemID = 0,
                    NameByCulture = LocalizationResourceManager.Current["ONLINE_LABEL_DETAIL_VEHICLE"],
                    IconMobile = "ic_infocircle",
                    MenuKey = "VehicleDetailPage",
                });
                var menuRoute = SessionStorage.ListAppMenu.FirstOrDefault(x => x.MenuKey == "RoutePage");
                if (menuRoute != null)
                {
                    lstMenu.Add(menuRoute);
                }

                // If the user has neither permission 1345 nor permission 1346 together with a
                // video camera, the support entry is added instead. For example, a user with only
                // 1346 on a vehicle without a camera gets the support entry.
                if (CheckPermision(1345) || (CheckPermision(1346) && IsVideoCam))
                {
                    if (CheckPermision(1345))
                    {
                        var imagePageSource = SessionStorage.ListAppMenu
                        .FirstOrDefault(x => x.MenuKey == "ImageManagingPage");
                        lstMenu.Add(imagePageSource);
                    }

                    if (CheckPermision(1346) && IsVideoCam)
                    {
                        var cameraPageSource = SessionStorage.ListAppMenu
                        .FirstOrDefault(x => x.MenuKey == "CameraManagingPage");
                        lstMenu.Add(cameraPageSource);
                    }
                }
                else
                {
                    var supportClient = new MenuItemRespone
                    {
                        PK_MenuItemID = 0,
                        NameByCulture = LocalizationResourceManager.Current["SUPPORT_TITLE_CUSTOMER_SUPPORT"],
                        IconMobile = "ic_callsupport",
                        MenuKey = "SupportClientPage",
                    };
                    lstMenu.Add(supportClient);
                }

                ListMenu = lstMenu.ToObservableCollection();
            }
        }

        /// <summary>
        /// True when the key appears in the user's permission list; IndexOf searches the list
        /// linearly.
        /// </summary>
        private bool CheckPermision(int PermissionKey)
        {
            return SessionStorage.User.Permissions.IndexOf(PermissionKey) != -1;
        }
    }
}
