/*
 * Camera screens, driven the way a user drives them. Each test signs in again through Open, runs
 * view-model commands, and uses AppFixture.WaitFor for the app's asynchronous loads. Results are
 * checked against the server's Store: snapshots, recordings, sessions, uploads and camera
 * settings. Every read or write of Store.CameraSessions is done under a lock on that list. Open
 * also ends every session first, so counts from LiveSessions and PlaybackSessions start at zero.
 * ChooseCameraVehicle, DeviceTab, Confirm and WaitForPopup are shared steps that wait until their
 * screen or popup is up.
 */
using Mopups.Services;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Server;
using SylaLor.Service.IService;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// Camera snapshots, live video, playback of the video recorded on the device, the
/// cloud, export over Wi-Fi and the channel settings, reached from the Home menu's camera keys.
/// </summary>
[Collection("App")]
public class CameraJobTests(AppFixture app)
{
    [UiFact]
    public void ImageMonitoringShowsEachChannelsNewestSnapshotAndOpensOneInDetail()
    {
        // The menu key ImageManagingPage leads to ImageMonitoringPage; key and page type differ.
        var monitoring = Open<ImageMonitoringPage>("ImageManagingPage").ViewModel;
        // Eight entries are two snapshots for each of the four camera vehicles, in vehicle-code
        // order.
        AppFixture.WaitFor(() => monitoring.ListCameraImage.Count == 8, "the newest snapshot of each camera channel");
        Assert.Equal(["XE01", "XE01", "XE02", "XE02", "XE03", "XE03", "XE04", "XE04"], monitoring.ListCameraImage.Select(x => x.PrivateCode));

        // After XE02 is chosen, the list must hold only that vehicle's two snapshots, matched by
        // plate.
        var vehicle = ChooseCameraVehicle(monitoring.SelectVehicleCameraCommand, "XE02");
        AppFixture.WaitFor(() => monitoring.ListCameraImage.Count == 2 && monitoring.ListCameraImage.All(x => x.VehiclePlate == vehicle.VehiclePlate), "XE02's snapshots");

        // Index 1 is the second of two, so the detail opens at "2/2" on channel 2; one step back
        // gives "1/2" on channel 1.
        monitoring.ViewCameraDetailCommand.Execute(new ItemTappedEventArgs(monitoring.ListCameraImage[1]));
        var detail = app.WaitForPage<ImageDetailPage>().ViewModel;
        Assert.Equal("2/2", detail.PositionString);
        Assert.Equal(2, detail.CurrentImage.Channel);
        detail.ShowPreviousImageCommand.Execute(null);
        Assert.Equal("1/2", detail.PositionString);
        Assert.Equal(1, detail.CurrentImage.Channel);
        // The map has exactly one pin, at the current snapshot's latitude, compared to five
        // decimal places.
        Assert.Equal(detail.CurrentImage.Lat, Assert.Single(detail.Pins).Position.Latitude, 5);
    }

    [UiFact]
    public void VehicleImagesListAPeriodsSnapshotsAPageAtATimeAndNeedAVehicle()
    {
        var list = Open<ListImageVehiclePage>("ListCameraVehicle").ViewModel;
        // Searching before any vehicle is chosen shows the required-vehicle message.
        list.SearchCameraCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], AppFixture.Message);

        // The period runs from yesterday 00:00 to today 00:00 minus one second, so it covers all
        // of yesterday.
        list.DateStart = DateTime.Today.AddDays(-1);
        list.DateEnd = DateTime.Today.AddSeconds(-1);
        var vehicle = ChooseCameraVehicle(list.SelectVehicleLookupCommand, "XE01");
        // The expected snapshots are counted straight from the Store with the same bounds,
        // inclusive at both ends.
        var taken = app.Store.CameraSnapshots.Where(s => s.VehicleId == vehicle.VehicleId && s.Time >= list.DateStart && s.Time <= list.DateEnd).ToList();
        // Total is the full count, but only 20 items load, so a page holds 20; loading more brings
        // the list to 40.
        AppFixture.WaitFor(() => list.Total == taken.Count && list.ListCameraImage.Count == 20, "the first page of XE01's snapshots");
        list.LoadMoreItemsCommand.Execute(null);
        AppFixture.WaitFor(() => list.ListCameraImage.Count == 40, "the second page");
        // Newest first: the first item has the latest time and no item is later than the one
        // before it.
        Assert.Equal(taken.Max(s => s.Time), list.ListCameraImage[0].Time);
        Assert.True(list.ListCameraImage.Zip(list.ListCameraImage.Skip(1)).All(p => p.First.Time >= p.Second.Time));

        // The fourth item (index 3) opens at "4/40": the position counts across every loaded page.
        list.ViewCameraDetailCommand.Execute(new ItemTappedEventArgs(list.ListCameraImage[3]));
        Assert.Equal("4/40", app.WaitForPage<ImageDetailPage>().ViewModel.PositionString);
    }

    [UiFact]
    public void LiveVideoPlaysTheChosenVehiclesChannelsAndReportsAnotherUsersPlayback()
    {
        var page = Open<MonitorVideoListPage>("CameraManagingPage");
        // The page's view model is read from its BindingContext.
        var monitor = (MonitorVideoListViewModel)page.BindingContext;
        // Another user plays back XE01's recorded video.
        var other = new CameraSessionData { Token = "other", UserName = "secure", Source = 1, VehicleId = 101, Channel = 1, IsPlayback = true, Expires = DateTime.Now.AddMinutes(10) };
        // The other user's active playback session for vehicle 101, XE01, is added before XE01 is
        // opened.
        lock (app.Store.CameraSessions) app.Store.CameraSessions.Add(other);

        ChooseCameraVehicle(monitor.SelectVehicleCameraCommand, "XE01");
        // Waits for both live channels and for one of them to be selected.
        AppFixture.WaitFor(() => monitor.ItemsSource.Count == 2 && monitor.SelectedItem is not null, "XE01's two live channels");
        Assert.Equal(["Camera phía trước", "Camera trong cabin"], monitor.ItemsSource.Select(x => x.ChannelName));
        Assert.Equal("XE01", monitor.SelectedVehicles);
        Assert.True(monitor.ItemsSource[0].IsSelected);
        // Opening XE01 starts one live session per channel, so two.
        Assert.Equal(2, LiveSessions(101));

        // Because another user is playing back XE01, the app shows a popup naming that user.
        var popup = WaitForPopup<PlaybackUserMessagePopup>();
        var message = (PlaybackUserMessageViewModel)popup.BindingContext;
        Assert.Contains("secure", message.Message);
        message.StopPlaybackCommand.Execute(null);
        // Stopping from the popup must end that session in the Store.
        AppFixture.WaitFor(() => !other.Active, "the other user's playback to stop");

        // Selecting the second channel makes it the selected item.
        monitor.SelectVehicleChannelCommand.Execute(monitor.ItemsSource[1]);
        Assert.True(monitor.SelectedItem.IsSelected && monitor.SelectedItem.Channel == 2);
        monitor.CloseCameraCommand.Execute(null);
        // Closing a channel asks for confirmation first; once confirmed, only channel 1 remains.
        Confirm();
        AppFixture.WaitFor(() => monitor.ItemsSource.Count == 1, "the closed channel to go");
        Assert.Equal(1, monitor.ItemsSource[0].Channel);

        // Leaving the page must end every live session of vehicle 101.
        monitor.ClosePage(null);
        AppFixture.WaitFor(() => LiveSessions(101) == 0, "the live sessions to end");
    }

    [UiFact]
    public void AddingChannelsWatchesTheChosenChannelsOfSeveralVehiclesOnlyOfTheirPackage()
    {
        var page = Open<MonitorVideoListPage>("CameraManagingPage");
        var monitor = (MonitorVideoListViewModel)page.BindingContext;
        monitor.PushMonitorVideoAddPageCommand.Execute(null);
        var add = app.WaitForPage<MonitorVideoAddPage>().ViewModel;
        // The add page lists the four camera vehicles with their channels.
        AppFixture.WaitFor(() => add.ListVehicleChannel.Count == 4, "the camera vehicles and their channels");

        var xe03 = add.ListVehicleChannel.Single(v => v.PrivateCode == "XE03");
        // XE03's package does not cover channel 2. The tap is refused with the hotline message and
        // the channel stays stopped.
        add.SelectChannelCommand.Execute(xe03.VehicleChannels[1]);
        Assert.Equal(LocalizationResourceManager.Current["CAMERA_MESSAGE_SUBSCRIPTION_NOT_SUPPORT_CHANNEL2", MobileSettingHelper.HotlineGps], AppFixture.Message);
        Assert.Equal(CameraChannelStatus.IsStopped, xe03.VehicleChannels[1].ChannelStatus);

        var xe01 = add.ListVehicleChannel.Single(v => v.PrivateCode == "XE01");
        var xe02 = add.ListVehicleChannel.Single(v => v.PrivateCode == "XE02");
        // Three channels across two vehicles: XE01 channel 2 and both channels of XE02.
        add.SelectChannelCommand.Execute(xe01.VehicleChannels[1]);
        add.SelectChannelCommand.Execute(xe02.VehicleChannels[0]);
        add.SelectChannelCommand.Execute(xe02.VehicleChannels[1]);
        add.WatchChannelCommand.Execute(null);

        AppFixture.WaitFor(() => monitor.ItemsSource.Count == 3 && monitor.SelectedVehicles is not null, "the three chosen channels");
        // Items are ordered by plate, then channel; 29C-12345 is XE01 and 29C-12456 is XE02.
        Assert.Equal([("29C-12345", 2), ("29C-12456", 1), ("29C-12456", 2)], monitor.ItemsSource.Select(x => (x.VehiclePlate, x.Channel)));
        // The chosen vehicles' codes are joined with ", ".
        Assert.Equal("XE01, XE02", monitor.SelectedVehicles);
        // One live session for XE01 (101) and two for XE02 (102), one per channel watched.
        AppFixture.WaitFor(() => LiveSessions(101) == 1 && LiveSessions(102) == 2, "the live sessions of the channels");

        // A new choice replaces the players: the old ones are released.
        var old = monitor.ItemsSource.ToList();
        // Waits until all three players exist, so that their release can be seen afterwards.
        AppFixture.WaitFor(() => old.All(p => p.Player is not null), "the three players");
        monitor.PushMonitorVideoAddPageCommand.Execute(null);
        add = app.WaitForPage<MonitorVideoAddPage>().ViewModel;
        AppFixture.WaitFor(() => add.ListVehicleChannel.Count == 4, "the camera vehicles and their channels");
        // In the reopened add page, tapping XE02's channel 2 and watching must end with two
        // channels on the list.
        add.SelectChannelCommand.Execute(add.ListVehicleChannel.Single(v => v.PrivateCode == "XE02").VehicleChannels[1]);
        add.WatchChannelCommand.Execute(null);
        AppFixture.WaitFor(() => monitor.ItemsSource.Count == 2, "the two chosen channels");
        // Every player of the earlier choice is released, including those whose channel is still
        // shown.
        Assert.All(old, p => Assert.Null(p.Player));

        monitor.ClosePage(null);
        // Leaving the page must end the live sessions of both vehicles.
        AppFixture.WaitFor(() => LiveSessions(101) + LiveSessions(102) == 0, "the live sessions to end");
    }

    [UiFact]
    public void PlaybackChartsTheRecordedPeriodsAndPlaysAVehiclesDeviceVideo()
    {
        // Playback tabs: the chart at index 0, device video at 1, cloud video at 2.
        var tabs = Open<PlaybackVideoPage>("CameraTimeChart");
        var chart = ((CameraTimeChartPage)tabs.Children[0]).ViewModel;
        var yesterday = DateTime.Today.AddDays(-1);
        // Waits for the four camera packages in the session.
        AppFixture.WaitFor(() => SessionStorage.ListMelleVioPackage.Count == 4, "the camera packages");
        // The chart opens on today's: the camera vehicles that have recorded today (none before
        // the day's first drive).
        app.Settle();
        // Today's chart row count is worked out from the Store: camera devices with at least one
        // recording today. This way the check holds at any hour.
        Assert.Equal(app.Store.CameraDevices.Count(d => app.Store.Recordings(d.VehicleId, DateTime.Today, DateTime.Today.AddDays(1)).Count > 0), chart.ChartItemsSource.Count);
        chart.SelectedDate = yesterday;
        chart.GetAllChartDataCommand.Execute(null);
        // Yesterday's chart covers all four vehicles; XE01's row is keyed by its plate with "_C"
        // added, and the wait needs its cloud period starting at 06:10.
        AppFixture.WaitFor(() => chart.ChartItemsSource.Count == 4 && chart.ChartItemsSource.Any(x => x.VehiclePlate == "29C-12345_C" && x.Channels.Any(c => c.TimeClouds.Any(t => t.StartTime == yesterday.AddHours(6).AddMinutes(10)))),
            "yesterday's chart of the four camera vehicles");
        var xe01 = chart.ChartItemsSource.Single(x => x.VehiclePlate == "29C-12345_C");
        // The chart lists the cabin channel before the front one, so the front channel sits at
        // index 1.
        Assert.Equal(["Camera trong cabin", "Camera phía trước"], xe01.Channels.Select(c => c.ChannelName));
        var front = xe01.Channels[1];
        // The front channel shows four periods on the device and one in the cloud, from 06:10 to
        // 06:25.
        Assert.Equal(4, front.TimeDevices.Count);
        var cloud = Assert.Single(front.TimeClouds);
        Assert.Equal(yesterday.AddHours(6).AddMinutes(25), cloud.EndTime);

        // Tapping the chart row switches the tabs to the device video tab for that vehicle.
        chart.GotoResreamTabCommand.Execute(new ItemTappedEventArgs(xe01));
        AppFixture.WaitFor(() => tabs.CurrentPage is DevicePlaybackPage, "the device video tab");
        var device = ((DevicePlaybackPage)tabs.CurrentPage).ViewModel;
        AppFixture.WaitFor(() => device.VideoItemsSource?.Count == 8, "XE01's recorded videos of yesterday");
        Assert.Equal("XE01", device.Vehicle.PrivateCode);
        // Channel 1's recorded videos start exactly when the chart's front-channel device periods
        // start; both are sorted before comparing.
        Assert.Equal(front.TimeDevices.Select(t => t.StartTime).Order(), device.VideoItemsSource.Where(v => v.Channel == 1).Select(v => v.StartTime).Order());

        // Playing one video opens one playback session on the server; closing the page ends it.
        device.VideoItemTapCommand.Execute(new ItemTappedEventArgs(device.VideoItemsSource[0]));
        var media = app.WaitForPage<VideoPlaybackMediaPage>().ViewModel;
        AppFixture.WaitFor(() => media.CameraPlayer.Player is not null, "the playback to start");
        Assert.Equal(1, PlaybackSessions(101));
        media.ClosePage(null);
        AppFixture.WaitFor(() => PlaybackSessions(101) == 0, "the playback to end");

        // The all-channels page plays both channels, front first; closing it ends both playbacks.
        device.WatchMutipleChannelPlaybackCommand.Execute(null);
        var all = app.WaitForPage<VideoPlaybackMediaMutipleChannelPage>().ViewModel;
        AppFixture.WaitFor(() => all.CameraPlayers.Count == 2 && all.CameraPlayers.All(p => p.Player is not null), "both channels to play back");
        Assert.Equal(["Camera phía trước", "Camera trong cabin"], all.CameraPlayers.Select(p => p.ChannelName));
        all.ClosePage(null);
        AppFixture.WaitFor(() => PlaybackSessions(101) == 0, "the playbacks to end");
    }

    [UiFact]
    public void PlaybackOpenedForAVehicleChartsThatVehicle()
    {
        // Opening the playback once loads the camera packages; CloseAll then clears the screen so
        // the menu service opens a fresh page.
        Open<PlaybackVideoPage>("CameraTimeChart");
        AppFixture.WaitFor(() => SessionStorage.ListMelleVioPackage.Count == 4, "the camera packages");
        app.CloseAll();
        var xe01 = SessionStorage.ListVehicleOnline.Single(v => v.PrivateCode == "XE01");
        // Opens the chart through the menu service with XE01 given, as a tap from a vehicle does.
        AppFixture.Await(app.Resolve<INavigateMenuService>().OnTapMenu("CameraTimeChart", new Vehicle { VehicleId = xe01.VehicleId, VehiclePlate = xe01.VehiclePlate, PrivateCode = xe01.PrivateCode }));
        var chart = ((CameraTimeChartPage)app.WaitForPage<PlaybackVideoPage>().Children[0]).ViewModel;
        app.Settle();
        // The chart shows XE01's code as its vehicle filter.
        Assert.Equal("XE01", chart.LstVehicleView);
        // Today's chart has XE01's row only if vehicle 101 has recorded something today.
        Assert.Equal(app.Store.Recordings(101, DateTime.Today, DateTime.Today.AddDays(1)).Count > 0 ? 1 : 0, chart.ChartItemsSource.Count);

        chart.SelectedDate = DateTime.Today.AddDays(-1);
        chart.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => chart.ChartItemsSource.Count == 1 && chart.ChartItemsSource[0].VehiclePlate == xe01.VehiclePlate, "XE01's chart of yesterday");
    }

    [UiFact]
    public void PlaybackNeedsAVehicle()
    {
        var tabs = Open<PlaybackVideoPage>("CameraRestream");
        // This key opens the tabs, and the device tab is then selected by hand.
        tabs.CurrentPage = tabs.Children[1];
        var device = ((DevicePlaybackPage)tabs.CurrentPage).ViewModel;
        device.SearchDataCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], AppFixture.Message);
        // After the refusal the video list is empty, and not null.
        Assert.Empty(device.VideoItemsSource);
    }

    [UiFact]
    public void UploadingADeviceVideoQueuesItInTheCloudTabWhereItCanBeCancelled()
    {
        var device = DeviceTab(out var tabs, "XE02");
        // The first channel-1 video that starts in the 09:00 hour.
        var video = device.VideoItemsSource.First(v => v.Channel == 1 && v.StartTime.Hour == 9);

        device.UploadToCloudInListTappedCommand.Execute(video);
        var upload = app.WaitForPage<UploadVideoPage>().ViewModel;
        // One period is on the device and none is in the cloud yet, so that one period is
        // uploaded.
        AppFixture.WaitFor(() => upload.DeviceTimes.Count == 1, "the period not yet in the cloud");
        Assert.Empty(upload.CloudTimes);
        upload.UploadToCloudCommand.Execute(upload.DeviceTimes[0]);

        // After the upload the app switches to the cloud tab by itself.
        AppFixture.WaitFor(() => tabs.CurrentPage is VideoCloudPage, "the cloud tab");
        var cloud = ((VideoCloudPage)tabs.CurrentPage).ViewModel;
        // The tab loads today's uploads when it opens and again with the vehicle's channel names.
        app.Settle();
        // The start is moved back to yesterday so that the queued video, recorded yesterday, falls
        // within the search.
        cloud.DateStart = DateTime.Today.AddDays(-1);
        cloud.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => cloud.ListVideoUpload.Any(u => u.VehicleName == video.VehiclePlate && u.StartTime == video.StartTime), "the queued upload");
        var queued = cloud.ListVideoUpload.Single(u => u.VehicleName == video.VehiclePlate && u.StartTime == video.StartTime);
        // A freshly queued upload has the status Uploading100.
        Assert.Equal(VideoUploadStatus.Uploading100, queued.Status);

        // Cancelling removes the upload from the list and marks the Store's upload, matched by
        // UploadID, as cancelled.
        cloud.CancelVideoQueueCommand.Execute(queued);
        AppFixture.WaitFor(() => cloud.ListVideoUpload.All(u => u.UploadID != queued.UploadID), "the cancelled upload to go");
        Assert.True(app.Store.CameraUploads.Single(u => u.Id == queued.UploadID).Cancelled);
    }

    [UiFact]
    public void UploadIsRefusedForAVehicleWithoutCloudService()
    {
        // XE03 is the vehicle used for the case without cloud service.
        var device = DeviceTab(out _, "XE03");
        device.UploadToCloudInListTappedCommand.Execute(device.VideoItemsSource[0]);
        var upload = app.WaitForPage<UploadVideoPage>().ViewModel;
        AppFixture.WaitFor(() => upload.DeviceTimes.Count == 1, "the period to upload");
        upload.UploadToCloudCommand.Execute(upload.DeviceTimes[0]);
        // The upload is refused with a message, and the upload page stays shown.
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["CAMERA_MESSAGE_UPLOAD_FAIL"], "the refusal");
        Assert.IsType<UploadVideoPage>(app.Shown);
    }

    [UiFact]
    public void CloudVideosArePlayedAndDownloadedByVehicleAndPeriod()
    {
        var tabs = Open<PlaybackVideoPage>("CameraTimeChart");
        tabs.CurrentPage = tabs.Children[2];
        var cloud = ((VideoCloudPage)tabs.CurrentPage).ViewModel;
        // The tab loads today's videos when it opens.
        app.Settle();
        // A start date after the end date is refused with a message before any search is made.
        cloud.DateStart = DateTime.Today;
        cloud.DateEnd = DateTime.Today.AddDays(-1);
        cloud.SearchDataCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["ROUTE_LABEL_STARTDATEMUSTSMALLERTHANENDDATE"], AppFixture.Message);

        cloud.DateStart = DateTime.Today.AddDays(-1);
        cloud.DateEnd = DateTime.Today.AddSeconds(-1);
        cloud.SearchDataCommand.Execute(null);
        // Yesterday's search finds three cloud videos across the vehicles.
        AppFixture.WaitFor(() => cloud.VideoItemsSource.Count == 3, "yesterday's three videos in the cloud");
        ChooseCameraVehicle(cloud.SelectVehicleCameraCommand, "XE02");
        // Choosing XE02 narrows the list to its one video and loads its three channels.
        AppFixture.WaitFor(() => cloud.VideoItemsSource.Count == 1 && cloud.ChannelCamera.VehicleChannels.Count == 3, "XE02's video in the cloud");
        var video = cloud.VideoItemsSource[0];
        // That video comes from channel 2, named "Camera lùi".
        Assert.Equal((2, "Camera lùi"), (video.Channel, video.ChannelName));

        cloud.VideoItemTapCommand.Execute(video);
        var player = app.WaitForPage<ViewVideoUploadedPage>().ViewModel;
        // The player's URL must be the video's link.
        AppFixture.WaitFor(() => player.CameraPlayer?.Url == video.Link, "the video to play");
        player.ClosePage(null);

        // Downloading asks for confirmation, then reports success and progress 100.
        cloud.DowloadVideoInListCommand.Execute(video);
        Confirm();
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADED"], "the download");
        AppFixture.WaitFor(() => cloud.ProgressValue == 100, "the download's progress");
        // The file is saved under Movies in the app data folder as the vehicle name, the channel
        // (2), and the start time as yyyyMMddHHmmss, with .mp4 at the end.
        Assert.True(File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Movies", $"{video.VehicleName}_2_{video.StartTime:yyyyMMddHHmmss}.mp4")));
    }

    [UiFact]
    public void ExportTurnsTheCamerasHotspotOnWithTheNameAndPasswordShown()
    {
        var export = Open<ExportVideoPage>("ExportVideoPage").ViewModel;
        // Turning on the hotspot with no vehicle chosen is refused.
        export.SetHostspotCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], AppFixture.Message);

        ChooseCameraVehicle(export.SelectVehicleCameraCommand, "XE01");
        // Choosing XE01 fills in the hotspot name, CAM_ followed by the code, and an eight-digit
        // password.
        Assert.Equal("CAM_XE01", export.WifiName);
        Assert.Matches("^[0-9]{8}$", export.WifiPassword);
        export.SetHostspotCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["EXPORT_VIDEO_MESSAGE_WIFI_ON"], "the hotspot to turn on");
        // Once the hotspot is on, camera 101 in the Store holds the same name and password the
        // page shows.
        Assert.Equal(("CAM_XE01", export.WifiPassword), (app.Store.Camera(101).WifiName, app.Store.Camera(101).WifiPassword));

        export.GotoLinkExportCommand.Execute(null);
        // The host launcher records the address the app opens; the camera's page must be among
        // them.
        AppFixture.WaitFor(() => SylaLor.Host.HostLauncher.Opened.Contains("http://192.168.43.1:8080"), "the camera's page to open");
    }

    [UiFact]
    public void ChannelSettingsTakeANewCategoryAndAreCopiedToAnotherVehicle()
    {
        // The packages survive the next sign-in, since StartAtLogin clears the user, vehicles and
        // menu but not the packages.
        Open<PlaybackVideoPage>("CameraTimeChart");
        AppFixture.WaitFor(() => SessionStorage.ListMelleVioPackage.Count == 4, "the camera packages");
        var config = Open<VehicleCameraConfigPage>("VehicleCameraConfigPage").ViewModel;
        ChooseCameraVehicle(config.SelectSupportVehicleCommand, "XE02");
        AppFixture.WaitFor(() => config.ListVehicleCameraConfig.ListConfig?.Count == 2, "XE02's channel settings");
        // XE02 has two configured channels: front and reverse.
        Assert.Equal(["Camera phía trước", "Camera lùi"], config.ListVehicleCameraConfig.ListConfig.Select(c => c.ChannelCategoryName));
        // Viewing a channel's image opens the photo popup, which is then closed.
        config.ViewImageCommand.Execute(config.ListVehicleCameraConfig.ListConfig[0]);
        WaitForPopup<PelleNix.Core.Widgets.PhotoBrowserPopup>();
        AppFixture.Await(MopupService.Instance.PopAsync(false));

        config.SelectCameraChannelCategoryCommand.Execute(config.ListVehicleCameraConfig.ListConfig[1]);
        var categories = app.WaitForPage<SelectCameraChannelCategoryPage>().ViewModel;
        // The category picker lists the company's four categories.
        AppFixture.WaitFor(() => categories.ListCameraChannelCategory.Count == 4, "the company's categories");
        categories.AddCameraChannelCategoryCommand.Execute(null);
        var modify = (ModifyCameraChannelCategoryViewModel)WaitForPopup<ModifyCameraChannelCategoryPopup>().BindingContext;
        // Saving a new category with no code is refused.
        modify.SaveCameraChannelCategoryCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_INPUT_CODE"], AppFixture.Message);
        modify.SelectedCameraChannelCategory.Code = "CAM_HONG";
        modify.SelectedCameraChannelCategory.Name = "Camera bên hông";
        modify.SaveCameraChannelCategoryCommand.Execute(null);
        // With a code and a name filled in, the save adds a fifth category.
        AppFixture.WaitFor(() => categories.ListCameraChannelCategory.Count == 5, "the new category");
        categories.SelectCameraChannelCategoryCommand.Execute(new ItemTappedEventArgs(categories.ListCameraChannelCategory.Single(c => c.Code == "CAM_HONG")));
        // Picking the new category updates the second channel's category name on the settings
        // page.
        AppFixture.WaitFor(() => config.ListVehicleCameraConfig.ListConfig[1].ChannelCategoryName == "Camera bên hông", "the chosen category");

        config.SaveVehicleCameraConfigCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_SAVE_CONFIG_SUCCESS"], "the settings to be saved");
        var newCategory = app.Store.ChannelCategories.Single(c => c.Code == "CAM_HONG").Id;
        // After saving, camera 102's channel 2 in the Store points at the new category's id.
        Assert.Equal(newCategory, app.Store.Camera(102).Configs.Single(c => c.Channel == 2).CategoryId);

        config.PushCopyVehicleCameraConfigPageCommand.Execute(null);
        var copy = app.WaitForPage<SelectCopyVehicleCameraConfigPage>().ViewModel;
        // The copy page lists the four camera vehicles; XE04 is ticked as the target.
        Assert.Equal(4, copy.ListVehicle.Count);
        copy.ListVehicle.Single(v => v.PrivateCode == "XE04").IsSelected = true;
        copy.SelectListVehicleCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_COPY_SUCCESS"], "the copy");
        // The copy gives camera 104's channel 2 the same category.
        Assert.Equal(newCategory, app.Store.Camera(104).Configs.Single(c => c.Channel == 2).CategoryId);
    }

    /// <summary>
    /// The device video tab with yesterday's videos of the vehicle of the code.
    /// </summary>
    private DevicePlaybackViewModel DeviceTab(out PlaybackVideoPage tabs, string privateCode)
    {
        tabs = Open<PlaybackVideoPage>("CameraRestream");
        tabs.CurrentPage = tabs.Children[1];
        var device = ((DevicePlaybackPage)tabs.CurrentPage).ViewModel;
        // From yesterday 00:00 to 23:59, one minute before today.
        device.DateStart = DateTime.Today.AddDays(-1);
        device.DateEnd = DateTime.Today.AddMinutes(-1);
        ChooseCameraVehicle(device.SelectVehicleCameraCommand, privateCode);
        // The search waits until the vehicle's three channels have loaded.
        AppFixture.WaitFor(() => device.ChannelCamera.VehicleChannels.Count == 3, privateCode + "'s channels");
        device.SearchDataCommand.Execute(null);
        // Eight recorded videos of yesterday are expected for the vehicles this class passes in.
        AppFixture.WaitFor(() => device.VideoItemsSource?.Count == 8, privateCode + "'s recorded videos of yesterday");
        return device;
    }

    /// <summary>
    /// Signs in and opens the Home menu's item of the key, as a tap on it does.
    /// </summary>
    private T Open<T>(string menuKey) where T : Page
    {
        // Each test starts with every camera idle.
        lock (app.Store.CameraSessions) app.Store.CameraSessions.ForEach(s => s.Expires = DateTime.Now);
        // Signs in again, with every start-up page closed, so the test starts on the main tabs.
        var main = app.SignIn();
        // The vehicles the main shell loads after signing in.
        if (SessionStorage.ListVehicleOnline is not { Count: > 0 })
        {
            // Loads the vehicles directly if the main tabs left the list empty: the service call
            // runs on a pool thread, its result is awaited, and its data fills the session list.
            var user = SessionStorage.User;
            SessionStorage.ListVehicleOnline = Task.Run(() => app.Resolve<IVehicleOnlineService>().GetListVehicleOnline(new VehicleOnlineRequest
            {
                UserID = user.UserId, CompanyID = user.CompanyId, XnCode = user.XNCode, UserType = (int)user.UserType, CompanyType = user.CompanyType
            })).Result.data;
        }
        // Home is the first tab; a menu item carrying only the key stands in for the tapped one.
        var home = ((HomePage)main.Children[0]).ViewModel;
        home.TapItemMenuCommand.Execute(new MenuItemRespone { MenuKey = menuKey });
        return app.WaitForPage<T>();
    }

    /// <summary>
    /// Picks the camera vehicle of the code in the vehicle picker the command opens.
    /// </summary>
    private VehicleOnline ChooseCameraVehicle(System.Windows.Input.ICommand openPicker, string privateCode)
    {
        // Remembers the screen so the helper can wait until the picker closes back to it.
        var page = app.Shown;
        openPicker.Execute(null);
        var lookup = app.WaitForPage<VehicleCameraLookUpPage>().ViewModel;
        // The picker lists the four camera vehicles; a search by code must leave exactly one.
        Assert.Equal(4, lookup.ListVehicle.Count);
        lookup.SearchVehicleCommand.Execute(new TextChangedEventArgs(string.Empty, privateCode));
        var vehicle = Assert.Single(lookup.ListVehicle);
        lookup.TapListVehicleCommand.Execute(new ItemTappedEventArgs(vehicle));
        // Waits until the tap has closed the picker and the caller's screen is shown again.
        AppFixture.WaitFor(() => app.Shown == page, "the screen the picker was opened from");
        return vehicle;
    }

    /// <summary>
    /// The live sessions the device of the vehicle streams.
    /// </summary>
    private int LiveSessions(long vehicleId)
    {
        // Active live sessions only; playback sessions of the same vehicle are counted by
        // PlaybackSessions.
        lock (app.Store.CameraSessions) return app.Store.CameraSessions.Count(s => s.Active && !s.IsPlayback && s.VehicleId == vehicleId);
    }

    private int PlaybackSessions(long vehicleId)
    {
        // Active playback sessions of the vehicle, under the same lock.
        lock (app.Store.CameraSessions) return app.Store.CameraSessions.Count(s => s.Active && s.IsPlayback && s.VehicleId == vehicleId);
    }

    /// <summary>
    /// Accepts the confirmation the app asks for.
    /// </summary>
    private static void Confirm()
    {
        // The confirmation is a popup; Agree accepts it.
        var dialog = WaitForPopup<ConfirmPage>();
        ((ConfirmPageViewModel)dialog.BindingContext).AgreeCommand.Execute(null);
    }

    /// <summary>
    /// The popup of the type once the app shows it.
    /// </summary>
    private static T WaitForPopup<T>() where T : Mopups.Pages.PopupPage
    {
        // Waits until a popup of the type is on top of the popup stack, then returns it.
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is T, typeof(T).Name);
        return (T)MopupService.Instance.PopupStack.Last();
    }
}
