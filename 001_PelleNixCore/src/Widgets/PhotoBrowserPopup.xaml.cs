using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Devices;
using PanCardView;
using Mopups.Pages;
using Mopups.Animations;
using Mopups.Enums;
using Mopups.Services;
using PelleNix.Core.Styles;
using PelleNix.Entities.Response;
using PelleNix.Localization;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using PelleNix.Core.Helpers;
using PelleNix.Service;
using Microsoft.Maui.ApplicationModel.Communication;

namespace PelleNix.Core.Widgets;

public partial class PhotoBrowserPopup : PopupPage
{
    /// <summary>
    /// Starts empty and is replaced by the constructor's list, which is also the carousel's item
    /// source.
    /// </summary>
    readonly List<PhotoBrowserPhoto> Photos = [];
    private readonly IDownloadFileService downloadFileService;
    /// <summary>
    /// Holds the start index from the constructor. It is never changed here, so each appearance
    /// reselects that photo.
    /// </summary>
    int CurrentIndex;

    double ProgressValue;
    /// <summary>
    /// Re-entry flag for DownLoadFile, so repeated taps do not start parallel downloads.
    /// </summary>
    bool IsDownloading;

    public PhotoBrowserPopup(List<PhotoBrowserPhoto> photos, int startindex = 0)
    {
		InitializeComponent();

        downloadFileService = ServiceHelpers.GetService<IDownloadFileService>();

        // Turns off the iOS safe area so the photos can extend under the status bar and notch.
        On<iOS>().SetUseSafeArea(false);

        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);
        // The title bar is 80 units tall on iOS and 70 on every other platform.
        if (DeviceInfo.Platform == DevicePlatform.iOS){
            titlebar.HeightRequest = 80;
        }else{
            titlebar.HeightRequest = 70;
        }
        this.Photos = photos;
        this.CurrentIndex = startindex;
        carousel.ItemsSource = photos;
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
        carousel.SelectedIndex = CurrentIndex;
    }
    // Invoked when the close button is tapped
    private async void ClosePage(object sender, TappedEventArgs e)
    {
        // Pops every popup on the Mopups stack, not just this page.
        await MopupService.Instance.PopAllAsync(shouldAnimate: true);
    }

    // Invoked when click download
    async void DownLoadFile(object sender, TappedEventArgs e)
    {
        if (IsDownloading){ return; }
        CancellationTokenSource cts = new ();
        IsDownloading = true;
        // Progress<T> posts each report to the synchronization context captured when it was
        // created, so DowloadProgress runs on that context.
        Progress<double> progresshandler = new Progress<double>(DowloadProgress);
        PhotoBrowserPhoto photo = (PhotoBrowserPhoto)carousel.SelectedItem;
        // A fresh GUID name keeps successive downloads of the same photo from overwriting each
        // other.
        string? filename = $"{Guid.NewGuid()}.jpg";
        var localfile =  await downloadFileService.DownloadFileAsync(photo.URL, filename, progresshandler, cts.Token);
        IsDownloading = false;
        // The downloaded file is first saved through PhotoHelper, then the same local path is
        // offered in the system share sheet.
        await PhotoHelper.SaveImageAsync(localfile, filename);
        ShareFileRequest req = new ShareFileRequest()
        {
            Title = filename,
            File = new ShareFile(localfile)
        };
        await Share.RequestAsync(req);       
    }
    internal void DowloadProgress(double value)
    {
        // Keeps only the latest reported value. Earlier reports are overwritten.
        ProgressValue = value;
    }
}
