/*
 * Shows a list of snapshots through an index into it. Every change to CurrentIndex, whether it
 * comes from the navigation parameters or from the previous and next commands, runs ShowImage.
 * ShowImage picks the current image, updates the "n/total" text, and moves the single map pin and
 * the camera to where that picture was taken. Downloads run in the background and report success
 * or failure as a message. The map type toggles between Normal and Hybrid.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using PelleNix.Service;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// One snapshot of a list at a time, with where the vehicle was when it was taken; the user
    /// steps through the list, zooms the picture or downloads it.
    /// </summary>
    public partial class ImageDetailViewModel : GpsViewModelBase
    {
        private readonly IDownloadFileService _downloadFileService;

        [ObservableProperty]
        private ObservableCollection<ImageInfoRespone> photos = [];

        [ObservableProperty]
        private int currentIndex;

        [ObservableProperty]
        private ImageInfoRespone currentImage;

        [ObservableProperty]
        private string positionString;

        [ObservableProperty]
        private MapType googleMapType = MobileUserSettingHelper.MapType == 4 ? MapType.Hybrid : MapType.Normal;

        [ObservableProperty]
        private ObservableCollection<Pin> pins = [];

        [ObservableProperty]
        private Pin selectedPin;

        public AnimateCameraRequest AnimateCameraRequest { get; } = new();

        public ImageDetailViewModel(ViewModelBaseServices baseServices, IDownloadFileService downloadFileService) : base(baseServices)
        {
            _downloadFileService = downloadFileService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Photos is replaced only when the list parameter is present; otherwise it stays
            // empty.
            if (parameters.TryGetValue("ListImage", out List<ImageInfoRespone> images))
            {
                Photos = images.ToObservableCollection();
            }
            // IndexOf gives -1 when the image is not in the list, and an absent image gives 0, so
            // both cases open at the first photo.
            var index = parameters.TryGetValue("Image", out ImageInfoRespone image) ? Photos.IndexOf(image) : 0;
            CurrentIndex = Math.Max(index, 0);
            // Called directly because setting CurrentIndex to the value it already holds, such as
            // 0, raises no change, so the changed hook would not run.
            ShowImage();
        }

        partial void OnCurrentIndexChanged(int value) => ShowImage();

        [RelayCommand]
        private void ShowPreviousImage()
        {
            if (CurrentIndex > 0) CurrentIndex--;
        }

        [RelayCommand]
        private void ShowNextImage()
        {
            // This keeps the index within 0 to Count-1. With an empty list, Count-1 is -1, so the
            // index never moves.
            if (CurrentIndex < Photos.Count - 1) CurrentIndex++;
        }

        [RelayCommand]
        private void ShowPhotoBrowserPopup()
        {
            if (Photos.Count == 0) return;
            // Passes every URL with the current index so the browser opens on the same picture.
            SafeExecute(async () => await PhotoHelper.ViewPhotoAsync(Photos.Select(x => x.Url).ToList(), CurrentIndex));
        }

        [RelayCommand]
        private void ChangeMapType()
        {
            GoogleMapType = GoogleMapType == MapType.Normal ? MapType.Hybrid : MapType.Normal;
        }

        /// <summary>
        /// Downloads the picture on screen and saves it to the gallery.
        /// </summary>
        [RelayCommand]
        private void DowloadImage()
        {
            if (CurrentImage is null || string.IsNullOrEmpty(CurrentImage.Url)) return;
            // The image is captured first, so stepping to another picture during the download does
            // not change what is saved.
            var image = CurrentImage;
            RunOnBackground(async () =>
            {
                // The name is plate, channel and the time as fourteen digits from year to second,
                // joined by underscores and ending in .png.
                var fileName = $"{image.VehiclePlate}_{image.Channel}_{image.Time:yyyyMMddHHmmss}.png";
                var path = await _downloadFileService.DownloadFileAsync(image.Url, fileName, null, CancellationToken.None);
                await PhotoHelper.SaveImageAsync(path, fileName);
                return fileName;
            }, _ => _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADED"]),
            _ => _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADERROR"]));
        }

        private void ShowImage()
        {
            // ElementAtOrDefault gives null for an index out of range, such as on an empty list.
            // In that case the text is cleared and the map is left as it was.
            CurrentImage = Photos.ElementAtOrDefault(CurrentIndex);
            // Example: index 2 of 5 photos shows "3/5".
            PositionString = Photos.Count == 0 ? string.Empty : $"{CurrentIndex + 1}/{Photos.Count}";
            if (CurrentImage is null) return;
            var position = new Position(CurrentImage.Lat, CurrentImage.Lng);
            var pin = new Pin { Position = position, Label = CurrentImage.PrivateCode };
            // A one-item collection replaces the old pins, so only the current picture's position
            // is marked.
            Pins = [pin];
            SelectedPin = pin;
            // The camera move is started without being awaited.
            _ = AnimateCameraRequest.AnimateCamera(CameraUpdateFactory.NewPositionZoom(position, MobileSettingHelper.Mapzoom));
        }
    }
}
