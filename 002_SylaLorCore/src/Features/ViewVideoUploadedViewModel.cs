/*
 * Plays an uploaded video and lets the user download it, switch to full screen, mute it and take a
 * screenshot. Navigation passes a VideoUploadInfoResponse under the "VideoUploaded" key.
 * OnNavigatedTo stores it in VideoSlected and StartVideo opens a player on its Link. The
 * full-screen and screenshot commands act on that shared player only when it exists, and OnDestroy
 * disposes it. Downloads report progress through ReportProgress, which ends the downloading state
 * at 100.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service;
using Syncfusion.Maui.DataGrid;
using Syncfusion.XlsIO;

namespace SylaLor.Core.Features
{
    public partial class ViewVideoUploadedViewModel : GpsViewModelBase
    {
        IDownloadFileService _downloadFileService;
        IScreenOrientServices _screenOrientServices;
        [ObservableProperty]
        VLCPlayerModel _cameraPlayer;
        [ObservableProperty]
        VideoUploadInfoResponse _videoSlected;

        [ObservableProperty]
        double _progressValue;
        [ObservableProperty]
        bool _isDownloading;
        [ObservableProperty]
        double _seekBarValue;
        [ObservableProperty]
        bool _isMediaFullScreen;
        [ObservableProperty]
        bool _isMuteVolume;
        public ViewVideoUploadedViewModel(ViewModelBaseServices baseServices, IDownloadFileService downloadFileService, IScreenOrientServices screenOrientServices) : base(baseServices)
        {
            _downloadFileService = downloadFileService;
            _screenOrientServices = screenOrientServices;

        }
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
        }
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey("VideoUploaded"))
            {
                var item = parameters.GetValue<VideoUploadInfoResponse>("VideoUploaded");
                if (item != null)
                {
                    // StartVideo runs only when the key is present and its value is non-null;
                    // otherwise CameraPlayer stays null and the null-guarded commands do nothing.
                    VideoSlected = item;
                    StartVideo();
                }
            }
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            // The player is null when no video was ever delivered by navigation.
            if (CameraPlayer != null)
            {
                CameraPlayer.Dispose();
            }
        }
        public override void OnSleep()
        {
            base.OnSleep();
        }
        public override void OnResume()
        {
            base.OnResume();
        }
        void StartVideo()
        {
            // Each call builds a fresh player and assigns it before starting playback on the
            // selected video's link.
            CameraPlayer = new VLCPlayerModel();
            CameraPlayer.StartCamera(VideoSlected.Link);
        }
        internal void ReportProgress(double value)
        {
            ProgressValue = value;
            // Only an exact value of 100 shows the downloaded message and clears IsDownloading;
            // for example, 99.5 updates ProgressValue and nothing more.
            if (value == 100)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADED"], 5);
                IsDownloading = false;
            }
        }
        [RelayCommand]
        void DowloadVideo()
        {
            SafeExecute(async () =>
            {
                if (VideoSlected != null && !string.IsNullOrEmpty(VideoSlected.Link))
                {
                    var resultData = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                          LocalizationResourceManager.Current["CAMERA_MESSAGE_DOYOUWANTDOWLOADVIDEO"],
                                  null);
                    if (resultData)
                    {
                        // Progress<double> captures the current synchronization context here, so
                        // ReportProgress callbacks are posted back to it rather than run on the
                        // download's thread.
                        var progressIndicator = new Progress<double>(ReportProgress);
                        var cts = new CancellationTokenSource();
                        IsDownloading = true;
                        // The name is built from local time to the second, so two downloads
                        // started within the same second get the same file name.
                        var timedow = DateTime.Now.ToString("yyyyMMddHHmmss");
                        var filename = timedow + ".mp4";
                        string filePath;
                        // The finally clears IsDownloading even if the download throws; the
                        // exception then leaves this lambda and SaveVideoAsync is skipped.
                        try
                        {
                            filePath = await _downloadFileService.DownloadFileAsync(VideoSlected.Link, filename, (IProgress<double>)progressIndicator, cts.Token);
                        }
                        finally
                        {
                            IsDownloading = false;
                        }
                        // Hands the downloaded path and the same file name to PhotoHelper to store
                        // the video.
                        await PhotoHelper.SaveVideoAsync(filePath, filename);
                    }
                }
            });
        }
        [RelayCommand]
        void FullScreen()
        {
            SafeExecute(() =>
            {
                if (CameraPlayer != null)
                {
                    // The flag is flipped first and the orientation forced, then the player is
                    // told the new state, so flag, orientation and player agree after each toggle.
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
                    CameraPlayer.ToggleFullScreen(IsMediaFullScreen);
                }
            });
        }
        [RelayCommand]
        void TakeScreenShot()
        {
            SafeExecute(() =>
            {
                if (CameraPlayer != null)
                {
                    CameraPlayer.TakeScreenShot();
                }
            });
        }
        [RelayCommand]
        void ToggleVolume()
        {
            SafeExecute(() =>
            {
                // The mute flag flips even when no player exists; the player is toggled only when
                // present.
                IsMuteVolume = !IsMuteVolume;
                if (CameraPlayer != null)
                {
                    CameraPlayer.ToggleVolume();
                }
            });
        }
    }
}
