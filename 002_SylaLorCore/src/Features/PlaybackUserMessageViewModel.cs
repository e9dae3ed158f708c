/*
 * Shows a popup about a vehicle's playback stream already being used by others, and reports the
 * user's choice back to whoever opened it. Navigation hands in the vehicle and its stream
 * requests, from which a localized message is built. Every command completes one shared
 * TaskCompletionSource that the caller awaits through GetProccess; only the first choice counts.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    public partial class PlaybackUserMessageViewModel : GpsViewModelBase
    {
        [ObservableProperty]
        private Vehicle vehicle = new();

        [ObservableProperty]
        private List<StreamUserRequest> playbackUserRequest = new();

        private PlayBackVideoOptions _Result;
        /// <summary>
        /// Created once in the constructor, so each instance yields a single result; TrySetResult
        /// ignores any later command.
        /// </summary>
        public TaskCompletionSource<PlayBackVideoOptions> Proccess;
        public PlaybackUserMessageViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
            Proccess = new TaskCompletionSource<PlayBackVideoOptions>();
        }
        [ObservableProperty]
        string _message;
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters != null)
            {
                // Without a tuple under this key, no message is built and Vehicle keeps its empty
                // default.
                if (parameters.TryGetValue("PlaybackUser", out Tuple<Vehicle, List<StreamUserRequest>> tuple))
                {
                    Vehicle = tuple.Item1;
                    PlaybackUserRequest = tuple.Item2;
                    ShowMessage(tuple);
                }
            }
        }


        public override void OnDestroy()
        {
            base.OnDestroy();
        }




        /// <summary>
        /// Only the first request feeds the message, so the list must hold at least one entry; its
        /// User fills two format slots and its Source is shown as a CameraSourceType description.
        /// </summary>
        private void ShowMessage(Tuple<Vehicle, List<StreamUserRequest>> obj)
        {
            Message = LocalizationResourceManager.Current["CAMERA_ERRO_STREAM_DETAIL", obj.Item1.PrivateCode, obj.Item2[0].User, ((CameraSourceType)obj.Item2[0].Source).ToDescription(), obj.Item2[0].User];
        }


        [RelayCommand]
        void ButtonPressed(object value)
        {
            // A value that is not a PlayBackVideoOptions leaves _Result unchanged, so the task
            // completes with whatever _Result already holds.
            if (value is PlayBackVideoOptions playBackVideoOptions)
            {
                var result = (PlayBackVideoOptions)value;
                _Result = result;
            }
            Proccess.TrySetResult(_Result);
        }

        [RelayCommand]
        public void PushToListCameraPage()
        {
            Proccess.TrySetResult(PlayBackVideoOptions.GotoImages);

        }

        [RelayCommand]
        private void StopPlayback()
        {
            Proccess.TrySetResult(PlayBackVideoOptions.StopPlayback);

        }

        [RelayCommand]
        private void ClosePopup()
        {
            Proccess.TrySetResult(PlayBackVideoOptions.Skip);
        }

        /// <summary>
        /// Skip: the popup's caller removes it from the popup stack.
        /// </summary>
        public override void ClosePage(object parameter) => ClosePopup();

        public Task<PlayBackVideoOptions> GetProccess()
        {
            return Proccess.Task;
        }
    }
}
