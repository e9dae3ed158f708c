/*
 * Initialize reads the recorded video from the navigation parameters, keeps it in Video and asks
 * the camera service which parts of its time window still sit only on the device and which are
 * already in the cloud. The callback replaces both lists. UploadToCloud depends on that state: it
 * reuses Video's plate and channel with one chosen period's bounds. On success it closes the page
 * and passes a flag back. So Initialize must have found a video before any upload can be sent.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using SylaLor.Entities.ResponeEntity;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Sends a recorded video ("UploadVideo") to the cloud: the periods of it not yet sent can be
    /// uploaded, those sent or waiting are listed. After an upload the cloud tab opens.
    /// </summary>
    public partial class UploadVideoViewModel : GpsViewModelBase
    {
        private readonly ICameraService _cameraService;

        [ObservableProperty]
        private RestreamVideoTimeInfoResponse video;

        [ObservableProperty]
        private ObservableCollection<AppVideoTimeInfor> deviceTimes = [];

        [ObservableProperty]
        private ObservableCollection<AppVideoTimeInfor> cloudTimes = [];

        public UploadVideoViewModel(ViewModelBaseServices baseServices, ICameraService cameraService) : base(baseServices)
        {
            _cameraService = cameraService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Without an "UploadVideo" parameter the method stops here, so Video stays null, both
            // lists stay empty and UploadToCloud later does nothing.
            if (!parameters.TryGetValue("UploadVideo", out RestreamVideoTimeInfoResponse upload)) return;
            Video = upload;
            RunOnBackground(async () => await _cameraService.GetListVideoNotUpload(new CameraUploadRequest
            {
                VehiclePlate = Video.VehiclePlate,
                Channel = Video.Channel,
                FromDate = Video.StartTime,
                ToDate = Video.EndTime,
                XNCode = CurrentUserGoto.XNCode,
                LanguageID = LanguageID
            }), result =>
            {
                // A null result or null data gives empty collections rather than null, so bound
                // lists always have a collection to show.
                DeviceTimes = (result?.data?.DeviceTimes ?? []).ToObservableCollection();
                CloudTimes = (result?.data?.CloudTimes ?? []).ToObservableCollection();
            });
        }

        /// <summary>
        /// Asks the device to upload the period.
        /// </summary>
        [RelayCommand]
        private void UploadToCloud(AppVideoTimeInfor period)
        {
            // A null period or a missing Video would leave the request without plate, channel or
            // times, so nothing is sent.
            if (period is null || Video is null) return;
            RunOnBackground(async () => await _cameraService.UploadToServerStart(new UploadStartRequest
            {
                VehiclePlate = Video.VehiclePlate,
                Channel = Video.Channel,
                StartTime = period.StartTime,
                EndTime = period.EndTime,
                XNCode = CurrentUserGoto.XNCode,
                User = UserInfo.UserName,
                Source = (int)CameraSource.APP
            }), result =>
            {
                // The test "!= true" treats a null result, null data and false alike as a failed
                // start, and the page stays open.
                if (result?.data != true)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_MESSAGE_UPLOAD_FAIL"]);
                    return;
                }
                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_MESSAGE_UPLOAD_SUCCESS"]);
                // The page closes only after a successful start, and the page below receives
                // "GotoMyVideoPage" set to true.
                SafeExecute(async () => await _navigationService.GoBackAsync(new NavigationParameters { { "GotoMyVideoPage", true } }));
            });
        }
    }
}
