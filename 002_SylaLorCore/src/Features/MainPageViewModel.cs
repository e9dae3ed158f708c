/*
 * Drives the app's main page: it keeps a one-second server clock, loads the user's online
 * vehicles, wires two real-time hubs and the app messenger, and opens one-time or pending pages
 * after login. Initialize either reuses the vehicle list cached in SessionStorage or fetches it;
 * the fetch callback then stores the list, joins one hub group per vehicle and starts the alert,
 * debt, transport-type, camera and feedback checks. Live vehicle messages are merged into that
 * shared list and rebroadcast, while center-hub messages can clear saved credentials and force a
 * logout. OnSleep disconnects both hubs, and OnResume refetches and reconnects. Static flags make
 * several follow-up pages open at most once per process.
 */
using PelleNix.Core.Events;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Entities.Constant;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Core.Events;
using SylaLor.Core.Extension;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Mopups.Pages;
using Mopups.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using System.Timers;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Receives two messenger message types through the two Receive methods below. The constructor
    /// registers them, and OnDestroy removes both registrations.
    /// </summary>
    public class MainPageViewModel : GpsViewModelBase, IRecipient<FireBaseCloudMessageEvent>, IRecipient<UserBehaviorEvent>
    {
        #region Fields & Properties

        /// <summary>
        /// Supplies the localized title and text for the logout dialogs.
        /// </summary>
        private readonly ILocalizationResourceManager _resourceManager;
        private IVehicleOnlineService _vehicleOnlineService;
        private IVehicleOnlineHubService _vehicleOnlineHubService;
        private IPingServerService _pingServerService;
        private IHomeService _homeService;
        private readonly IGpsSettingsService _settingsService;
        private ICameraService _cameraService;
        private readonly IAlertService _alertService;
        private readonly IMapper _mapper;
        private readonly IVehicleTransportTypeService _vehicleTransportTypeService;
        private readonly INotificationService _notificationService;
        private readonly IMobileSettingService _mobileSettingService;
        private readonly ICenterHubService _centerHubService;
        private readonly IAlertPassengerService _alertPassengerService;
        private readonly ISupportIssueService _supportIssueService;

        /// <summary>
        /// These flags are static, so they are shared by every instance and survive a new main page
        /// for the rest of the process. Each one is set only after its page has been navigated to,
        /// and once it is true the matching check returns without calling the server.
        /// </summary>
        private static bool IsLoadedDebtMoneyPage = false;
        private static bool IsLoadedBGTForwardPage = false;
        private static bool IsLoadedShowUpgrade4GSupportPage = false;

        /// <summary>
        /// Created and started by SetTimeServer from the constructor; OnDestroy stops and disposes
        /// it.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// SystemType and ClientID start at -1. InitSystemType fills them from the app type, and
        /// both are sent in every user-behavior request after Convert.ToInt16.
        /// </summary>
        private int SystemType { get; set; } = -1;
        private int ClientID { get; set; } = -1;
        #endregion
        /// <summary>
        /// Copied from host configuration when the instance is built. It is never reset, so a
        /// second countdown on the same instance starts from whatever value the first one left.
        /// </summary>
        int AutoLogoutCountDown = HostConfigurationHelper.AutoLogoutCountDown;
        #region Init Data
        /// <summary>
        /// Stores the injected services, seeds and starts the shared server clock, and sets up
        /// messenger registrations. It does this before Initialize runs, so the clock is already
        /// ticking when the first requests stamp ActionTime from it.
        /// </summary>
        public MainPageViewModel(ViewModelBaseServices baseServices,
            IVehicleOnlineService vehicleOnlineService,
            IVehicleOnlineHubService vehicleOnlineHubService,
            IPingServerService pingServerService,
            IHomeService homeService,
            IGpsSettingsService settingsService,
            ICameraService cameraService,
            IAlertService alertService,
            IMapper mapper,
            IVehicleTransportTypeService vehicleTransportTypeService,
            INotificationService notificationService,
            IMobileSettingService mobileSettingService,
            ICenterHubService centerHubService,
            ILocalizationResourceManager resourceManager,
            IAlertPassengerService alertPassengerService,
            ISupportIssueService supportIssueService) : base(baseServices)
        {
            _resourceManager = resourceManager;
            _vehicleOnlineService = vehicleOnlineService;
            _vehicleOnlineHubService = vehicleOnlineHubService;
            _pingServerService = pingServerService;
            _homeService = homeService;
            _settingsService = settingsService;
            _cameraService = cameraService;
            _alertService = alertService;
            _alertPassengerService = alertPassengerService;
            _mapper = mapper;
            _vehicleTransportTypeService = vehicleTransportTypeService;
            _notificationService = notificationService;
            _mobileSettingService = mobileSettingService;
            _centerHubService = centerHubService;
            _supportIssueService = supportIssueService;

            // Seeds the shared clock from the server time received at login, plus one second. From
            // here on, the timer started by SetTimeServer advances it.
            StaticSettings.TimeServer = UserInfo.TimeServer.AddSeconds(1);
            SetTimeServer();
            // Both message types are unregistered before registering. The messenger's Register
            // throws if this recipient is already registered for that message type, so this keeps
            // the registration to exactly one.
            DisposeEvent();
            WeakReferenceMessenger.Default.Unregister<FireBaseCloudMessageEvent>(this);
            WeakReferenceMessenger.Default.Register<FireBaseCloudMessageEvent>(this);
            WeakReferenceMessenger.Default.Register<UserBehaviorEvent>(this);            
        }

        /// <summary>
        /// Order matters. InitSystemType must run before any behavior request uses SystemType or
        /// ClientID. Inside the UI-thread block, the center hub is awaited before the menu,
        /// pending-notification and device calls, so the hub is connected when the
        /// device-registration callback sends a behavior record through it.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            InitSystemType();
            TryExecute(() =>
            {
                // Init VehicleOnline
                InitVehilceOnline();

                // Only ConnectSignalR is awaited in this block. GetListMenu and
                // InsertOrUpdateAppDevice start background work and return at once, so their
                // callbacks can finish in either order.
                _platformService.RunOnUIThread(async () =>
                {
                    await ConnectSignalR();
                    GetListMenu();
                    //Load File Update
                    PushPageFileBase();
                    //Gửi thông tin thiết bị đăng nhập
                    InsertOrUpdateAppDevice();
                });
            });
            // The persisted flag is set before subscribing, so later logins and later Initialize
            // calls skip the topic subscription entirely.
            if (!_settingsService.IsSubscribedAllTopic)
            {
                _settingsService.IsSubscribedAllTopic = true;
                FireBaseCloudMessageHelper.SubscribedAllTopic();
            }
        }

        /// <summary>
        /// OnSleep disconnected both hubs. Here the center hub is reconnected directly, but the
        /// vehicle hub is reconnected only inside the vehicle-list fetch callback, and only when
        /// the fetch returns vehicles. If no vehicles were cached, only the center hub comes back.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            SafeExecute(async () =>
            {
                if (IsConnected)
                {
                    if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
                    {
                        // Compares the minutes since OnSleep stored TimeSleep against the
                        // configured sleep threshold. Either outcome refetches the vehicle list
                        // with isRelogin set to true.
                        if (DateTime.Now.Subtract(StaticSettings.TimeSleep).TotalMinutes >=
                            MobileSettingHelper.TimeSleep)
                        {
                            GetListVehicleOnline(true);
                        }
                        else
                        {
                            GetListVehicleOnline(true);
                        }
                    }

                    // Resyncs the local clock with the server after sleeping, because ticks missed
                    // while suspended are not made up by the timer.
                    GetTimeServer();
                    await ConnectSignalR();
                }
                else
                {
                    _platformService.RunOnUIThread(() =>
                    {
                    });
                }

            });
        }

        /// <summary>
        /// Records when the app went to sleep, which OnResume compares against
        /// MobileSettingHelper.TimeSleep. DisconnectSignalR is async void, so this method returns
        /// before the hubs have finished disconnecting.
        /// </summary>
        public override void OnSleep()
        {
            base.OnSleep();
            StaticSettings.TimeSleep = DateTime.Now;
            DisconnectSignalR();
        }

        /// <summary>
        /// Also stops the timer so that Elapsed no longer advances the shared
        /// StaticSettings.TimeServer once this page is gone.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            DisposeEvent();
            DisconnectSignalR();
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
            WeakReferenceMessenger.Default.Unregister<FireBaseCloudMessageEvent>(this);
        }

        /// <summary>
        /// Removes only the UserBehaviorEvent registration; the Firebase registration is removed
        /// separately by the constructor and OnDestroy. TryExecute wraps the call.
        /// </summary>
        private void DisposeEvent()
        {
            TryExecute(() =>
            {
                WeakReferenceMessenger.Default.Unregister<UserBehaviorEvent>(this);
            });
        }

        /// <summary>
        /// The message value is passed as isOpen. When it is true, PushPageFileBase skips the
        /// after-login notice popup that it would otherwise fall back to when no notification is
        /// pending.
        /// </summary>
        public void Receive(FireBaseCloudMessageEvent message)
        {
            PushPageFileBase(message.Value);
        }
        #endregion
        #region Method        
        /// <summary>
        /// After a company switch, both hubs are torn down. Only the vehicle hub is reconnected
        /// here, joined to the groups of the vehicles currently cached, and the alert count is
        /// refreshed for the new company. DisconnectSignalR is not awaited, so its work and the
        /// reconnection below run interleaved.
        /// </summary>
        protected override void OnCompanyChanged(int companyID)
        {
            base.OnCompanyChanged(companyID);
            DisconnectSignalR();
            _platformService.RunOnUIThread(async () =>
            {
                await ConnectSignalROnline();
                JoinGroupSignalRCar(
                    SessionStorage.ListVehicleOnline.Select(x => x.VehicleId.ToString()).ToList());
                GetCountAlert();
            });
        }
        /// <summary>
        /// Advances StaticSettings.TimeServer by one second per Elapsed event. The clock moves by
        /// the count of ticks rather than by measured elapsed time, and GetTimeServer overwrites it
        /// when the server answers. System.Timers.Timer raises Elapsed on a thread-pool thread, not
        /// the UI thread.
        /// </summary>
        private void SetTimeServer()
        {
            timer = new System.Timers.Timer
            {
                Interval = 1000 // Thiết lập khoảng thời gian mỗi giây
            };
            timer.Elapsed += (sender, e) =>
            {
                StaticSettings.TimeServer = StaticSettings.TimeServer.AddSeconds(1); // Cộng thêm 1 giây vào thời gian hiện tại
            };
            timer.Start();

        }
        /// <summary>
        /// Handlers are removed before being added. This method runs from both Initialize and
        /// OnResume, so without the removal each call would attach another copy and every hub
        /// message would be handled several times. The company group is keyed by company id and
        /// system name, the same pair DisconnectSignalR leaves.
        /// </summary>
        private async Task ConnectSignalR()
        {
            await _centerHubService.Connect();
            _centerHubService.onReceivePushLogoutToUser -= onReceivePushLogoutToUser;
            _centerHubService.onReceivePushLogoutToUser += onReceivePushLogoutToUser;

            _centerHubService.onReceivePushLogoutToAllUserInCompany -= onReceivePushLogoutToAllUserInCompany;
            _centerHubService.onReceivePushLogoutToAllUserInCompany += onReceivePushLogoutToAllUserInCompany;
            _centerHubService.onReceivePushCameraMessageToUser -= onReceiveCameraMessageToUser;
            _centerHubService.onReceivePushCameraMessageToUser += onReceiveCameraMessageToUser;
            _centerHubService.JoinGroupCompany(UserInfo.CompanyId, SessionStorage.SystemName);
        }

        /// <summary>
        /// Uses the same remove-then-add pattern so vehicle messages reach OnReceiveSendCarSignalR
        /// exactly once, however many times the connection is re-established.
        /// </summary>
        private async Task ConnectSignalROnline()
        {
            await _vehicleOnlineHubService.Connect();
            _vehicleOnlineHubService.onReceiveSendCarSignalR -= OnReceiveSendCarSignalR;
            _vehicleOnlineHubService.onReceiveSendCarSignalR += OnReceiveSendCarSignalR;
        }

        /// <summary>
        /// The company group and vehicle groups are left before each disconnect, so the leave
        /// requests still travel over a live connection. Handlers are detached so that messages
        /// arriving during shutdown are not processed. The method is async void, so callers cannot
        /// await its completion.
        /// </summary>
        private async void DisconnectSignalR()
        {
            _centerHubService.LeaveGroupCompany(UserInfo.CompanyId, SessionStorage.SystemName);
            _centerHubService.onReceivePushLogoutToUser -= onReceivePushLogoutToUser;
            _centerHubService.onReceivePushCameraMessageToUser -= onReceiveCameraMessageToUser;
            _centerHubService.onReceivePushLogoutToAllUserInCompany -= onReceivePushLogoutToAllUserInCompany;

            await _centerHubService.Disconnect();

            if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
            {
                LeaveGroupSignalRCar(
                    SessionStorage.ListVehicleOnline.Select(x => x.VehicleId.ToString()).ToList());
            }

            _vehicleOnlineHubService.onReceiveSendCarSignalR -= OnReceiveSendCarSignalR;
            await _vehicleOnlineHubService.Disconnect();
        }

        /// <summary>
        /// All vehicle ids go to the hub in one call as a comma-separated string. For example,
        /// vehicles 12 and 34 become "12,34". A synchronous failure is logged under this method's
        /// name instead of being rethrown.
        /// </summary>
        private void JoinGroupSignalRCar(List<string> lstGroup)
        {
            try
            {
                _vehicleOnlineHubService.JoinGroupReceivedVehicleID(string.Join(",", lstGroup));
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Ticks once per second through the platform dispatcher timer. The callback returns true
        /// while still counting down and false once it has started the logout.
        /// </summary>
        private void StartAutoLogoutCountDown()
        {
            _platformService.DispatcherTimmer(TimeSpan.FromSeconds(1), () => CheckTimeGoBack());
        }
        /// <summary>
        /// Worked example: with a start value of 2, ticks one to three decrement it to 1, 0 and -1,
        /// and the fourth tick sees -1 and logs out. Setting the field to -1 from elsewhere makes
        /// the very next tick log out. On logout it closes all popups, navigates back and calls
        /// Logout, then returns false.
        /// </summary>
        private bool CheckTimeGoBack()
        {
            if (AutoLogoutCountDown < 0)
            {
                TryExecute(async () =>
                {
                    await MopupService.Instance.PopAllAsync();
                    await _navigationService.GoBackAsync(true, true);
                    Logout();
                });
                return false;
            }
            AutoLogoutCountDown--;
            return true;
        }
        /// <summary>
        /// Mirrors JoinGroupSignalRCar, using the same comma-separated id string, so the groups
        /// left match the groups joined for the same list.
        /// </summary>
        private void LeaveGroupSignalRCar(List<string> lstGroup)
        {
            try
            {
                _vehicleOnlineHubService.LeaveGroupReceivedVehicleID(string.Join(",", lstGroup));
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// When vehicles are already cached, listeners reload the list with isRelogin false, and
        /// the vehicle hub is connected before joining, since joining needs a live connection. With
        /// no cache, the full server fetch runs instead, and it performs the connect and join
        /// itself in its callback.
        /// </summary>
        private void InitVehilceOnline()
        {
            if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
            {
                _platformService.RunOnUIThread(async () =>
                {
                    WeakReferenceMessenger.Default.Send(new OnReloadVehicleOnline(false));
                    await ConnectSignalROnline();
                    JoinGroupSignalRCar(
                       SessionStorage.ListVehicleOnline.Select(x => x.VehicleId.ToString()).ToList());
                });
            }
            else
            {
                GetListVehicleOnline();
            }
        }

        /// <summary>
        /// Each hub payload is a JSON VehicleOnlineMessage. A payload that deserializes to null is
        /// dropped before reaching SendDataCar.
        /// </summary>
        private void OnReceiveSendCarSignalR(object sender, string e)
        {
            VehicleOnlineMessage vehicleOnlineMessage =
                JsonSerializer.Deserialize<VehicleOnlineMessage>(e);
            if (vehicleOnlineMessage != null)
            {
                SendDataCar(vehicleOnlineMessage);
            }
        }

        private void PushCameraMessageToUser(UserCameraMessageEventModel model)
        {
            try
            {
                GetUserInfoByUserName(model);
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //Gửi thông báo logout cho user cụ thể
        private void onReceivePushLogoutToUser(object sender, string message)
        {
            // Any non-empty message triggers this path; the dialog shows a fixed localized text,
            // not the message. Saved user name, password and biometric login are cleared first, so
            // the next login needs manual entry. The countdown starts before the dialog opens, so
            // logout happens even if the user never answers; choosing the relogin action sets the
            // counter to -1 so the next tick logs out at once.
            TryExecute(() =>
            {
                // Chỉ handle chỗ mainpage ở app Gps
                if (!string.IsNullOrEmpty(message))
                {
                    _settingsService.Password = string.Empty;
                    _settingsService.UserName = string.Empty;
                    _settingsService.IsEnableLoginByBiometric = false;
                    _platformService.RunOnUIThread(async () =>
                    {
                        StartAutoLogoutCountDown();
                        if (await _dialogpopup.ShowActionSheetDialog(_resourceManager.GetValue("COMMON_LABEL_NOTIFICATION"), _resourceManager.GetValue("FORGOTPASSWORD_CHANGEPASS_SUCCESS"), null, new string[] { LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"] }) == LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"])
                        {
                            AutoLogoutCountDown = -1;
                        }
                    });
                }
            });
        }
        //Gửi thông báo logout cho cả company
        private void onReceivePushLogoutToAllUserInCompany(object sender, string message)
        {
            // Acts only when the message equals the current company id as text, for example "57"
            // for company 57; other companies' broadcasts are ignored. Unlike the single-user
            // handler, the message itself is shown as dialog text. Choosing relogin navigates back
            // and logs out immediately, and any other dialog result falls back to the one-second
            // countdown.
            TryExecute(() =>
            {
                // Chỉ handle chỗ mainpage ở app Gps
                if (!string.IsNullOrEmpty(message))
                {
                    if (message == UserInfo.CompanyId.ToString())
                    {
                        _settingsService.Password = string.Empty;
                        _settingsService.UserName = string.Empty;
                        _settingsService.IsEnableLoginByBiometric = false;
                        _platformService.RunOnUIThread(async () =>
                        {

                            if (await _dialogpopup.ShowActionSheetDialog(_resourceManager.GetValue("COMMON_LABEL_NOTIFICATION"), message, null, new string[] { LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"] }) == LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"])
                            {
                                await _navigationService.GoBackAsync(true, true);
                                Logout();
                            }
                            else { StartAutoLogoutCountDown(); }
                        });
                    }
                }
            });
        }
        //Gửi Camera cho app Gps
        private void onReceiveCameraMessageToUser(object sender, string message)
        {
            // The camera payload is not parsed here. It is rebroadcast unchanged as
            // UserMessageCameraEvent for whichever view model handles camera messages.
            TryExecute(() =>
            {
                // Chỉ handle chỗ mainpage ở app Gps
                if (!string.IsNullOrEmpty(message))
                {
                    WeakReferenceMessenger.Default.Send(new UserMessageCameraEvent(message));
                }
            });
        }

        private void GetUserInfoByUserName(UserCameraMessageEventModel model)
        {
        }

        //Gửi thông tin xe
        private void SendDataCar(VehicleOnlineMessage carInfo)
        {
            // Updates apply only to vehicles already in the cached list; messages for unknown
            // vehicle ids are dropped.
            if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
            {
                var vehicleOnline = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehicleId == carInfo.VehicleId);
                if (vehicleOnline != null)
                {
                    // Vehicles that StateVehicleExtension.IsVehicleDebtMoney reports for their
                    // current MessageId and DataExt receive no live updates.
                    if (StateVehicleExtension.IsVehicleDebtMoney(vehicleOnline.MessageId, vehicleOnline.DataExt))
                        return;
                    // Only strictly newer data is applied. For example, if the cached VehicleTime
                    // is 10:00:05, a message stamped 10:00:03 or 10:00:05 is ignored, so late or
                    // repeated hub messages cannot roll a vehicle back.
                    if (vehicleOnline.VehicleTime < carInfo.VehicleTime)
                    {
                        // The driving-time minutes are zeroed on the incoming message before
                        // Update copies it, so the hidden violation counters never reach the
                        // cached vehicle.
                        if (CompanyConfigurationHelper.HideDriverViolateIconOnline || CompanyConfigurationHelper.HideDriverViolate10HIconOnline)
                        {
                            carInfo.MinutesOfDrivingTimeContinuous = 0;
                            carInfo.MinutesOfDrivingTimeInDay = 0;
                        }
                        vehicleOnline.Update(carInfo);
                        // The icon and engine state are recomputed after Update because both are
                        // derived from the fields just copied. Computing them before would show
                        // the previous state.
                        vehicleOnline.IconImage = IconCodeHelper.GetMarkerResource(vehicleOnline);
                        vehicleOnline.StatusEngineer = vehicleOnline.EngineState();

                        if (StateVehicleExtension.IsLostGPS(vehicleOnline.GPSTime, vehicleOnline.VehicleTime) ||
                            StateVehicleExtension.IsLostGSM(vehicleOnline.VehicleTime))
                        {
                            // Vehicles that have lost GPS or GSM get SortOrder 0, and all others
                            // get 1. This is the same rule the full list fetch applies, so live
                            // updates and reloads sort the same way.
                            vehicleOnline.SortOrder = 0;
                        }
                        else
                        {
                            vehicleOnline.SortOrder = 1;
                        }
                        // The updated cached object itself is broadcast, so receivers see the same
                        // instance that SessionStorage holds.
                        WeakReferenceMessenger.Default.Send(new ReceiveSendCarEvent(vehicleOnline));
                    }
                }
            }
        }

        /// <summary>
        /// isRelogin reaches listeners only in the no-camera branch; when any vehicle has a camera,
        /// GetListVehicleCameraInfo always sends reload with true instead.
        /// </summary>
        private void GetListVehicleOnline(bool isRelogin = true)
        {
            try
            {
                RunOnBackground(async () =>
                {
                    var request = new VehicleOnlineRequest()
                    {
                        UserID = CurrentUserGoto.UserID,
                        CompanyID = CurrentUserGoto.CompanyID,
                        XnCode = CurrentUserGoto.XNCode,
                        UserType = (int)CurrentUserGoto.UserType,
                        CompanyType = (int)CurrentUserGoto.CompanyType,
                        AppID = PelleNix.Core.App.AppType,
                    };

                    return await _vehicleOnlineService.GetListVehicleOnline(request);
                }, (result) =>
                {
                    // The callback does its work only while StaticSettings.IsUnauthorized is true;
                    // otherwise the result is not used.
                    if (StaticSettings.IsUnauthorized)
                    {
                        // Có dữ liệu vehicle online
                        if (result != null && result.data.Count > 0)
                        {
                            // Each vehicle gets its icon, engine state and sort order computed up
                            // front, using the same GPS/GSM rule as SendDataCar.
                            result.data.ForEach(x =>
                            {
                                x.IconImage = IconCodeHelper.GetMarkerResource(x);
                                x.StatusEngineer = x.EngineState();

                                if (StateVehicleExtension.IsLostGPS(x.GPSTime, x.VehicleTime) || StateVehicleExtension.IsLostGSM(x.VehicleTime))
                                {
                                    x.SortOrder = 0;
                                }
                                else
                                {
                                    x.SortOrder = 1;
                                }
                            });
                            // The session list is replaced before the follow-up calls below
                            // because GetCountAlert and, later, GetCountAlertPassenger read the
                            // vehicle ids from SessionStorage rather than from this result.
                            SessionStorage.ListVehicleOnline = result.data;
                            // check video và get thông tin camera
                            if (result.data?.Any(v => v.IsVideoCam) == true)
                            {
                                // Plates and ids come from the same filtered sequence in the same
                                // order, so entry i of each list describes the same vehicle in the
                                // camera request.
                                var lstVehilceHasCamera = result.data.Where(v => v.IsVideoCam);
                                var listVehicleHasCamera = lstVehilceHasCamera.Select(v => v.VehiclePlate).ToList();
                                var listVehicleIDHasCamera = lstVehilceHasCamera.Select(v => v.VehicleId).ToList();
                                GetListVehicleCameraInfo(listVehicleHasCamera, listVehicleIDHasCamera);
                            }
                            else
                            {
                                WeakReferenceMessenger.Default.Send(new OnReloadVehicleOnline(isRelogin));
                            }


                            // Cảnh báo nâng cấp github #4567072
                            if (result.data?.Any(x => x.DeviceNetworkType == 2 || x.DeviceNetworkType == 3) == true)
                            {
                                PushSupportRequestPage();
                            }

                            // The hub connect and group join run on the UI thread and are not
                            // awaited here, so the follow-up checks below start without waiting
                            // for them.
                            _platformService.RunOnUIThread(async () =>
                            {
                                await ConnectSignalROnline();
                                JoinGroupSignalRCar(result.data.Select(x => x.VehicleId.ToString()).ToList());
                            });
                            // Each follow-up below can navigate or show a popup on its own, so a
                            // single fetch may open several pages one after another.
                            GetCountAlert();
                            GetVehicleHideNearDebtCollectDate(result.data);
                            GetCountVehicleDebtMoney();
                            GetVehicleTransportTypeByVehicle(result.data);
                            GetUserFeedbackUnanswered();
                        }
                        else
                        {
                            // With no vehicles, a user that UserHelper.isSpecialUser accepts and
                            // who has no working company selected (missing or FK_CompanyID of 0 or
                            // less) gets an error asking to choose one.
                            if (UserHelper.isSpecialUser(UserInfo))
                            {
                                if (SessionStorage.CurrentCompany == null ||
                                    SessionStorage.CurrentCompany.FK_CompanyID <= 0)
                                {
                                    _displayMessage.ShowMessageError(
                                        LocalizationResourceManager.Current[
                                            "MAINPAGE_MESSAGE_SELECT_WORKING_COMPANY"],
                                        5);
                                }
                            }
                            // An empty list rather than null is stored, so the later Count checks
                            // see zero vehicles and skip their requests.
                            SessionStorage.ListVehicleOnline = new List<VehicleOnline>();
                        }
                    }
                    else
                    {
                        _platformService.RunOnUIThread(() =>
                        {
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.WriteError("GetListVehicleOnline", ex);
            }
        }

        /// <summary>
        /// Kiểm tra cảnh báo Support User chưa Feedback
        /// </summary>
        private void GetUserFeedbackUnanswered()
        {

            // Runs at most once per calendar day. The last-shown day is kept in settings as
            // "yyyy/MM/dd" text; when none is stored, it is seeded with yesterday so the first
            // check of the day passes.
            TryExecute(() =>
            {

                // Kiểm tra ngày hiển thị
                if (string.IsNullOrWhiteSpace(_settingsService.LastSeenWarningIssueFeedBack))
                {
                    _settingsService.LastSeenWarningIssueFeedBack = DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd");
                }

                var lastSeenDate = DateTime.ParseExact(_settingsService.LastSeenWarningIssueFeedBack, "yyyy/MM/dd", CultureInfo.InvariantCulture);
                if (lastSeenDate.Date < DateTime.Now.Date)
                {
                    RunOnBackground(async () =>
                    {
                        // The request asks for the count of the user's support issues still
                        // awaiting feedback; only a count above zero shows the popup.
                        return await _supportIssueService.GetCountFeedbackIssue(SessionStorage.User.UserId);
                    }, (res) =>
                    {
                        if (res != null && res.data > 0)
                        {

                            _platformService.RunOnUIThread(async () =>
                            {
                                var popup = new NotifyUserUnansweredFeedbackPopup(res.data);
                                await MopupService.Instance.PushAsync(popup);
                                // The day is recorded as soon as the popup is on screen, before
                                // the user answers, so closing it without choosing still
                                // suppresses it until tomorrow.
                                _settingsService.LastSeenWarningIssueFeedBack = DateTime.Now.ToString("yyyy/MM/dd");
                                var letGOO = await popup.GetResult();


                                // The popup may already have closed itself when returning its
                                // result, so it is removed only if it is still on the popup stack.
                                if (MopupService.Instance.PopupStack.Contains(popup))
                                {
                                    await MopupService.Instance.RemovePageAsync(popup);
                                }
                                // A true result opens the issue feedback list with
                                // ListIssueNoFeedback set to false.
                                if (letGOO)
                                {
                                    NavigationParameters param = new NavigationParameters
                                    {
                                        { "ListIssueNoFeedback", false }
                                    };
                                    await _navigationService.NavigateAsync(new NavigationPage(new IssueFeedbackListPage(param)));

                                }
                            });
                        }
                    });
                }

            });
        }

        /// <summary>
        /// Uses the same once-per-day text-date pattern as the feedback check. The date is seeded
        /// even when the notification is turned off in the user's mobile settings.
        /// </summary>
        private void GetVehicleHideNearDebtCollectDate(List<VehicleOnline> lstVehicle)
        {
            // Kiểm tra ngày hiển thị
            if (string.IsNullOrWhiteSpace(_settingsService.LastSeenWarningHideVehicleDebtDate))
            {
                _settingsService.LastSeenWarningHideVehicleDebtDate = DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd");
            }
            //Không bật thông báo khi MapMobileSetting.DisableFeeBAPNotifyForHiddenVehicles
            if (!MobileUserSettingHelper.DisableFeeBAPNotifyForHiddenVehicles)
            {
                var lastSeenDate = DateTime.ParseExact(_settingsService.LastSeenWarningHideVehicleDebtDate, "yyyy/MM/dd", CultureInfo.InvariantCulture);
                if (lastSeenDate.Date < DateTime.Now.Date)
                {
                    // Ẩn khi mất tiền
                    int[] listMessageIDDebt = [1, 2, 3, 128];

                    // Opens the hidden-vehicle list when any vehicle is hidden, either from all
                    // features or from the online page, and its MessageId is one of the four
                    // listed values.
                    if (lstVehicle.Any(x => (x.Flags.IsHiddenAllFeature() || x.Flags.IsHiddenOnlinePage()) && listMessageIDDebt.Contains((int)x.MessageId)))
                    {

                        _platformService.RunOnUIThread(async () =>
                        {
                            await _navigationService.NavigateAsync(new NavigationPage(new VehicleHideListPage()));
                        });
                        // The day is stored right after the navigation is queued on the UI thread,
                        // not after the page has opened.
                        _settingsService.LastSeenWarningHideVehicleDebtDate = DateTime.Now.ToString("yyyy/MM/dd");
                    }
                }
            }
        }

        /// <summary>
        /// The flag is set only after the navigation has been awaited. The method is async void, so
        /// its caller continues without waiting.
        /// </summary>
        private async void PushSupportRequestPage()
        {
            if (IsLoadedShowUpgrade4GSupportPage) return;
            NavigationParameters prams = new NavigationParameters
                {
                    { "Support", new SupportCategoryModel() { Name = LocalizationResourceManager.Current["SUPPORT_KEY_UPGRADE_4G"],Code = SupportCategoryEnum.Upgrade4G.ToDescription()} },
                    { "SupportDetail", string.Empty},
                    { "IsFromMainPage", true }
                };
            // The page receives an Upgrade4G support category with a localized name, an empty
            // detail and IsFromMainPage true.
            await _navigationService.NavigateAsync("SupportRequestPage", prams);
            IsLoadedShowUpgrade4GSupportPage = true;
        }

        /// <summary>
        /// Requires both the persisted setting and the static flag still false, plus at least one
        /// of the three permissions listed below.
        /// </summary>
        private void GetVehicleTransportTypeByVehicle(List<VehicleOnline> lstVehicle)
        {
            if (_settingsService.IsShowBGTForwardPage && !IsLoadedBGTForwardPage)
            {
                // Có quyền quản lí vận đơn 604
                // hoặc quản lí phương tiện 605
                // hoặc Quản lí cảnh báo phương tiện 1002
                if (CheckPermision(604) || CheckPermision(605) || CheckPermision(1002))
                {
                    // Vehicles whose MessageId is 2, 3, 65, 127 or 128 are left out of the
                    // request; the rest are mapped to id, plate and private code. The request is
                    // sent even when this filter leaves the list empty.
                    var lst = lstVehicle.Where(x => x.MessageId != 2 && x.MessageId != 3 && x.MessageId != 65 && x.MessageId != 127 && x.MessageId != 128)
                     .Select(x => new VehicleTransportTypeRequest
                     {
                         FK_VehicleID = (int)x.VehicleId,
                         VehiclePlate = x.VehiclePlate,
                         PrivateCode = x.PrivateCode
                     }).ToList();
                    RunOnBackground(async () =>
                    {
                        return await _vehicleTransportTypeService.GetVehicleTransportTypeByVehicle(lst);
                    }, async (response) =>
                    {
                        // Only a non-empty response opens the page, so the flag stays false
                        // otherwise and the check repeats on the next fetch.
                        if (response != null && response.data.Count > 0)
                        {
                            var lstVehicleTransportType = _mapper.MapListProperties<VehicleTransportTypeModel>(response.data);
                            NavigationParameters param = new NavigationParameters();
                            param.Add("BGTForward", lstVehicleTransportType);
                            await _navigationService.NavigateAsync("NavigationPage/BGTForwardPage", param);
                            IsLoadedBGTForwardPage = true;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// The reload message at the end is sent whatever the response, including null, so the
        /// vehicle list refreshes whether or not camera packages arrived.
        /// </summary>
        private void GetListVehicleCameraInfo(List<string> listVehicleHasCamera, List<long> listVehicleIDHasCamera)
        {
            RunOnBackground(async () =>
            {
                var request = new PackageCameraRequest()
                {
                    LstPlate = listVehicleHasCamera,
                    XNCode = CurrentUserGoto.XNCode,
                    SystemType = PelleNix.Core.App.AppType,
                    LstVehicleID = listVehicleIDHasCamera
                };
                return await _cameraService.GetPackageByXnPlate(request);
            }, (lst) =>
            {
                if (lst != null && lst.data != null)
                {
                    if (lst.data?.Data?.Count > 0)
                    {
                        // A new package list replaces the session copy only when the response has
                        // entries; otherwise the previous ListBACameraPackage is kept.
                        SessionStorage.ListBACameraPackage = lst.data.Data.Select(p => new PackageCameraData
                        {
                            IMEI = p.IMEI,
                            ServerServiceInfoEnt = p.ServerServiceInfoEnt,
                            CloudServiceInfoInfoEnt = p.CloudServiceInfoInfoEnt,
                            SimCardServiceInfoEnt = p.SimCardServiceInfoEnt,
                            TCDBServiceInfoEnt = p.TCDBServiceInfoEnt,
                            VehiclePlate = p.VehiclePlate,
                            XNCode = p.XNCode,
                        }).ToList();
                    }
                }
                WeakReferenceMessenger.Default.Send(new OnReloadVehicleOnline(true));
            });
        }

        /// <summary>
        /// A valid server time replaces the local clock outright. When the server gives none (null
        /// or DateTime.MinValue), the clock is only moved forward to device time if it is behind
        /// and is never moved backward.
        /// </summary>
        private void GetTimeServer()
        {
            RunOnBackground(async () =>
            {
                return await _pingServerService.GetTimeServer();
            }, (result) =>
            {
                if (result != null && result.data != DateTime.MinValue)
                {
                    StaticSettings.TimeServer = result.data;
                }
                else
                {
                    if (StaticSettings.TimeServer < DateTime.Now)
                        StaticSettings.TimeServer = DateTime.Now;
                }
            });
        }

        private void GetListMenu()
        {
            RunOnBackground(async () =>
            {
                // When LanguageID is 2, the expression also stores "en" into the current language
                // setting's Code and requests the English menu; every other id requests "vi-VN".
                var lang = LanguageID == 2 ? _settingsService.CurrentLanguage.Code = "en" : "vi-VN";

                return await _homeService.GetListAppMenu(PelleNix.Core.App.AppType, lang);
            }, (result) =>
            {
                if (result != null && result.data != null)
                {
                    // The inner join keeps items whose PermissionViewID appears in the user's
                    // permissions, and Distinct stops duplicate permission entries from
                    // duplicating rows. The group join with DefaultIfEmpty keeps an item whether
                    // or not its parent exists, and the where clause drops top-level items with
                    // parent id 0.
                    var itemList = from m1 in result.data
                                   join config in UserInfo.Permissions.Distinct() on m1.PermissionViewID equals config
                                   join m2 in result.data on m1.MenuItemParentID equals m2.PK_MenuItemID
                                                   into gj
                                   from sub in gj.DefaultIfEmpty()
                                   where m1.MenuItemParentID != 0
                                   select m1;
                    //Lọc danh sách menu favorite
                    var favoriteMenus = MobileUserSettingHelper.MenuFavorite;
                    // The favorites setting is a comma-separated id list; for example "5,12" marks
                    // items 5 and 12. Split makes the match exact, so "12" does not mark item 1.
                    // The query selects the same objects held in result.data, so flags set here
                    // survive the ToList below, which enumerates the query again.
                    foreach (var menuItem in itemList)
                    {
                        if (favoriteMenus.Split(",").Contains(menuItem.PK_MenuItemID.ToString()))
                        {
                            menuItem.IsFavorited = true;
                        }
                    }

                    SessionStorage.ListAppMenu = itemList.ToList();
                    WeakReferenceMessenger.Default.Send(new OnReloadFavouriteEvent(favoriteMenus));
                    // Runs after ListAppMenu is stored because it writes the passenger-alert badge
                    // into that list.
                    GetCountAlertPassenger();
                }
            });
        }

        /// <summary>
        /// Alert counts are requested only with permission 526 and at least one cached vehicle,
        /// with the vehicle ids joined by commas as in the group calls.
        /// </summary>
        private void GetCountAlert()
        {
            // Lấy cảnh báo phương tiện 526
            if (CheckPermision(526) && SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
            {
                GetCountAlertByUserIDRequest request = new GetCountAlertByUserIDRequest()
                {
                    CompanyID = CurrentUserGoto.CompanyID,
                    UserID = CurrentUserGoto.UserID,
                    ListVehicleIDs = string.Join(",", SessionStorage.ListVehicleOnline.Select(x=> x.VehicleId))
                };
                RunOnBackground(async () =>
                {
                    return await _alertService.GetCountAlert(request);

                }, (result) =>
                {
                    if (result != null)
                    {
                        // The count goes to GlobalResources.Current, where any bound view reads
                        // it; a null response leaves the previous total.
                        GlobalResources.Current.TotalAlert = result.data;
                    }
                });
            }
        }

        /// <summary>
        /// Called from GetListMenu. If the vehicle list is still empty when the menu arrives, no
        /// passenger count is requested.
        /// </summary>
        private void GetCountAlertPassenger()
        {
            if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
            {
                GetCountAlertPassengerRequest request = new GetCountAlertPassengerRequest()
                {
                    CompanyID = CurrentUserGoto.CompanyID,
                    UserID = CurrentUserGoto.UserID,
                    ListVehicleIDs = string.Join(",", SessionStorage.ListVehicleOnline.Select(x=> x.VehicleId))
                };
                RunOnBackground(async () =>
                {
                    return await _alertPassengerService.GetCountAlertPassenger(request);

                }, (result) =>
                {
                    if (result != null)
                    {                       
                        GlobalResources.Current.TotalAlertPassenger = result.data;
                        // The badge goes only on a menu item whose MenuKey is
                        // "AlertPassengerPage"; when the user lacks that menu, only the global
                        // total is set.
                        var alertPassengerMenu = SessionStorage.ListAppMenu.FirstOrDefault(x => x.MenuKey == "AlertPassengerPage");
                        if (alertPassengerMenu != null)
                        {
                            alertPassengerMenu.BadgeCount = result.data;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Only when the vehicle-debt feature is enabled, and at most once per process. The fee
        /// page opens when the server reports at least one vehicle.
        /// </summary>
        private void GetCountVehicleDebtMoney()
        {
            if (MobileSettingHelper.IsUseVehicleDebtMoney)
            {
                if (IsLoadedDebtMoneyPage) return;
                RunOnBackground(async () =>
                {
                    return await _vehicleOnlineService.GetCountVehicleDebtMoney(CurrentUserGoto.UserID);
                }, (result) =>
                {
                    if (result != null && result.data > 0)
                    {
                        _platformService.RunOnUIThread(async () =>
                        {

                            await _navigationService.NavigateAsync(new NavigationPage(new VehicleFeePage()));
                            IsLoadedDebtMoneyPage = true;
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Registers this device for the user with model, OS, app version and the current Firebase
        /// token. The request is built on the calling thread; only the service call runs in the
        /// background.
        /// </summary>
        private void InsertOrUpdateAppDevice()
        {
            // Danh sách thiết bị đăng nhập
            var request = new AppDeviceRequest()
            {
                FK_AppID = PelleNix.Core.App.AppType,
                XnCode = CurrentUserGoto.XNCode,
                FK_UserID = CurrentUserGoto.UserID,
                Username = UserInfo.UserName,
                FK_CompanyID = CurrentUserGoto.CompanyID,
                DeviceName = DeviceInfo.Current.Model,
                AppVersion = VersionTracking.Default.CurrentVersion,
                Idiom = DeviceInfo.Current.Idiom.ToString(),
                Manufacturer = DeviceInfo.Current.Manufacturer,
                Platform = DeviceInfo.Current.Platform.ToString(),
                OSVersion = DeviceInfo.Current.VersionString,
                DeviceType = DeviceInfo.Current.DeviceType.ToString(),
                TokenID = _settingsService.CurrentFirebaseToken,
            };

            RunOnBackground(async () =>
            {
                return await _mobileSettingService.InsertOrUpdateAppDevice(request);

            }, (result) =>
            {
                // Only a response whose data is true sends the behavior record. Null, false or a
                // missing response sends nothing.
                if (result?.data == true)
                {
                    if (MobileSettingHelper.UseSendBehavior)
                    {
                        TryExecute(() =>
                        {
                            // Sends a login behavior record with the fixed MenuID 203 and ActionID
                            // 13, stamped with the ticks of the shared server clock.
                            _centerHubService.SendUserBehavior(new UserBehaviorRequest()
                            {
                                CompanyId = CurrentUserGoto.CompanyID,
                                UserId = UserInfo.UserId,
                                SessionID = SessionStorage.SessionID,
                                SystemTypeID = Convert.ToInt16(this.SystemType),
                                MenuID = 203,
                                ActionTime = StaticSettings.TimeServer.Ticks,
                                ActionID = 13,
                                ClientID = Convert.ToInt16(this.ClientID),
                                FeatureID = null,
                                Fullname = UserInfo.FullName,
                                XNCode = UserInfo.XNCode,
                                Username = UserInfo.UserName,
                                OSType = $"{DeviceInfo.Current.Manufacturer} - {DeviceInfo.Current.Model} - {DeviceInfo.Current.Platform} - {DeviceInfo.Current.VersionString}-{VersionTracking.Default.CurrentVersion}"
                            });
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Shows the after-login notice when its Id is above 0. A notice marked IsAlwayShow opens
        /// on every login; any other opens only when its id differs from the stored
        /// NoticeIdAfterLogin.
        /// </summary>
        private void GetNoticePopup()
        {
            RunOnBackground(async () =>
            {
                return await _notificationService.GetNotificationAfterLogin(CurrentUserGoto.UserID);
            }, (items) =>
            {
                if (items != null && items.data != null && items.data.Id > 0)
                {
                    // Nếu cấu hình LuonLuonHienThiAppIAuto thì cứ đăng nhập vào là show lên
                    if (items.data.IsAlwayShow)
                    {
                        _platformService.RunOnUIThread(async () =>
                        {
                            var popup = new NotificationAfterLoginPopup(items.data);
                            await MopupService.Instance.PushAsync(popup);
                        });
                    }
                    else
                    {
                        // Show Thông báo lên
                        if (_settingsService.NoticeIdAfterLogin != items.data.Id)
                        {
                            _platformService.RunOnUIThread(async () =>
                            {
                                // Show popup tren UIThread
                                var popup = new NotificationAfterLoginPopup(items.data);
                                await MopupService.Instance.PushAsync(popup);
                            });
                        }
                    }
                }

            });
        }

        /// <summary>
        /// Handles the pending notification type and value kept in settings. Each matching branch
        /// clears the type first, so the same notification is not handled again on the next call,
        /// even when the value is empty. With no pending type, the after-login notice is shown
        /// instead unless isOpen is true.
        /// </summary>
        private void PushPageFileBase(bool isOpen = false)
        {
            // ReceivedNotificationType == 2 highlight
            if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationType) &&
                _settingsService.ReceivedNotificationType == ((int)NotificationTypeEnum.HighLight).ToString())
            {
                _settingsService.ReceivedNotificationType = string.Empty;
                if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationValue))
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        // The highlight value is parsed as an integer notification key for the
                        // detail page.
                        NavigationParameters prams = new NavigationParameters
                        {
                            { "NotificationKey", int.Parse(_settingsService.ReceivedNotificationValue) },
                            { "IsFromMainPage", true }
                        };
                        await _navigationService.NavigateAsync("NotificationDetailPage", prams);
                    });
                }
            }
            else if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationType) &&
                _settingsService.ReceivedNotificationType == ((int)NotificationTypeEnum.IssueFeedBack).ToString())
            {
                _settingsService.ReceivedNotificationType = string.Empty;
                if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationValue))
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        NavigationParameters param = new NavigationParameters
                        {
                            { "IssuesKey", _settingsService.ReceivedNotificationValue },
                            { "IsFromMainPage", true }
                        };
                        // Nếu có key thì push sang trang khác
                        await _navigationService.NavigateAsync("IssueDetailPage", param);
                    });
                }
            }
            else if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationType) &&
                _settingsService.ReceivedNotificationType == ((int)NotificationTypeEnum.Alert).ToString())
            {
                _settingsService.ReceivedNotificationType = string.Empty;
                if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationValue))
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        NavigationParameters param = new NavigationParameters
                        {
                            { "AlertKey", _settingsService.ReceivedNotificationValue },
                            { "IsFromMainPage", true }
                        };
                        // Nếu có key thì push sang trang khác
                        await _navigationService.NavigateAsync("AlertDetailPage", param);
                    });
                }
            }
            else if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationType) &&
                _settingsService.ReceivedNotificationType == ((int)NotificationTypeEnum.MultipleAlert).ToString())
            {
                _settingsService.ReceivedNotificationType = string.Empty;
                if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationValue))
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        // Multiple alerts open the dashboard with the key, without the
                        // IsFromMainPage flag that the other branches pass.
                        NavigationParameters param = new NavigationParameters
                        {
                            { "AlertKey", _settingsService.ReceivedNotificationValue },
                        };
                        // Nếu có key thì push sang trang khác
                        await _navigationService.NavigateAsync("DashboardPage", param);
                    });
                }
            }
            // Kiểm tra cập nhật version mới
            else if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationType) &&
                _settingsService.ReceivedNotificationType == ((int)NotificationTypeEnum.UpdateNewVersion).ToString())
            {
                _settingsService.ReceivedNotificationType = string.Empty;
                if (!string.IsNullOrEmpty(_settingsService.ReceivedNotificationValue))
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        // The update popup appears only when the server's version number exceeds
                        // the installed build. For example, 120 against build "118" shows it, and
                        // 118 or lower does not.
                        if (SessionStorage.VersionNumber > int.Parse(VersionTracking.Default.CurrentBuild))
                        {
                            await MopupService.Instance.PushAsync(new UpdateAppPopup(true));
                        }
                    });
                }
            }
            else
            {
                if (!isOpen)
                    GetNoticePopup();
            }

            // The battery restriction check runs on every call, whichever notification branch was
            // taken.
            BatteryHelper.IsShowPopupWhenAppUseBatteryRestricted();
        }

        /// <summary>
        /// Forwards each page or action event to the center hub when behavior sending is enabled
        /// and a user is logged in. Page and action enums go out as their integer values, and the
        /// OS text has the form "maker - model - platform - version-appversion".
        /// </summary>
        public void Receive(UserBehaviorEvent message)
        {
            TryExecute(() =>
            {
                // Chạy publish user behavior
                if (message != null && message.Value != null && MobileSettingHelper.UseSendBehavior && UserInfo != null)
                {
                    _centerHubService.SendUserBehavior(new UserBehaviorRequest()
                    {
                        CompanyId = CurrentUserGoto.CompanyID,
                        UserId = UserInfo.UserId,
                        SessionID = SessionStorage.SessionID,
                        SystemTypeID = Convert.ToInt16(this.SystemType),
                        MenuID = (int)message.Value.Page,
                        ActionTime = StaticSettings.TimeServer.Ticks,
                        ActionID = (int)message.Value.ActionType,
                        ClientID = Convert.ToInt16(this.ClientID),
                        FeatureID = message.Value.FeatureID,
                        Fullname = UserInfo.FullName,
                        XNCode = UserInfo.XNCode,
                        Username = UserInfo.UserName,
                        OSType = $"{DeviceInfo.Current.Manufacturer} - {DeviceInfo.Current.Model} - {DeviceInfo.Current.Platform} - {DeviceInfo.Current.VersionString}-{VersionTracking.Default.CurrentVersion}"
                    });
                }
            });
        }
        /// <summary>
        /// Sets SystemType and ClientID together from the app type. The four grouped types, and any
        /// type not listed, leave both at -1.
        /// </summary>
        private void InitSystemType()
        {
            switch ((MobileAppType)PelleNix.Core.App.AppType)
            {
                case MobileAppType.GPS:
                    {
                        SystemType = (int)SystemTypeEnum.GPS;
                        ClientID = (int)ClientIDEnum.GPS;
                        break;
                    }

                case MobileAppType.iCAM_GPS:
                    {
                        SystemType = (int)SystemTypeEnum.iCAM_GPS;
                        ClientID = (int)ClientIDEnum.iCAM_GPS;
                        break;
                    }
                case MobileAppType.KX_GPS:
                    {
                        SystemType = (int)SystemTypeEnum.KX_GPS;
                        ClientID = (int)ClientIDEnum.KX_GPS;
                        break;
                    }
                case MobileAppType.N1_GPS:
                    {
                        SystemType = (int)SystemTypeEnum.N1_GPS;
                        ClientID = (int)ClientIDEnum.N1_GPS;
                        break;
                    }
                case MobileAppType.OBD:
                    {
                        SystemType = (int)SystemTypeEnum.OBD;
                        ClientID = (int)ClientIDEnum.OBD;
                        break;
                    }
                case MobileAppType.Mobile:
                    {
                        SystemType = (int)SystemTypeEnum.Mobile;
                        ClientID = (int)ClientIDEnum.Mobile;
                        break;
                    }

                case MobileAppType.iCAM_Mobile:
                case MobileAppType.DVR_GPS:
                case MobileAppType.CSDL:
                case MobileAppType.iKSW_Mobile:
                    {
                        break;
                    }
            }
        }
        #endregion
    }
}
