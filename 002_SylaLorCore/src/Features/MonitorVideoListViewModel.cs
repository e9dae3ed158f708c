/*
 * Drives a live view of several vehicle cameras at once: it turns a chosen vehicle, or a chosen
 * set of vehicle channels, into CameraPlayerModel players, keeps one player selected, and shows
 * that player's vehicle time and geocoded address. Both ways in end the same way: one DevicesStart
 * call for each vehicle that has channels, then a StartCamera call for each of its channels.
 * ListSelectedVehicleChannel and ItemsSource are the shared state. The ping timer, CloseCamera,
 * StopSession and the add page all read them, so they must change together. A one-second timer
 * counts TotalTime down and re-pings the playing channels before the stream duration runs out.
 * OnDestroy takes down the messenger, the sessions, the players and the timer, in that order.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Extension;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities;
using SylaLor.Service.IService;
using PelleNix.Core.Helpers;
using System.Threading.Tasks;
using PelleNix.Utilities.Logger;
using SylaLor.Service.Service;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.Enums;
using SylaLor.Entities.Constant;
using SylaLor.Core.Events;
using SylaLor.Core.Interfaces;
using SylaLor.Core.Helper;
using System.Timers;
using PelleNix.Entities.Constant;
using LibVLCSharp.Shared;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Mopups.Pages;
using Mopups.Services;
namespace SylaLor.Core.Features
{
    public partial class MonitorVideoListViewModel : GpsViewModelBase, IRecipient<ReceiveSendCarEvent>
    {
        /// <summary>
        /// Starts, pings and stops device streams and fetches channel lists. The same instance is
        /// handed to every CameraPlayerModel built here.
        /// </summary>
        private readonly ICameraService _streamCameraService;
        private readonly IGeocodeService _geocodeService;
        private readonly IScreenOrientServices _screenOrientServices;
        private readonly IGpsSettingsService _gpsSettingsService;
        /// <summary>
        /// Created in InitTimer and released in DisposeTimer. System.Timers.Timer raises Elapsed on
        /// a thread-pool thread, so PingVehicleCamera runs off the UI thread.
        /// </summary>
        private System.Timers.Timer timer;
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.M_MONITORING_VIDEO;
        /// <summary>
        /// ListSelected from Vehicle channel tree
        /// </summary>
        List<VehicleListChannelResponse> ListSelectedVehicleChannel = new List<VehicleListChannelResponse>();

        /// <summary>
        /// One player per vehicle channel. After each load the whole collection is replaced, not
        /// filled in place.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<CameraPlayerModel> _itemsSource = new ObservableCollection<CameraPlayerModel>();
        [ObservableProperty]
        private CameraPlayerModel _selectedItem;
        /// <summary>
        /// Seconds left before the next ping round. It drops by one on each timer tick and is set
        /// back to MaxTimeCameraRemain after a load and after each ping round.
        /// </summary>
        [ObservableProperty]
        private int totalTime;
        /// <summary>
        /// Set true in Initialize. When it is false the countdown still runs, but no ping is ever
        /// sent.
        /// </summary>
        [ObservableProperty]
        private bool autoRequestPing;
        [ObservableProperty]
        private bool isMediaFullScreen;
        /// <summary>
        /// While true, FullScreen does nothing, so landscape rotation and full screen never toggle
        /// the same player at once.
        /// </summary>
        [ObservableProperty]
        private bool isRotate;
        /// <summary>
        /// PrivateCode values joined with ", ", for example "A1, B2" for two vehicles.
        /// </summary>
        [ObservableProperty]
        private string selectedVehicles;
        /// <summary>
        /// Guard so that only one playback-user popup is open at a time. It is set and cleared on
        /// the UI thread inside Cam_PlayerPlaybackEvent.
        /// </summary>
        bool IsShowMessageError;
        /// <summary>
        /// Sent as Duration in every start request and ping, and also seeds the countdown. At one
        /// tick per 1000 ms it is read as seconds.
        /// </summary>
        private int MaxTimeCameraRemain = 600;

        public MonitorVideoListViewModel(ViewModelBaseServices baseServices
            , ICameraService cameraService
            , IGeocodeService geocodeService
            , IScreenOrientServices screenOrientServices
            , IGpsSettingsService gpsSettingsService) : base(baseServices)
        {
            _screenOrientServices = screenOrientServices;
            _geocodeService = geocodeService;
            _streamCameraService = cameraService;
            _gpsSettingsService = gpsSettingsService;
        }
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            // LibVLC must be initialised before any CameraPlayerModel creates a player, so this
            // runs before either load path.
            LibVLCSharp.Shared.Core.Initialize();
            Title = LocalizationResourceManager.Current["MONITOR_VIDEO_TITLE_WATCH_MULTIPLE_CAMERA"];
            
            // WeakReferenceMessenger throws if the same recipient registers twice for one message
            // type, and Initialize can run again on the same instance.
            if (!WeakReferenceMessenger.Default.IsRegistered<ReceiveSendCarEvent>(this)) WeakReferenceMessenger.Default.Register<ReceiveSendCarEvent>(this);
            AutoRequestPing = true;
            // The timer starts even with no vehicle parameter. PingVehicleCamera only acts once
            // both ListSelectedVehicleChannel and ItemsSource hold items.
            InitTimer();

            if (parameters?.TryGetValue("VehicleCamera", out VehicleCameraModel selectedVehicle) == true)
            {
                // ClearAllMediaPlayer also empties ListSelectedVehicleChannel, which
                // GetListCamera(VehicleCamera) then refills vehicle by vehicle.
                ClearAllMediaPlayer();
                GetListCamera(selectedVehicle);
            }
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters == null)
            {
                return;
            }
            // Coming from the vehicle popup: players load only if the vehicle's package includes
            // video. Otherwise the user is offered the support hotline.
            if (parameters.TryGetValue("VehicleCamera", out VehicleCameraModel camVehicle))
            {
                //GotoVideo from popup
                if (PackageCameraHelper.CheckVehcleHasVideo(camVehicle.VehiclePlate))
                {
                    ClearAllMediaPlayer();
                    GetListCamera(camVehicle);
                }
                else
                {
                    // The dialog is shown on the UI thread. Confirming opens the phone dialer with
                    // the hotline number and changes no players.
                    _platformService.RunOnUIThread(async () =>
                    {
                        bool confirm = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                            LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", camVehicle.PrivateCode, MobileSettingHelper.HotlineGps],
                             LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);

                        if (confirm)
                        {
                            PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                        }
                    });
                }
            }
            //GotoVideo from option channel page
            if (parameters.ContainsKey("VehicleChannel") && parameters.TryGetValue("VehicleChannel", out List<VehicleListChannelResponse> lstChannel))
            {
                // An empty or null list from the add page still clears every player and the stored
                // selection, so the view ends up empty.
                if (lstChannel != null && lstChannel.Count > 0)
                {
                    // The new selection replaces the players, so the old ones are released first.
                    ClearAllMediaPlayer();
                    // Stored before the call because the parameterless GetListCamera reads only
                    // this field.
                    ListSelectedVehicleChannel = lstChannel;
                    GetListCamera();
                }
                else
                {
                    ClearAllMediaPlayer();
                }
            }
        }
        public override void OnDestroy()
        {
            // Unregistered first so that no vehicle update reaches UpdateTimeAndLocation while the
            // players are being torn down.
            WeakReferenceMessenger.Default.Unregister<ReceiveSendCarEvent>(this);
            // StopSession is async void and is not awaited. Its foreach takes the list once at the
            // start, so ClearAllMediaPlayer replacing the field on the next line does not shorten
            // the loop.
            StopSession();
            ClearAllMediaPlayer();
            DisposeTimer();
            base.OnDestroy();
        }
        [RelayCommand]
        void SelectVehicleCamera()
        {
            SafeExecute(async () =>
            {
                // Opens the vehicle lookup page. A pick there comes back through
                // OnNavigatedParameter with a VehicleCamera parameter.
                await _navigationService.NavigateAsync(new NavigationPage(new VehicleCameraLookUpPage()), true, true);
            });
        }
        [RelayCommand]
        void SelectVehicleChannel(CameraPlayerModel arg)
        {
            SafeExecute(() =>
            {
                if (arg != null)
                {
                    // Selection only changes for a vehicle in the session's online list. Tapping
                    // an offline vehicle's player leaves the current selection as it is.
                    var vehicleOnline = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehiclePlate == arg.VehiclePlate);
                    if (vehicleOnline != null)
                    {
                        SelectedItem = arg;
                        // Keeps exactly one IsSelected player, matched on both channel and plate,
                        // because the same channel number can exist on several vehicles.
                        foreach (var item in ItemsSource)
                        {
                            if (item.Channel == arg.Channel && arg.VehiclePlate == item.VehiclePlate)
                            {
                                item.IsSelected = true;
                                // Tapping a player that failed and is not playing retries it.
                                if (item.IsError && !item.IsPlaying)
                                {
                                    item.ReloadCameraError();
                                }
                            }
                            else
                            {
                                item.IsSelected = false;
                            }
                        }
                        UpdateTimeAndLocation(vehicleOnline);
                    }
                }
            });
        }

        /// <summary>
        /// Get list camera loadData
        /// </summary>
        private async void GetListCamera()
        {
            // The HUD stays up for the whole block, including every awaited DevicesStart call, and
            // is disposed when the new ItemsSource is set.
            using (new HUDService(""))
            {
                List<CameraPlayerModel> listCam = new List<CameraPlayerModel>();

                foreach (var vehicleItem in ListSelectedVehicleChannel)
                {
                    if (vehicleItem.VehicleChannels != null && vehicleItem.VehicleChannels.Any())
                    {
                        //Note: Bit present channel
                        int bitChannelValue = 0;
                        foreach (var itemChannel in vehicleItem.VehicleChannels)
                        {
                            // Builds a channel bitmask. Channels 1 and 3 give 0^1=1, then 1^4=5. A
                            // channel listed twice toggles its bit back off.
                            bitChannelValue = FlipBit(bitChannelValue, itemChannel.Channel);
                        }

                        // One multi-channel start for each vehicle. The response data lists the
                        // per-channel entries that the players below are matched against.
                        var enviromentResult = await _streamCameraService.DevicesStart(new CameraStartRequest()
                        {
                            Channel = bitChannelValue,
                            Duration = MaxTimeCameraRemain,
                            VehicleName = vehicleItem.VehiclePlate,
                            Source = (int)CameraSource.APP,
                            User = UserInfo.UserName,
                            CustomerID = CurrentUserGoto.XNCode,
                            SessionID = SessionStorage.SessionID,
                            IsMultipleChannel = true
                        });
                        // A null response adds no players for this vehicle. A response with empty
                        // data instead adds one error player per channel.
                        if (enviromentResult != null)
                        {
                            foreach (var itemChannel in vehicleItem.VehicleChannels)
                            {
                                CameraPlayerModel cameraModel = new CameraPlayerModel(_streamCameraService, _platformService);
                                cameraModel.ChannelName = itemChannel.ChannelName;
                                if (enviromentResult.data != null && enviromentResult.data.Count > 0)
                                {
                                    var cameraContext = enviromentResult.data;

                                    if (cameraContext != null)
                                    {
                                        foreach (var itemStartCamera in cameraContext)
                                        {
                                            // Only the response entry with the same channel number
                                            // starts this player. A channel with no matching entry
                                            // gets a player that is neither started nor marked as
                                            // an error.
                                            if (itemStartCamera != null && itemStartCamera.Channel == itemChannel.Channel)
                                            {
                                                cameraModel.StartCamera(new CameraStartRequest()
                                                {
                                                    Channel = itemChannel.Channel,
                                                    Duration = MaxTimeCameraRemain,
                                                    VehicleName = vehicleItem.VehiclePlate,
                                                    Source = (int)CameraSource.APP,
                                                    User = UserInfo.UserName,
                                                    CustomerID = CurrentUserGoto.XNCode,
                                                    SessionID = SessionStorage.SessionID
                                                }, itemStartCamera, enviromentResult.statusCode);
                                                // Removing before adding keeps exactly one
                                                // subscription, even if several response entries
                                                // match the same channel.
                                                cameraModel.PlayerPlaybackEvent -= Cam_PlayerPlaybackEvent;
                                                cameraModel.PlayerPlaybackEvent += Cam_PlayerPlaybackEvent;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    cameraModel.SetError(LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ERROR_DEVICE_IS_NOT_ONLINE"]);
                                }
                                listCam.Add(cameraModel);
                                // Marks the channel as playing on the stored response object
                                // whether it started, failed or got no match.
                                itemChannel.ChannelStatus = CameraChannelStatus.IsPlaying;
                            }
                        }
                    }
                }

                // Assigned once after all awaits, so the view gets the full set in one change
                // notification.
                ItemsSource = listCam.ToObservableCollection();
                if (listCam != null && listCam.Count > 0)
                {
                    //UpdateTimeAndLocation 1st item
                    var vehicleOnline = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehiclePlate == listCam[0].VehiclePlate);
                    // The first player is selected only if its vehicle is online. Otherwise no
                    // player is selected, but the countdown is still reset.
                    if (vehicleOnline != null)
                    {
                        SelectedItem = ItemsSource.FirstOrDefault();
                        ItemsSource[0].IsSelected = true;
                        UpdateTimeAndLocation(vehicleOnline);
                    }
                    // Restarts the countdown because every stream was just started with
                    // MaxTimeCameraRemain.
                    TotalTime = MaxTimeCameraRemain;

                    if (ListSelectedVehicleChannel != null && ListSelectedVehicleChannel.Any())
                    {
                        SelectedVehicles = string.Join(", ", ListSelectedVehicleChannel.Select(s => s.PrivateCode));
                    }

                }
            }
        }
        private void GetListCamera(VehicleCameraModel selectedVehicle)
        {

            // The first delegate fetches the channel list for the single plate. The second builds
            // the players from that result.
            RunOnBackground<ResponseBase<List<VehicleListChannelResponse>>>(async () =>
            {
                var task = await _streamCameraService.GetListVehicleChannelName(new VehicleListChannelRequest()
                {
                    XNCode = CurrentUserGoto.XNCode,
                    AppID = PelleNix.Core.App.AppType,
                    ListVehiclePlate = new List<string> { selectedVehicle.VehiclePlate },
                    LanguageID = LanguageID
                });
                return task;

            }, async (lst) =>
            {
                // A null or empty response leaves the cleared view empty, without a message.
                if (lst != null && lst.data != null && lst.data.Count > 0)
                {
                    // Joins every returned vehicle, including ones without channels, which are
                    // never added to ListSelectedVehicleChannel below.
                    SelectedVehicles = string.Join(", ", lst.data.Select(s => s.PrivateCode));

                    List<CameraPlayerModel> listCam = new List<CameraPlayerModel>();

                    foreach (var vehicleItem in lst.data)
                    {
                        if (vehicleItem.VehicleChannels != null && vehicleItem.VehicleChannels.Any())
                        {
                            //Note: Bit present channel
                            int bitChannelValue = 0;
                            foreach (var itemChannel in vehicleItem.VehicleChannels)
                            {
                                bitChannelValue = FlipBit(bitChannelValue, itemChannel.Channel);
                            }

                            // Same start and match sequence as the parameterless overload. The
                            // difference is that vehicles are appended to
                            // ListSelectedVehicleChannel here instead of being read from it.
                            var enviromentResult = await _streamCameraService.DevicesStart(new CameraStartRequest()
                            {
                                Channel = bitChannelValue,
                                Duration = MaxTimeCameraRemain,
                                VehicleName = vehicleItem.VehiclePlate,
                                Source = (int)CameraSource.APP,
                                User = UserInfo.UserName,
                                CustomerID = CurrentUserGoto.XNCode,
                                SessionID = SessionStorage.SessionID,
                                IsMultipleChannel = true
                            });
                            if (enviromentResult != null)
                            {
                                foreach (var itemChannel in vehicleItem.VehicleChannels)
                                {
                                    CameraPlayerModel cameraModel = new CameraPlayerModel(_streamCameraService, _platformService);
                                    cameraModel.ChannelName = itemChannel.ChannelName;
                                    if (enviromentResult.data != null && enviromentResult.data.Count > 0)
                                    {
                                        var cameraContext = enviromentResult.data;

                                        if (cameraContext != null)
                                        {
                                            foreach (var itemStartCamera in cameraContext)
                                            {
                                                if (itemStartCamera != null && itemStartCamera.Channel == itemChannel.Channel)
                                                {
                                                    cameraModel.StartCamera(new CameraStartRequest()
                                                    {
                                                        Channel = itemChannel.Channel,
                                                        Duration = MaxTimeCameraRemain,
                                                        VehicleName = vehicleItem.VehiclePlate,
                                                        Source = (int)CameraSource.APP,
                                                        User = UserInfo.UserName,
                                                        CustomerID = CurrentUserGoto.XNCode,
                                                        SessionID = SessionStorage.SessionID
                                                    }, itemStartCamera, enviromentResult.statusCode);
                                                    cameraModel.PlayerPlaybackEvent -= Cam_PlayerPlaybackEvent;
                                                    cameraModel.PlayerPlaybackEvent += Cam_PlayerPlaybackEvent;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        cameraModel.SetError(LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ERROR_DEVICE_IS_NOT_ONLINE"]);
                                    }
                                    listCam.Add(cameraModel);
                                    itemChannel.ChannelStatus = CameraChannelStatus.IsPlaying;
                                }
                            }
                            // Only vehicles with channels are recorded, so StopSession, the ping
                            // gate and the add page see only those.
                            ListSelectedVehicleChannel.Add(vehicleItem);
                        }
                    }

                    ItemsSource = listCam.ToObservableCollection();
                    if (listCam != null && listCam.Count > 0)
                    {
                        //UpdateTimeAndLocation 1st item
                        var vehicleOnline = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehiclePlate == listCam.ElementAtOrDefault(0)?.VehiclePlate);
                        // As in the other overload, the first player is selected only when its
                        // vehicle is online.
                        if (vehicleOnline != null)
                        {
                            SelectedItem = ItemsSource.FirstOrDefault();
                            ItemsSource[0].IsSelected = true;
                            UpdateTimeAndLocation(vehicleOnline);
                        }
                        TotalTime = MaxTimeCameraRemain;

                    }
                }
            }, null, null, null, true);
        }
        /// <summary>
        /// Receive playback response afer bind cam Source
        /// </summary>
        private void Cam_PlayerPlaybackEvent(Object sender, EventArgs e)
        {
            // The sender is cast to DoubleStremingPlaybackCamera to read the plate and the list of
            // users running playback on that vehicle.
            var data = (DoubleStremingPlaybackCamera)sender;
            var lstUser = new List<StreamUserRequest>();

            if (data != null && data.PlaybackRequests != null && data.PlaybackRequests.Count > 0)
            {
                foreach (var itemuser in data.PlaybackRequests)
                {
                    // Duplicates are removed on user plus session. Entries (u1,s1),(u1,s1),(u1,s2)
                    // leave two users.
                    if (!lstUser.Exists(x => x.User == itemuser.User && x.Session == itemuser.Session))
                    {
                        lstUser.Add(itemuser);
                    }
                }
            }
            if (lstUser.Count > 0)
            {
                _platformService.RunOnUIThread(async () =>
                {
                    // Several players can raise this event close together. Only the first opens a
                    // popup, and later ones return until it closes.
                    if (IsShowMessageError)
                    {
                        return;
                    }
                    IsShowMessageError = true;
                    var vehicleOnline = SessionStorage.ListVehicleOnline.FirstOrDefault(v => v.VehiclePlate == data.VehiclePlate);
                    if (vehicleOnline != null)
                    {
                        var vehicle = new Vehicle()
                        {
                            VehiclePlate = data.VehiclePlate,
                            PrivateCode = vehicleOnline.PrivateCode,
                            VehicleId = vehicleOnline.VehicleId
                        };
                        // The popup view model receives the vehicle and the distinct playback
                        // users as one tuple under "PlaybackUser".
                        NavigationParameters parameters = new NavigationParameters() { { "PlaybackUser", new Tuple<Vehicle, List<StreamUserRequest>>(vehicle, lstUser) } };

                        var popupVM = ServiceHelpers.GetService<PlaybackUserMessageViewModel>();
                        popupVM.OnNavigatedTo(parameters);
                        var popupPage = new PlaybackUserMessagePopup
                        {
                            BindingContext = popupVM
                        };
                        // The popup is pushed, its result awaited, and then removed explicitly
                        // before acting on the choice.
                        await MopupService.Instance.PushAsync(popupPage, true);
                        var resultPlayback = await popupPage.GetResult();
                        await MopupService.Instance.RemovePageAsync(popupPage, true);
                        switch (resultPlayback)
                        {
                            case PlayBackVideoOptions.StopPlayback:
                                // Asks the server to stop all playback for this plate, after a
                                // delay.
                                StopPlayback(data.VehiclePlate);
                                break;
                            case PlayBackVideoOptions.GotoImages:
                                // Opens the vehicle image list, subject to the images permission.
                                ViewImages(vehicleOnline);
                                break;
                            case PlayBackVideoOptions.Skip:
                            default:
                                break;
                        }
                    }
                    // Also reached when the vehicle is not online, so the guard is always released
                    // after a non-empty user list.
                    IsShowMessageError = false;
                });
            }
        }

        private async void ViewImages(VehicleOnline vehicleInfo)
        {
            // Needs the M_VEHICLE_IMAGES permission. Without it only an error message is shown.
            if (CheckPermision((int)MenuKeyEnums.M_VEHICLE_IMAGES))
            {
                NavigationParameters param = new NavigationParameters();
                param.Add("Vehicle", new Vehicle()
                {
                    VehicleId = vehicleInfo.VehicleId,
                    VehiclePlate = vehicleInfo.VehiclePlate,
                    PrivateCode = vehicleInfo.PrivateCode
                });
                await _navigationService.NavigateAsync("NavigationPage/ListImageVehiclePage", param, true, true);
            }
            else
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NOPERMISSION"]);
            }
        }
        private void StopPlayback(string vehiclePlate)
        {
            RunOnBackground<ResponseBase<bool>>(async () =>
            {
                // Channel 15 and the session details are sent as given for a stop of all playback
                // on the plate.
                var start = new PlaybackStopRequest()
                {
                    Channel = 15,
                    Source = (int)CameraSource.APP,
                    User = UserInfo.UserName,
                    CustomerID = CurrentUserGoto.XNCode,
                    SessionID = SessionStorage.SessionID,
                    VehicleName = vehiclePlate
                };
                // Waits five seconds before sending the stop. The result goes to an empty callback
                // and is not used.
                await Task.Delay(TimeSpan.FromSeconds(5));
                return await _streamCameraService.StopAllPlayback(start);
            }, (res) =>
            {
            }, null, null, null, false);
        }
        [RelayCommand]
        void PushMonitorVideoAddPage()
        {
            SafeExecute(async () =>
            {
                // Passes the current list instance, so the add page starts from the channels
                // already shown. Its choice returns as a VehicleChannel parameter.
                NavigationParameters param = new NavigationParameters() { { "VehicleChannel", ListSelectedVehicleChannel } };
                await _navigationService.NavigateAsync("NavigationPage/MonitorVideoAddPage", param, true, true);
            });
        }
        private void OnReceiveSendCarSignalR(VehicleOnline message)
        {
            // The plate comparison ignores letter case. Updates for vehicles other than the
            // selected one's are ignored.
            if (SelectedItem != null && !string.IsNullOrEmpty(SelectedItem.VehiclePlate) && SelectedItem.VehiclePlate.ToUpper().Equals(message.VehiclePlate.ToUpper()))
            {
                UpdateTimeAndLocation(message);
            }
        }
        void ClearAllMediaPlayer()
        {
            if (ItemsSource != null)
            {
                foreach (var itemCam in ItemsSource)
                {
                    // The handler is detached before Clear and Dispose, so a disposed player can
                    // no longer raise the playback-user popup.
                    itemCam.PlayerPlaybackEvent -= Cam_PlayerPlaybackEvent;
                    itemCam.Clear();
                    itemCam.Dispose();
                }
                ItemsSource?.Clear();
                // A fresh collection replaces the cleared one, so the view is notified of an empty
                // ItemsSource.
                ItemsSource = new ObservableCollection<CameraPlayerModel>();
                // Replaced, not cleared, so a list instance already handed to another page or to
                // StopSession keeps its contents.
                ListSelectedVehicleChannel = new List<VehicleListChannelResponse>();
            }
        }
        private async void StopSession()
        {
            foreach (var vehicle in ListSelectedVehicleChannel)
            {
                // One stop-session request for each recorded vehicle, sent one after another, with
                // channel 15 as in StopPlayback.
                var take = await _streamCameraService.DevicesStopSession(new CameraStopRequest()
                {
                    Channel = 15,
                    Source = (int)CameraSource.APP,
                    User = UserInfo.UserName,
                    CustomerID = CurrentUserGoto.XNCode,
                    SessionID = SessionStorage.SessionID,
                    VehicleName = vehicle.VehiclePlate
                });
                var data = take.data;
            }
        }
        private void InitTimer()
        {
            timer = new System.Timers.Timer();
            // 1000 ms per tick, which makes TotalTime a count of seconds.
            timer.Interval = 1000;
            timer.Elapsed += PingVehicleCamera;
            timer.Start();
        }
        private void DisposeTimer()
        {
            if (timer != null)
            {
                // The handler is detached before Stop and Dispose, so it does not run again for
                // this timer.
                timer.Elapsed -= PingVehicleCamera;
                timer.Stop();
                timer.Dispose();
            }
        }
        private void PingVehicleCamera(object sender, ElapsedEventArgs e)
        {
            // Nothing is counted or pinged until players exist and the selection list is filled.
            // After CloseCamera removes the last player, ticks do nothing.
            if (ListSelectedVehicleChannel != null && ListSelectedVehicleChannel.Count > 0 &&
               (ItemsSource != null && ItemsSource.Count > 0))
            {
                //Count Down
                if (TotalTime > 0)
                {
                    TotalTime -= 1;
                }
                // Starting from 600, the count reaches 100 after 500 ticks. Every playing channel
                // is then pinged and the count goes back to 600, so a ping round comes about every
                // 500 seconds.
                if (AutoRequestPing && TotalTime <= 100)
                {
                    SendRequestTime(MaxTimeCameraRemain);
                    // Resets the count so the next round comes another 500 ticks later rather than
                    // on every tick.
                    if (AutoRequestPing && TotalTime < MaxTimeCameraRemain)
                    {
                        TotalTime = MaxTimeCameraRemain;
                    }
                }
            }
        }
        private void SendRequestTime(int duration)
        {
            foreach (var item in ItemsSource)
            {

                // Only started, non-error players that have a plate are kept alive. Stopped or
                // failed players are left to expire.
                if (item != null && !item.IsError && item.IsPlaying && !string.IsNullOrEmpty(item.VehiclePlate))
                {
                    var request = new CameraStartRequest()
                    {
                        Channel = item.Channel,
                        Duration = duration,
                        VehicleName = item.VehiclePlate,
                        Source = (int)CameraSource.APP,
                        User = UserInfo.UserName,
                        CustomerID = CurrentUserGoto.XNCode,
                        SessionID = SessionStorage.SessionID
                    };

                    // One background ping per player. The response is ignored, so a failed ping
                    // has no visible effect here.
                    RunOnBackground<ResponseBase<bool>>(async () =>
                    {
                        return await _streamCameraService.DevicesPing(request);
                    }, (response) =>
                    {
                        return;
                    }, null, null, null, false);
                }
            }
        }
        private void UpdateTimeAndLocation(VehicleOnline vehicleOnline)
        {
            try
            {
                // The time is set right away. The address follows when the background geocode call
                // completes.
                SelectedItem.CurrentTime = vehicleOnline.VehicleTime;
                RunOnBackground<ResponseBase<string>>(async () =>
                {
                    // The address is resolved from the vehicle's coordinates, converted with
                    // ToString, for the user's company.
                    return await _geocodeService.GetAddressByLatLng(CurrentUserGoto.CompanyID, vehicleOnline.Lat.ToString(), vehicleOnline.Lng.ToString());
                }, (result) =>
                {
                    // An empty or failed lookup leaves the previous address in place. The address
                    // is written to whatever SelectedItem is when the lookup completes.
                    if (result != null && !string.IsNullOrEmpty(result.data))
                    {
                        SelectedItem.CurrentAddress = result.data;
                    }
                }, null, null, null, false);
            }
            catch (Exception ex)
            {
                // Logs only exceptions raised before the background call is queued.
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        [RelayCommand]
        void CloseCamera()
        {
            SafeExecute(async () =>
            {
                bool confirm = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ASK_REMOVE_WATCH_CHANNEL"],
                LocalizationResourceManager.Current["COMMON_BUTTON_ACCEPT"]);

                // Only the selected player is closed, and only after the user confirms.
                if (confirm)
                {
                    using (new HUDService(""))
                    {
                        if (ItemsSource != null && ItemsSource.Count > 0 && SelectedItem != null)
                        {
                            //Remove cam model
                            foreach (var itemVehicleChannel in ListSelectedVehicleChannel)
                            {
                                // Rebuilds each vehicle's channel list without the selected plate
                                // and channel pair. Removing channel 2 of plate X keeps channel 2
                                // of plate Y.
                                List<VehicleChannelResponse> listChannelTemp = new List<VehicleChannelResponse>();
                                foreach (var itemChannel in itemVehicleChannel.VehicleChannels)
                                {
                                    if (itemChannel != null && (itemChannel.Channel != SelectedItem.Channel || itemVehicleChannel.VehiclePlate != SelectedItem.VehiclePlate))
                                    {
                                        listChannelTemp.Add(itemChannel);
                                    }
                                }
                                itemVehicleChannel.VehicleChannels.Clear();
                                // Keeps ListSelectedVehicleChannel in step with the remaining
                                // players, because StopSession, the ping gate and the add page
                                // read it. A vehicle left with no channels stays in the list.
                                itemVehicleChannel.VehicleChannels = listChannelTemp;
                            }
                            // Detached, cleared and disposed before removal, the same sequence
                            // ClearAllMediaPlayer uses for each player.
                            SelectedItem.PlayerPlaybackEvent -= Cam_PlayerPlaybackEvent;
                            SelectedItem.Clear();
                            SelectedItem.Dispose();
                            ItemsSource.Remove(SelectedItem);
                            // Selection moves to the first remaining player, or to null if none is
                            // left.
                            SelectedItem = ItemsSource.FirstOrDefault();
                            if (SelectedItem != null)
                            {
                                SelectedItem.IsSelected = true;
                            }
                            if (ItemsSource != null && ItemsSource.Count == 0)
                            {
                                // Clear all player to trigger portrait mood for device when close camera
                                ItemsSource = new ObservableCollection<CameraPlayerModel>();
                                // Once no player is left, the device is forced back to portrait.
                                _screenOrientServices.ForcePortrait();
                            }
                            //Resize frame again after delete 1 cam          
                            var monitorVideoListPage = _pageService as MonitorVideoListPage;
                            // The page is resized for the new number of players. This is skipped
                            // when the page service is not a MonitorVideoListPage.
                            monitorVideoListPage?.AdjustSquareDimensions();
                        }
                    }
                }
            });
        }
        [RelayCommand]
        void RotateCamera()
        {
            SafeExecute(() =>
            {
                // Toggles between forced landscape and forced portrait for the whole screen.
                IsRotate = !IsRotate;
                if (IsRotate)
                {
                    _screenOrientServices.ForceLandscape();
                }
                else
                {
                    _screenOrientServices.ForcePortrait();
                }
            });
        }
        [RelayCommand]
        void FullScreen()
        {
            SafeExecute(() =>
            {
                // Works only for a playing selected player while not rotated, so full screen and
                // rotation never overlap.
                if (SelectedItem != null && SelectedItem.IsPlaying && !IsRotate)
                {
                    if (!IsMediaFullScreen)
                    {
                        IsMediaFullScreen = true;
                        _screenOrientServices.ForceLandscape();
                    }
                    else
                    {
                        IsMediaFullScreen = false;
                        _screenOrientServices.ForcePortrait();
                    }
                    // The player is told the new state after the orientation change has been
                    // requested.
                    SelectedItem.ToggleFullScreen(IsMediaFullScreen);
                }
            });
        }
        [RelayCommand]
        void TakeScreenShot()
        {
            SafeExecute(() =>
            {
                // Screenshots are taken only from a player that is currently playing.
                if (SelectedItem != null && SelectedItem.IsPlaying)
                {
                    SelectedItem?.TakeScreenShot();
                }
            });
        }
        [RelayCommand]
        void ToggleVolume()
        {
            SafeExecute(() =>
            {
                // The volume toggles only on a playing player. TogglePlayStop below also works on
                // a stopped one.
                if (SelectedItem != null && SelectedItem.IsPlaying)
                {
                    SelectedItem?.ToggleVolume();
                }
            });
        }
        [RelayCommand]
        void TogglePlayStop()
        {
            SafeExecute(() =>
            {
                if (SelectedItem != null)
                {
                    SelectedItem?.TogglePlayStop();
                }
            });
        }

        private int FlipBit(int number, int position)
        {
            // Channel numbers start at 1. Channel 3 gives a shift of 2, a mask of 4, and XOR
            // toggles that bit.
            int bitPosition = position - 1;
            int bitMask = 1 << bitPosition;
            return number ^ bitMask;
        }
        public void Receive(ReceiveSendCarEvent message)
        {
            // Messenger callback for vehicle updates. The message Value is the updated
            // VehicleOnline, passed on for the selected player only.
            OnReceiveSendCarSignalR(message.Value);
        }
    }
}
