/*
 * Loads and shows the cloud tab for a period: device uploads still in progress and videos already
 * in the cloud, optionally narrowed to one vehicle and one channel. Initialize builds a channel
 * picker that holds only the all-channels entry and searches across every vehicle. When a
 * VehicleCamera parameter arrives, the vehicle's channels are fetched, the picker is rebuilt and
 * the search runs again. Every search reads Vehicle, SelectedChannel and the date range when it is
 * called, and replaces both lists and IsHasData. Cancelling a queued upload or requesting a failed
 * one again ends with a fresh search, and a cloud video either opens the player page or downloads
 * through a confirmed flow that reports progress and is guarded by IsDownloading.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Service;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The cloud tab: the device videos still being uploaded (which can be cancelled while queued)
    /// and those in the cloud, of a vehicle or of every camera vehicle, in a period; a cloud video
    /// plays or downloads to the phone.
    /// </summary>
    public partial class VideoCloudViewModel : GpsViewModelBase
    {
        private readonly ICameraService _cameraService;
        private readonly IDownloadFileService _downloadFileService;

        [ObservableProperty]
        private VehicleCameraModel vehicle;

        [ObservableProperty]
        private DateTime dateStart = DateTime.Today;

        /// <summary>
        /// Ends one second before tomorrow's midnight, so the default range is the whole of today
        /// up to 23:59:59.
        /// </summary>
        [ObservableProperty]
        private DateTime dateEnd = DateTime.Today.AddDays(1).AddSeconds(-1);

        /// <summary>
        /// Source of the channel picker; SetChannels always puts the all-channels entry, Channel 0,
        /// at the head of its VehicleChannels.
        /// </summary>
        [ObservableProperty]
        private VehicleListChannelResponse channelCamera;

        /// <summary>
        /// A selection with Channel 0, or no selection, means no channel filter in SearchData.
        /// </summary>
        [ObservableProperty]
        private VehicleChannelResponse selectedChannel;

        /// <summary>
        /// Uploads still running, already narrowed to the selected channel on the client.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<UploadStatusRespone> listVideoUpload = [];

        [ObservableProperty]
        private ObservableCollection<VideoUploadInfoResponse> videoItemsSource = [];

        /// <summary>
        /// True when either list holds an item after a search.
        /// </summary>
        [ObservableProperty]
        private bool isHasData;

        /// <summary>
        /// Set while a confirmed download runs; while it is set, DowloadVideoInList ignores further
        /// taps.
        /// </summary>
        [ObservableProperty]
        private bool isDownloading;

        [ObservableProperty]
        private double progressValue;

        public VideoCloudViewModel(ViewModelBaseServices baseServices, ICameraService cameraService, IDownloadFileService downloadFileService) : base(baseServices)
        {
            _cameraService = cameraService;
            _downloadFileService = downloadFileService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Starting with only the all-channels entry makes SelectedChannel non-null, and the
            // search then runs with no vehicle, so it sends a null plate.
            SetChannels(null);
            SearchData();
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // With a null parameter set this expression yields null, which is not true, so the
            // method returns and nothing changes.
            if (parameters?.TryGetValue("VehicleCamera", out VehicleCameraModel camera) != true) return;
            // Vehicle is set before the channel request, so any search started meanwhile already
            // uses the new plate.
            Vehicle = camera;
            RunOnBackground(async () => await _cameraService.GetListVehicleChannelName(new VehicleListChannelRequest
            {
                ListVehiclePlate = [camera.VehiclePlate],
                XNCode = CurrentUserGoto.XNCode,
                LanguageID = LanguageID,
                AppID = PelleNix.Core.App.AppType
            }), result =>
            {
                // Only the first response entry is used, since one plate was requested; rebuilding
                // the picker resets the selection to all channels before the new search, so a
                // channel of the previous vehicle cannot filter it.
                SetChannels(result?.data?.FirstOrDefault());
                SearchData();
            });
        }

        [RelayCommand]
        private void SelectVehicleCamera()
        {
            // Opens the vehicle lookup inside its own NavigationPage.
            SafeExecute(async () => await _navigationService.NavigateAsync(new NavigationPage(new VehicleCameraLookUpPage())));
        }

        /// <summary>
        /// Loads the uploads in progress, then the videos in the cloud.
        /// </summary>
        [RelayCommand]
        private void SearchData()
        {
            // Equal dates pass; only a start later than the end is rejected, and no request is
            // sent.
            if (DateStart > DateEnd)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ROUTE_LABEL_STARTDATEMUSTSMALLERTHANENDDATE"]);
                return;
            }
            // Plate and channel are captured here, on the calling side, so the background requests
            // use the values from the moment of the search.
            var plate = Vehicle?.VehiclePlate;
            // The all-channels entry has Channel 0, so it and a missing selection both become
            // null, meaning no filter; a selection with Channel 2 sends 2.
            var channel = SelectedChannel is { Channel: > 0 } ? SelectedChannel.Channel : (int?)null;
            RunOnBackground(async () =>
            {
                // Uploads are fetched first and the cloud list second, in the same background
                // task; the upload request carries no channel, so that filter is applied
                // afterwards on the client.
                var uploading = await _cameraService.GetUploadingProgressInfor(new UploadStatusRequest
                {
                    VehiclePlate = plate,
                    FromDate = DateStart,
                    ToDate = DateEnd,
                    XNCode = CurrentUserGoto.XNCode,
                    LanguageID = LanguageID
                });
                // Unlike the upload request, this one carries the channel, so the cloud list is
                // not filtered again on the client.
                var cloud = await _cameraService.GetListCameraCloud(new GetCameraCloudRequest
                {
                    VehiclePlate = plate,
                    Channel = channel,
                    FromDate = DateStart,
                    ToDate = DateEnd,
                    PageIndex = 1,
                    PageSize = 0,
                    XNCode = CurrentUserGoto.XNCode,
                    LanguageID = LanguageID
                });
                // A null response or null data becomes an empty list, so the callback never sees
                // null.
                return (Uploading: uploading?.data ?? [], Cloud: cloud?.data?.Data ?? []);
            }, result =>
            {
                // With channel 2 only uploads whose Channel is 2 are kept; with null every upload
                // stays.
                ListVideoUpload = result.Uploading.Where(x => channel is null || x.Channel == channel).ToObservableCollection();
                VideoItemsSource = result.Cloud.ToObservableCollection();
                // Computed after both lists are replaced, so it reflects this search only.
                IsHasData = ListVideoUpload.Count > 0 || VideoItemsSource.Count > 0;
            });
        }

        /// <summary>
        /// Plays a video of the cloud.
        /// </summary>
        [RelayCommand]
        private void VideoItemTap(VideoUploadInfoResponse video)
        {
            // A video with no Link is ignored; otherwise it goes to the player page under the
            // VideoUploaded key.
            if (video is null || string.IsNullOrEmpty(video.Link)) return;
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/ViewVideoUploadedPage", new NavigationParameters { { "VideoUploaded", video } }));
        }

        /// <summary>
        /// Downloads a video of the cloud to the phone's gallery.
        /// </summary>
        [RelayCommand]
        private void DowloadVideoInList(VideoUploadInfoResponse video)
        {
            // Returns at once when there is no link to fetch or a download is already running.
            if (video is null || string.IsNullOrEmpty(video.Link) || IsDownloading) return;
            SafeExecute(async () =>
            {
                // Declining the confirmation returns before IsDownloading is set, so there is
                // nothing to reset.
                if (!await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["CAMERA_MESSAGE_DOYOUWANTDOWLOADVIDEO"], null)) return;
                IsDownloading = true;
                // Reset so the bar does not start from the previous download's final value.
                ProgressValue = 0;
                try
                {
                    // The name joins the vehicle name, the channel and the start time as
                    // yyyyMMddHHmmss: vehicle X on channel 2 gives X_2_, then fourteen digits,
                    // then .mp4.
                    var fileName = $"{video.VehicleName}_{video.Channel}_{video.StartTime:yyyyMMddHHmmss}.mp4";
                    // Progress reports go straight into ProgressValue; with CancellationToken.None
                    // the download cannot be cancelled from here, and the returned local path is
                    // what the gallery save receives.
                    var path = await _downloadFileService.DownloadFileAsync(video.Link, fileName, new Progress<double>(value => ProgressValue = value), CancellationToken.None);
                    await PhotoHelper.SaveVideoAsync(path, fileName);
                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADED"]);
                }
                catch (Exception ex)
                {
                    // A failure in either the download or the gallery save is logged and reported,
                    // so the success message appears only when both finish.
                    Logger.WriteError(nameof(DowloadVideoInList), ex);
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADERROR"]);
                }
                finally
                {
                    // Runs after success and failure alike, so a failed download never leaves
                    // later downloads blocked.
                    IsDownloading = false;
                }
            });
        }

        /// <summary>
        /// Takes an upload still waiting in the queue out of it.
        /// </summary>
        [RelayCommand]
        private void CancelVideoQueue(UploadStatusRespone upload)
        {
            // A null item is ignored; the cancel request needs only the upload's UploadID.
            if (upload is null) return;
            RunOnBackground(async () => await _cameraService.CancelUploadQueue(new CancelUploadStatusRequest { UploadID = upload.UploadID }), result =>
            {
                // Only an explicit true counts as cancelled; false, null data or a null result all
                // show the failure message.
                if (result?.data == true)
                {
                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_MESSAGE_CANCEL_UPLOAD_SUCCESS"]);
                    // Searches again so both lists are reloaded from the server after the cancel.
                    SearchData();
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_MESSAGE_CANCEL_UPLOAD_FAIL"]);
                }
            });
        }

        /// <summary>
        /// Asks the device again to upload a period whose upload failed.
        /// </summary>
        [RelayCommand]
        private void RedownloadVideoCloud(UploadStatusRespone upload)
        {
            if (upload is null) return;
            // Rebuilds the upload request from the failed item: its VehicleName goes in as the
            // plate, with the same channel and period, tagged with the current user and the app
            // source.
            RunOnBackground(async () => await _cameraService.UploadToServerStart(new UploadStartRequest
            {
                VehiclePlate = upload.VehicleName,
                Channel = upload.Channel,
                StartTime = upload.StartTime,
                EndTime = upload.EndTime,
                XNCode = CurrentUserGoto.XNCode,
                User = UserInfo.UserName,
                Source = (int)CameraSource.APP
            }), result =>
            {
                // Success refreshes the lists so the new upload can appear; anything other than
                // true shows the upload failure message.
                if (result?.data == true) SearchData();
                else _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_MESSAGE_UPLOAD_FAIL"]);
            });
        }

        /// <summary>
        /// The channel picker: "All channels" first, then the vehicle's channels.
        /// </summary>
        private void SetChannels(VehicleListChannelResponse vehicleChannel)
        {
            // A missing response becomes an empty one, which is how Initialize can pass null.
            vehicleChannel ??= new VehicleListChannelResponse();
            vehicleChannel.VehicleChannels ??= [];
            // Inserts into the given object's own list, at index 0 with Channel 0, which is the
            // value SearchData treats as no filter.
            vehicleChannel.VehicleChannels.Insert(0, new VehicleChannelResponse { ChannelName = LocalizationResourceManager.Current["CAMERA_LABEL_ALLCHANNEL"], Channel = 0 });
            ChannelCamera = vehicleChannel;
            // Selects that first entry, so every rebuild returns the picker to all channels.
            SelectedChannel = vehicleChannel.VehicleChannels[0];
        }
    }
}
