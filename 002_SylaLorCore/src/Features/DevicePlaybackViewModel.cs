/*
 * Lets the user search a vehicle's recorded camera videos within a date window and channel, then
 * open single-channel playback, multi-channel playback or an upload page. Navigation parameters
 * supply the vehicle and dates; if the plate passes the camera-package check, GetListChannel loads
 * the vehicle's channels in the background, SetVehicleListChannel puts an "all channels" entry
 * first and selects it, and the search can then run straight away. GetListVideoDataFrom runs the
 * checks in ValidateInput and fills VideoItemsSource from the camera service. Vehicle, DateStart,
 * DateEnd and SelectedChannel are state shared by every command, and a company change resets most
 * of it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Constant;
using SylaLor.Core.Helper;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponeEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using SylaLor.Service.Service;
using Syncfusion.Maui.ListView;
using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Logger;
using IMapper = PelleNix.Service.Utilities.IMapper;
using PageName = SylaLor.Core.Constant.PageName;
using SylaLor.Core.Interfaces;

namespace SylaLor.Core.Features;

public partial class DevicePlaybackViewModel : GpsViewModelBase
{
    /// <summary>
    /// Supplies the channel list, the playback video list and device info. Each call is awaited
    /// inside a background or SafeExecute delegate.
    /// </summary>
    private readonly ICameraService _cameraService;
    private readonly IGpsSettingsService _gpsSettings;
    /// <summary>
    /// Used only to turn a VehicleCameraModel navigation parameter into the
    /// CameraLookUpVehicleModel that the rest of the class works with.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// Its VehiclePlate, VehicleId, PrivateCode and Channels go into every request and are copied
    /// onto tapped items. It is null after a company change until navigation sets it again.
    /// </summary>
    [ObservableProperty] private CameraLookUpVehicleModel vehicle;
    /// <summary>
    /// The search window. ValidateInput requires DateStart and DateEnd to fall on the same calendar
    /// day, start to be no later than end, and start to be no later than today.
    /// </summary>
    [ObservableProperty] private DateTime dateStart;
    [ObservableProperty] private DateTime dateEnd;
    /// <summary>
    /// Holds the channel choices, and its first entry is always the synthetic channel 0 that
    /// SetVehicleListChannel inserts for "all channels".
    /// </summary>
    [ObservableProperty] private VehicleListChannelResponse channelCamera;
    /// <summary>
    /// Channel 0 means no filter: the playback request then sends a null channel, and ValidateInput
    /// skips the subscription check.
    /// </summary>
    [ObservableProperty] private VehicleChannelResponse selectedChannel;
    /// <summary>
    /// Each search assigns a new collection rather than changing the old one. An empty or missing
    /// response leaves the list empty.
    /// </summary>
    [ObservableProperty] private ObservableCollection<RestreamVideoTimeInfoResponse> videoItemsSource;

    public override MenuKeyEnums MenuKey { get; set; }

    public DevicePlaybackViewModel(PelleNix.Core.ViewModels.ViewModelBaseServices baseServices, ICameraService cameraService, IGpsSettingsService gpsSettings, IMapper mapper) : base(baseServices)
    {
        _cameraService = cameraService;
        _gpsSettings = gpsSettings;
        _mapper = mapper;
    }

    /// <summary>
    /// Sets today's window and an "all channels"-only list, so the channel picker has a selection
    /// before any vehicle is known.
    /// </summary>
    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);

        InitDateTimeInSearch();
        SetVehicleListChannel();
    }

    /// <summary>
    /// Handles three mutually exclusive cases in the first if/else chain: SelectDate with
    /// VehicleCamera searches a whole day, VehicleCamera alone loads channels only, and
    /// GotoMyVideoPage switches tab. The ReportDate check below stands outside that chain and is
    /// evaluated whichever branch ran.
    /// </summary>
    public override void OnNavigatedParameter(NavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        if (parameters == null)
        {
            return;
        }

        if (parameters.ContainsKey("SelectDate") && parameters.ContainsKey("VehicleCamera"))
        {
            var selectedDate = parameters.GetValue<DateTime>("SelectDate");
            var vehicleDetail = parameters.GetValue<CameraLookUpVehicleModel>("VehicleCamera");

            // Vehicles whose plate fails the package check get a notification dialog instead of
            // any data loading.
            if (PackageCameraHelper.CheckVehcleHasVideo(vehicleDetail.VehiclePlate))
            {
                // Resolves the vehicle against session data so that Vehicle.Channels reflects the
                // subscribed package before the channel check in ValidateInput.
                ValidateVehicleCamera(vehicleDetail);

                DateStart = selectedDate.Date;
                // Covers the selected day up to one minute before midnight. For example, a
                // selected value at 14:30 gives 00:00 to 23:59 of that same day.
                DateEnd = selectedDate.Date.AddDays(1).AddMinutes(-1);

                // Passing true makes the search run only after a non-empty channel response has
                // been applied.
                GetListChannel(true);
            }
            else
            {
                // The dialog runs on the UI thread. Confirming it opens the phone dialer with the
                // hotline number that the message also shows.
                _platformService.RunOnUIThread(async () =>
                {
                    var rs = await _dialogpopup.ShowConfirmationDialogAsync(
                        LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                        LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", vehicleDetail.PrivateCode, MobileSettingHelper.HotlineGps],
                        LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);

                    if (rs)
                    {
                        PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                    }
                });
            }
        }
        else if (parameters.TryGetValue("VehicleCamera", out VehicleCameraModel VehicleCamera))
        {
            // Unlike the SelectDate branch, the mapped model is used as it is and is not resolved
            // against session data.
            Vehicle = _mapper.MapProperties<CameraLookUpVehicleModel>(VehicleCamera);
            if (PackageCameraHelper.CheckVehcleHasVideo(Vehicle.VehiclePlate))
            {
                // Loads channels without searching, so results appear only once SearchData is
                // invoked.
                GetListChannel();
            }
            else
            {
                _platformService.RunOnUIThread(async () =>
                {
                    var rs = await _dialogpopup.ShowConfirmationDialogAsync(
                        LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                        LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", Vehicle.PrivateCode, MobileSettingHelper.HotlineGps],
                        LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);

                    if (rs)
                    {
                        PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                    }
                });
            }
        }
        else if (parameters.ContainsKey("GotoMyVideoPage"))
        {
            var gotoMyVideoPage = parameters.GetValue<bool>("GotoMyVideoPage");
            // Switches to the VideoCloudPage tab whenever this key is present.
            GotoMyVideoPage();
        }

        // Reached as well when the earlier chain has already handled VehicleCamera.
        if (parameters.ContainsKey("ReportDate") && parameters.ContainsKey("VehicleCamera"))
        {
            var reportDate = parameters.GetValue<Tuple<DateTime, DateTime>>("ReportDate");
            var vehicleDetail = parameters.GetValue<CameraLookUpVehicleModel>("VehicleCamera");

            if (PackageCameraHelper.CheckVehcleHasVideo(vehicleDetail.VehiclePlate))
            {
                ValidateVehicleCamera(vehicleDetail);

                // The report range is taken as given. The search that follows rejects it through
                // ValidateInput if it spans more than one calendar day.
                DateStart = reportDate.Item1;
                DateEnd = reportDate.Item2;

                GetListChannel(true);
            }
            else
            {
                _platformService.RunOnUIThread(async () =>
                {
                    var rs = await _dialogpopup.ShowConfirmationDialogAsync(
                        LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                        LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", vehicleDetail.PrivateCode, MobileSettingHelper.HotlineGps],
                        LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);

                    if (rs)
                    {
                        PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                    }
                });
            }
        }
    }

    /// <summary>
    /// Clears the vehicle, resets the window to today 00:00:00 to 23:59:59 and empties the results.
    /// ChannelCamera and SelectedChannel are kept.
    /// </summary>
    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);

        SafeExecute(() =>
        {
            Vehicle = null;
            DateStart = DateTime.Now.Date;
            DateEnd = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            VideoItemsSource = new ObservableCollection<RestreamVideoTimeInfoResponse>();
        });
    }

    /// <summary>
    /// Normalises the plate to its "_C" form, so "ABC" becomes "ABC_C" while "ABC_C" stays the
    /// same, and looks it up in the session's online vehicles and packages. A match builds a new
    /// model whose Channels use the package's explicit list, otherwise 1..Channel. A package with
    /// no channel info gives an empty list. With no online match the passed model is used. If the
    /// package list is null, Vehicle is left unchanged.
    /// </summary>
    void ValidateVehicleCamera(CameraLookUpVehicleModel vehicle)
    {
        if (SessionStorage.ListMelleVioPackage != null)
        {
            var plate = vehicle.VehiclePlate.Contains("_C") ? vehicle.VehiclePlate : vehicle.VehiclePlate + "_C";
            var vehicleDetail = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehiclePlate == plate);
            var vehicleCamera_new = SessionStorage.ListMelleVioPackage.FirstOrDefault(v => v.VehiclePlate == plate);
            if (vehicleDetail != null)
            {
                Vehicle = new CameraLookUpVehicleModel()
                {
                    VehiclePlate = vehicleDetail.VehiclePlate,
                    Imei = vehicleDetail.Imei,
                    PrivateCode = vehicleDetail.PrivateCode,
                    Channels = vehicleCamera_new?.ServerServiceInfoEnt?.Channels ??IntToListInt(vehicleCamera_new?.ServerServiceInfoEnt?.Channel ?? 0),
                    VehicleId = vehicleDetail.VehicleId
                };
            } else
            {
                Vehicle = vehicle;
            }
        }
    }

    /// <summary>
    /// Builds the 1-based channel numbers: 3 gives [1, 2, 3], while 0 or a negative number gives an
    /// empty list.
    /// </summary>
    private List<int> IntToListInt(int numberOfChannel)
    {
        var result = new List<int>();
        for (int i = 1; i <= numberOfChannel; i++)
        {
            result.Add(i);
        }
        return result;
    }

    [RelayCommand]
    void WatchMutipleChannelPlayback()
    {
            SafeExecute(async () =>
            {
                if (ValidateInput())
                {
                    var parametersToPage = new NavigationParameters();
                    parametersToPage.Add("PlaybackVideoVehicle", Vehicle);
                    parametersToPage.Add("PlaybackVideoDayStart", DateStart);
                    parametersToPage.Add("PlaybackVideoDayEnd", DateEnd);
                    await _navigationService.NavigateAsync("NavigationPage/VideoPlaybackMediaMutipleChannelPage", parametersToPage);
                }
            });
    }

    [RelayCommand]
    void SelectVehicleCamera()
    {
        SafeExecute(async () =>
        {
            await _navigationService.NavigateAsync(new NavigationPage(new VehicleCameraLookUpPage()));
        });
    }

    [RelayCommand]
    void UploadToCloudInListTapped(RestreamVideoTimeInfoResponse obj)
    {
        SafeExecute(async () =>
        {
            if (CheckPermision(1373))
            {
                if (obj is not null)
                {
                    obj.VehiclePlate = Vehicle.VehiclePlate;
                    obj.VehicleID = (int)Vehicle.VehicleId;
                    obj.PrivateCode = Vehicle.PrivateCode;

                    var parameterToUploadPage = new NavigationParameters();
                    parameterToUploadPage.Add("UploadVideo", obj);
                    await _navigationService.NavigateAsync("NavigationPage/UploadVideoPage", parameterToUploadPage);
                }
            }
            else
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NOPERMISSION"]);
            }
        });
    }

    [RelayCommand]
    void VideoItemTap(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
    {
        var selected = args.DataItem as RestreamVideoTimeInfoResponse;
        SafeExecute(async () =>
        {
            var req = new StreamDeviceRequest
            {
                ConditionType = 2,
                ConditionValues = Vehicle.VehiclePlate.Split(',').ToList(),
                Source = 3,
                User = UserInfo.UserName,
                SessionID = SessionStorage.SessionID
            };
            var result = await _cameraService.GetDevicesInfo(req);

            if (result is not null && result.data is not null && result.data.Any() && result.data.FirstOrDefault().DKind == 4)
            {
                var rs = await _dialogpopup.ShowConfirmationDialogAsync(
                        LocalizationResourceManager.Current["COMMON_MESSAGE_WARNING"],
                        LocalizationResourceManager.Current["CAMERA_MESSAGE_SUBSCRIPTION_NOT_SUPPORT_STREAMING"], null);

                if (rs)
                {
                    if (CheckPermision(1373))
                    {
                        selected.VehiclePlate = Vehicle.VehiclePlate;
                        selected.VehicleID = (int)Vehicle.VehicleId;
                        selected.PrivateCode = Vehicle.PrivateCode;

                        var parameterToUploadPage = new NavigationParameters();
                        parameterToUploadPage.Add("UploadVideo", selected);
                        await _navigationService.NavigateAsync("NavigationPage/UploadVideoPage", parameterToUploadPage);
                    }
                    else
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NOPERMISSION"]);
                    }
                }
                else
                {
                    // Declining the warning leaves the user on this page.
                    return;
                }
            }
            else
            {
                selected.VehiclePlate = Vehicle.VehiclePlate;
                selected.VehicleID = (int)Vehicle.VehicleId;
                selected.PrivateCode = Vehicle.PrivateCode;

                var parametersToPage = new NavigationParameters();
                parametersToPage.Add("PlaybackVideo", selected);
                await _navigationService.NavigateAsync("NavigationPage/VideoPlaybackMediaPage", parametersToPage);
            }
        });
    }

    /// <summary>
    /// Runs the checks in order and stops at the first failure, showing one message. For example,
    /// 00:00 to 23:59:59 on the same day passes, while 23:00 to 01:00 the next day fails the first
    /// check.
    /// </summary>
    bool ValidateInput()
    {
        if (DateStart.Date != DateEnd.Date)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDDATETIMEOVER"]);
            return false;
        }

        if (DateStart > DateEnd)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ROUTE_LABEL_STARTDATEMUSTSMALLERTHANENDDATE"]);
            return false;
        }

        if (DateStart.Date > DateTime.Now.Date)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ROUTE_LABEL_ENDDATELIMIT"]);
            return false;
        }

        if (Vehicle == null || string.IsNullOrEmpty(Vehicle.VehiclePlate))
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"]);
            return false;
        }

        // Rejects a specific channel missing from the subscribed list. For example, Channels [1,
        // 2] with channel 3 selected gives IndexOf -1. It returns false at once, without waiting
        // for the dialog. A null Channels list skips this check.
        if (Vehicle != null && ChannelCamera != null && SelectedChannel != null && SelectedChannel.Channel > 0 && Vehicle.Channels != null && Vehicle.Channels.IndexOf(SelectedChannel.Channel) == -1)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                var rs = await _dialogpopup.ShowConfirmationDialogAsync(
                        LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                        LocalizationResourceManager.Current["CAMERA_MESSAGE_SUBSCRIPTION_NOT_SUPPORT_CHANNEL2", MobileSettingHelper.HotlineGps]);

                if (rs)
                {
                    PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                }
            });

            return false;
        }

        return true;
    }

    void GetListVideoDataFrom()
    {
        try
        {
            // Clearing first means old results disappear even when validation fails or the request
            // returns nothing.
            VideoItemsSource = new ObservableCollection<RestreamVideoTimeInfoResponse>();
            if (ValidateInput())
            {
                // The request runs in the background and the callback receives its result. The
                // list is replaced only when data is non-empty.
                RunOnBackground(async () =>
                {
                    return await _cameraService.GetListVideoPlayback(new CameraPlaybackInfoRequest()
                    {
                        XnCode = CurrentUserGoto.XNCode,
                        VehiclePlate = Vehicle.VehiclePlate,
                        Channel = SelectedChannel != null && SelectedChannel.Channel != 0 ? SelectedChannel.Channel : null,
                        CompanyID = CurrentUserGoto.CompanyID,
                        FromDate = DateStart,
                        ToDate = DateEnd,
                        LanguageID = LanguageID
                    });
                }, (result) =>
                {
                    if (result is not null && result.data is not null && result.data.Count > 0)
                    {
                        VideoItemsSource = result.data.ToObservableCollection();
                    }
                });
            }
        }
        catch (Exception ex)
        {
            Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
        }
    }

    private void SetVehicleListChannel(VehicleListChannelResponse vehicleChannel = null)
    {
        // The "all channels" entry is inserted into the response's own list, so the passed object
        // is changed. Every path ends with that entry selected.
        if (vehicleChannel is not null && vehicleChannel.VehicleChannels != null && vehicleChannel.VehicleChannels.Count > 0)
        {
            vehicleChannel.VehicleChannels.Insert(0, new VehicleChannelResponse { ChannelName = LocalizationResourceManager.Current["CAMERA_LABEL_ALLCHANNEL"], Channel = 0 });
            ChannelCamera = vehicleChannel;
            SelectedChannel = vehicleChannel.VehicleChannels.First();
        }
        else
        {
            // A null or empty response, or a missing vehicle, leaves a list with only "all
            // channels".
            ChannelCamera = new VehicleListChannelResponse();
            ChannelCamera.VehicleChannels = new List<VehicleChannelResponse>();
            ChannelCamera.VehicleChannels.Insert(0, new VehicleChannelResponse { ChannelName = LocalizationResourceManager.Current["CAMERA_LABEL_ALLCHANNEL"], Channel = 0 });
            SelectedChannel = ChannelCamera.VehicleChannels.First();
        }
    }

    void InitDateTimeInSearch()
    {
        // Today from 00:00:00 to 23:59:59, which passes the same-day check in ValidateInput.
        DateEnd = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        DateStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
    }

    [RelayCommand]
    void SearchData()
    {
        GetListVideoDataFrom();
    }

    [RelayCommand]
    void GotoMyVideoPage()
    {
        SafeExecute(async () =>
        {
            await _navigationService.SelectTabAsync("VideoCloudPage", null);
        });
    }

    /// <summary>
    /// Without a plate, or with a null or empty response, it falls back to the "all channels"-only
    /// list and does not search. When isSearrchData is true, the search runs after the list is
    /// applied, so it always searches with "all channels" selected.
    /// </summary>
    void GetListChannel(bool isSearrchData = false)
    {
        if (Vehicle is not null && !string.IsNullOrEmpty(Vehicle.VehiclePlate))
        {
            RunOnBackground(async () =>
            {
                var req = new VehicleListChannelRequest()
                {
                    ListVehiclePlate = new List<string>() { Vehicle.VehiclePlate },
                    XNCode = CurrentUserGoto.XNCode,
                    LanguageID = LanguageID,
                    AppID = PelleNix.Core.App.AppType
                };
                return await _cameraService.GetListVehicleChannelName(req);
            }, result =>
            {
                if (result is not null && result.data is not null && result.data.Count > 0)
                {
                    var vehicleChannel = result.data.First();
                    SetVehicleListChannel(vehicleChannel);

                    if (isSearrchData)
                    {
                        SearchData();
                    }
                }
                else
                {
                    SetVehicleListChannel();
                }
            });
        }
        else
        {
            SetVehicleListChannel();
        }
    }
}
