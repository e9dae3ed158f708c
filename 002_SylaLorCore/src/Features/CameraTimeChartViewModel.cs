/*
 * Builds per-vehicle camera recording timelines for one selected date, showing, channel by
 * channel, the spans stored on the device and those stored in the cloud. Navigation parameters, a
 * company change or the commands choose which plates to show. Each choice ends in GetChartData,
 * which requests chart data in the background and regroups the reply into ChartItemsSource. When
 * no camera package list is cached in SessionStorage, GetAllChartData first loads the packages,
 * and OnPackageCameraLoaded caches them before loading the charts. Tapping a chart row resolves
 * the vehicle against the cached packages or online vehicles and opens the playback tab for the
 * same date.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.ApplicationModel.Communication;
using Syncfusion.Maui.ListView;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Widgets.TimeLineSliderView;
using System.Web;

namespace SylaLor.Core.Features;

public partial class CameraTimeChartViewModel : GpsViewModelBase
{
    public CameraTimeChartViewModel(PelleNix.Core.ViewModels.ViewModelBaseServices baseServices, 
        ICameraService cameraService, 
        IGpsSettingsService gpsSettingsService, 
        IMapper mapper)
        : base(baseServices)
    {
        _cameraService = cameraService;
        _gpsSettingsService = gpsSettingsService;
        _mapper = mapper;
    }
    public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.Camera_ChartPage;
    /// <summary>
    /// Comma-joined plate list with no spaces, which SearchData sends as the vehicle filter.
    /// </summary>
    [ObservableProperty] private string selectedVehiclePlates;
    /// <summary>
    /// Display text of the selected vehicles' private codes, joined with a comma and a space.
    /// </summary>
    [ObservableProperty] private string lstVehicleView;
    [ObservableProperty] private ObservableCollection<CameraTimeChartModel> chartItemsSource = new();
    /// <summary>
    /// Starts at midnight of the current day; each chart request and each playback navigation sends
    /// this date.
    /// </summary>
    [ObservableProperty] private DateTime selectedDate = DateTime.Now.Date;
    private readonly ICameraService _cameraService;
    private readonly IGpsSettingsService _gpsSettingsService;
    private readonly IMapper _mapper;

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // A single passed vehicle loads only its own chart and skips the load for all vehicles.
        if (parameters != null && parameters.ContainsKey("Vehicle"))
        {
            var vehiclePlate = parameters.GetValue<Vehicle>("Vehicle");
            if (vehiclePlate != null)
            {
                SelectedVehiclePlates = vehiclePlate.VehiclePlate;
                LstVehicleView = vehiclePlate.PrivateCode;
                GetChartData(SelectedVehiclePlates);
                return;
            }
        }

        GetAllChartData();
    }

    public override void OnNavigatedParameter(NavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        if (parameters == null)
        {
            return;
        }

        if (parameters.ContainsKey("Vehicle"))
        {
            var vehiclePlate = parameters.GetValue<Vehicle>("Vehicle");
            if (vehiclePlate != null)
            {
                //Xác định xe hợp lệ Camera
                if (PackageCameraHelper.CheckVehcleHasVideo(vehiclePlate.VehiclePlate))
                {
                    SelectedVehiclePlates = vehiclePlate.VehiclePlate;
                    LstVehicleView = vehiclePlate.PrivateCode;
                    GetChartData(SelectedVehiclePlates);
                }
                else
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        var isConfirm = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                            LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", vehiclePlate.PrivateCode, MobileSettingHelper.HotlineGps],
                                                                         LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);
                        if (isConfirm)
                        {
                            PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                        }
                    });
                }
                return;
            }
        }

        // A multi-vehicle selection only updates the selected plates and the display text; charts
        // load later, when SearchData runs.
        if (parameters.TryGetValue("ListVehicleSelected", out List<VehicleOnline> lstVehicalPlate))
        {
            List<string> resultVehiclePlate = new();
            List<string> resultPrivateCode = new();
            foreach (var itemVehical in lstVehicalPlate)
            {
                resultVehiclePlate.Add(itemVehical.VehiclePlate);
                resultPrivateCode.Add(itemVehical.PrivateCode);
            }

            SelectedVehiclePlates = string.Join(",", resultVehiclePlate);
            LstVehicleView = string.Join(", ", resultPrivateCode);
        }
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        // A different company means a different set of camera vehicles, so all charts are rebuilt.
        GetAllChartData();
    }
    
    [RelayCommand]
    private void SearchData()
    {
        
        SafeExecute(() =>
        {
            GetChartData(SelectedVehiclePlates);
        });
    }

    [RelayCommand]
    private void GetAllChartData()
    {
        // Reuses the cached package plates when present; otherwise it fetches packages for online
        // vehicles flagged IsVideoCam, and OnPackageCameraLoaded fills the cache and then loads
        // the charts.
        if (SessionStorage.ListMelleVioPackage != null && SessionStorage.ListMelleVioPackage.Any())
        {
            GetChartData(string.Join(",", SessionStorage.ListMelleVioPackage.Select(v => v.VehiclePlate)));
        }
        else
        {
            RunOnBackground(async () => await _cameraService.GetPackageByXnPlate(new PackageCameraRequest()
            {
                LstPlate = SessionStorage.ListVehicleOnline.Where(v => v.IsVideoCam)
                    .Select(v => v.VehiclePlate)
                    .ToList(),
                XNCode = CurrentUserGoto.XNCode,
                SystemType = PelleNix.Core.App.AppType
            }), OnPackageCameraLoaded);
        }
    }

    private void GetChartData(string vehicleString)
    {
        // Removes every space, so a list joined as "A, B" becomes "A,B" before it is sent as
        // VehicleNames.
        vehicleString = vehicleString.Replace(" ", string.Empty);
        // The old rows are cleared before the request, so an empty or missing reply leaves the
        // chart empty instead of showing the previous results.
        if (ChartItemsSource is { Count: > 0 })
        {
            ChartItemsSource.Clear();
        }

        var request = new CameraRestreamRequest
        {
            CustomerId = (long)CurrentUserGoto.XNCode,
            VehicleNames = vehicleString,
            Date = SelectedDate,
            LanguageID = LanguageID
        };
        RunOnBackground(async () => await _cameraService.GetVehiclesChartDataByDate(request), (res) =>
        {
            if (res != null && res.data != null && res.data.Count > 0)
            {
                List<CameraTimeChartModel> result = new();
                foreach (var item in res.data)
                {
                    // An empty cloud list is replaced with a single placeholder entry for channel
                    // 1, so the later cloud sort and grouping always have data.
                    if (item.CloudTimes == null || item.CloudTimes.Count == 0)
                    {
                        item.CloudTimes = FixEmptyData();
                    }
                    // An empty device list also gets the placeholder, but only the else branch
                    // adds a row, so such a vehicle is not added to the result.
                    if (item.DeviceTimes == null || item.DeviceTimes.Count == 0)
                    {
                        item.DeviceTimes = FixEmptyData();
                    }
                    else
                    {
                        // The comparer's parameters are swapped, so channels sort in descending
                        // order: device channels 1, 2, 1 become 2, 1, 1.
                        item.DeviceTimes.Sort((y, x) => x.Channel.CompareTo(y.Channel));
                        item.CloudTimes.Sort((y, x) => x.Channel.CompareTo(y.Channel));

                        // Both lists are grouped by channel name. Each device group becomes one
                        // VideoInfoTime and takes the cloud spans of the group with the same name.
                        // Cloud groups with no matching device channel name are dropped, and a
                        // device channel with no cloud group gets an empty cloud list.
                        var deviceresult = item.DeviceTimes.GroupBy(x => x.ChannelName).ToList();
                        var cloudresult = item.CloudTimes.GroupBy(x => x.ChannelName).ToList();
                        List<VideoInfoTime> currentModelChanels = new();
                        foreach (var itemgroup in deviceresult)
                        {
                            currentModelChanels.Add(new VideoInfoTime()
                            {
                                ChannelName = itemgroup.Key,
                                TimeDevices = _mapper.MapListProperties<TimePart>(itemgroup.ToList()),
                                TimeClouds = _mapper.MapListProperties<TimePart>(cloudresult.Where(x => x.Key == itemgroup.Key).SelectMany(x => x).ToList())
                            });
                        }
                        result.Add(new CameraTimeChartModel
                        {
                            VehiclePlate = item.VehiclePlate,
                            Channels = currentModelChanels,
                        });
                    }
                }
                // Rows are ordered by vehicle plate whatever order the service returned them in.
                result.Sort((x, y) => string.Compare(x.VehiclePlate, y.VehiclePlate));
                // The whole collection is replaced instead of filled item by item, so the bound
                // list refreshes once.
                ChartItemsSource = result.ToObservableCollection();
            }
        }, isShowLoading: true);
    }

    /// <summary>
    /// Returns a new one-item list on each call, so the device and cloud placeholders never share
    /// an instance.
    /// </summary>
    private List<AppVideoTimeInfor> FixEmptyData()
    {
        List<AppVideoTimeInfor> dev = new();
        dev.Add(new AppVideoTimeInfor() { Channel = 1, ChannelName = LocalizationResourceManager.Current["CAMERA_LABEL_CHANNEL", 1] });
        return dev;
    }
    
    [RelayCommand]
    private void GotoResreamTab(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
    {
        try
        {
            var item = args.DataItem as CameraTimeChartModel;
            // Looks in the cached camera packages first, matching the tapped row's plate exactly.
            var vehiclecam = SessionStorage.ListMelleVioPackage.FirstOrDefault(x => x.VehiclePlate == item.VehiclePlate);
            if (vehiclecam is not null)
            {
                // Plates are compared with every "_C" removed, so a package plate and an online
                // plate that differ only by that text are treated as the same vehicle; if none
                // matches, the ID falls back to 0 and the private code to an empty string.
                var curVehicle = SessionStorage.ListVehicleOnline.FirstOrDefault(v => v.VehiclePlate.Replace("_C", string.Empty) == vehiclecam.VehiclePlate.Replace("_C", string.Empty));
                var resultCameraLookupVehicle = new CameraLookUpVehicleModel()
                {
                    VehiclePlate = vehiclecam.VehiclePlate,
                    VehicleId = curVehicle?.VehicleId ?? 0,
                    PrivateCode = curVehicle?.PrivateCode ?? string.Empty,
                };
                var param = new NavigationParameters()
                {
                    {"SelectDate", SelectedDate },
                    {"VehicleCamera", resultCameraLookupVehicle }
                };
                // Both branches pass the selected date, so playback opens on the day that the
                // chart shows.
                SafeExecute(async () =>
                {
                    await _navigationService.SelectTabAsync(nameof(DevicePlaybackPage), param);
                });
            }
            else
            {
                //checkVahicalplate
                var vehiclecamckeck = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehiclePlate == item.VehiclePlate);
                // When no package matches, an online vehicle with exactly the same plate is used
                // instead, and the plate also fills PrivateCode; if that also fails, the tap does
                // nothing.
                if (vehiclecamckeck is not null)
                {
                    var resultCameraLookupVehicle = new CameraLookUpVehicleModel()
                    {
                        VehiclePlate = item.VehiclePlate,
                        VehicleId = vehiclecamckeck.VehicleId,
                        PrivateCode = item.VehiclePlate,
                    };
                    var param = new NavigationParameters()
                    {
                        {"SelectDate", SelectedDate },
                        {"VehicleCamera", resultCameraLookupVehicle }
                    };
                    SafeExecute(async () =>
                    {
                        await _navigationService.SelectTabAsync(nameof(DevicePlaybackPage), param);
                    });
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception raised while resolving the tapped row is logged under this method's
            // name instead of being passed on.
            Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
        }
    }
    
    private void OnPackageCameraLoaded(ResponseBase<PackageCameraRespone>? lst)
    {
        // A null or empty package reply leaves the cache unchanged and loads no charts.
        if (lst?.data?.Data?.Any() == true)
        {
            // Caches a projection of the reply so later calls to GetAllChartData and the tap
            // handler can use it without fetching again.
            SessionStorage.ListMelleVioPackage = lst?.data?.Data?.Select(package => new PackageCameraData()
            {
                IMEI = package.IMEI,//IMEI
                ServerServiceInfoEnt = package.ServerServiceInfoEnt,
                CloudServiceInfoInfoEnt = package.CloudServiceInfoInfoEnt,
                SimCardServiceInfoEnt = package.SimCardServiceInfoEnt,
                TCDBServiceInfoEnt = package.TCDBServiceInfoEnt,
                VehiclePlate = package.VehiclePlate,
                XNCode = package.XNCode//mã số công ty
            })?.ToList();
            string strResult = string.Join(",", SessionStorage.ListMelleVioPackage.Select(v => v.VehiclePlate));
            GetChartData(strResult);
        }
    }
}
