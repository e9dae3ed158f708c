using Mopups.Services;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Server;
using SylaLor.Service.IService;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// J25-J33: camera snapshots, live video, playback of the video recorded on the device, the
/// cloud, export over Wi-Fi and the channel settings, reached from the Home menu's camera keys.
/// </summary>
[Collection("App")]
public class CameraJobTests(AppFixture app)
{
    [Fact]
    public void ImageMonitoringShowsEachChannelsNewestSnapshotAndOpensOneInDetail()
    {
        var monitoring = Open<ImageMonitoringPage>("ImageManagingPage").ViewModel;
        AppFixture.WaitFor(() => monitoring.ListCameraImage.Count == 8, "the newest snapshot of each camera channel");
        Assert.Equal(["XE01", "XE01", "XE02", "XE02", "XE03", "XE03", "XE04", "XE04"], monitoring.ListCameraImage.Select(x => x.PrivateCode));

        var vehicle = ChooseCameraVehicle(monitoring.SelectVehicleCameraCommand, "XE02");
        AppFixture.WaitFor(() => monitoring.ListCameraImage.Count == 2 && monitoring.ListCameraImage.All(x => x.VehiclePlate == vehicle.VehiclePlate), "XE02's snapshots");

        monitoring.ViewCameraDetailCommand.Execute(new ItemTappedEventArgs(monitoring.ListCameraImage[1]));
        var detail = app.WaitForPage<ImageDetailPage>().ViewModel;
        Assert.Equal("2/2", detail.PositionString);
        Assert.Equal(2, detail.CurrentImage.Channel);
        detail.ShowPreviousImageCommand.Execute(null);
        Assert.Equal("1/2", detail.PositionString);
        Assert.Equal(1, detail.CurrentImage.Channel);
        Assert.Equal(detail.CurrentImage.Lat, Assert.Single(detail.Pins).Position.Latitude, 5);
    }

    [Fact]
    public void VehicleImagesListAPeriodsSnapshotsAPageAtATimeAndNeedAVehicle()
    {
        var list = Open<ListImageVehiclePage>("ListCameraVehicle").ViewModel;
        list.SearchCameraCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], AppFixture.Message);

        list.DateStart = DateTime.Today.AddDays(-1);
        list.DateEnd = DateTime.Today.AddSeconds(-1);
        var vehicle = ChooseCameraVehicle(list.SelectVehicleLookupCommand, "XE01");
        var taken = app.Store.CameraSnapshots.Where(s => s.VehicleId == vehicle.VehicleId && s.Time >= list.DateStart && s.Time <= list.DateEnd).ToList();
        AppFixture.WaitFor(() => list.Total == taken.Count && list.ListCameraImage.Count == 20, "the first page of XE01's snapshots");
        list.LoadMoreItemsCommand.Execute(null);
        AppFixture.WaitFor(() => list.ListCameraImage.Count == 40, "the second page");
        Assert.Equal(taken.Max(s => s.Time), list.ListCameraImage[0].Time);
        Assert.True(list.ListCameraImage.Zip(list.ListCameraImage.Skip(1)).All(p => p.First.Time >= p.Second.Time));

        list.ViewCameraDetailCommand.Execute(new ItemTappedEventArgs(list.ListCameraImage[3]));
        Assert.Equal("4/40", app.WaitForPage<ImageDetailPage>().ViewModel.PositionString);
    }

    [Fact]
    public void LiveVideoPlaysTheChosenVehiclesChannelsAndReportsAnotherUsersPlayback()
    {
        var page = Open<MonitorVideoListPage>("CameraManagingPage");
        var monitor = (MonitorVideoListViewModel)page.BindingContext;
        // Another user plays back XE01's recorded video.
        var other = new CameraSessionData { Token = "other", UserName = "secure", Source = 1, VehicleId = 101, Channel = 1, IsPlayback = true, Expires = DateTime.Now.AddMinutes(10) };
        lock (app.Store.CameraSessions) app.Store.CameraSessions.Add(other);

        ChooseCameraVehicle(monitor.SelectVehicleCameraCommand, "XE01");
        AppFixture.WaitFor(() => monitor.ItemsSource.Count == 2 && monitor.SelectedItem is not null, "XE01's two live channels");
        Assert.Equal(["Camera phía trước", "Camera trong cabin"], monitor.ItemsSource.Select(x => x.ChannelName));
        Assert.Equal("XE01", monitor.SelectedVehicles);
        Assert.True(monitor.ItemsSource[0].IsSelected);
        Assert.Equal(2, LiveSessions(101));

        var popup = WaitForPopup<PlaybackUserMessagePopup>();
        var message = (PlaybackUserMessageViewModel)popup.BindingContext;
        Assert.Contains("secure", message.Message);
        message.StopPlaybackCommand.Execute(null);
        AppFixture.WaitFor(() => !other.Active, "the other user's playback to stop");

        monitor.SelectVehicleChannelCommand.Execute(monitor.ItemsSource[1]);
        Assert.True(monitor.SelectedItem.IsSelected && monitor.SelectedItem.Channel == 2);
        monitor.CloseCameraCommand.Execute(null);
        Confirm();
        AppFixture.WaitFor(() => monitor.ItemsSource.Count == 1, "the closed channel to go");
        Assert.Equal(1, monitor.ItemsSource[0].Channel);

        monitor.ClosePage(null);
        AppFixture.WaitFor(() => LiveSessions(101) == 0, "the live sessions to end");
    }

    /// <summary>
    /// Signs in and opens the Home menu's item of the key, as a tap on it does.
    /// </summary>
    private T Open<T>(string menuKey) where T : Page
    {
        var main = app.SignIn();
        // The vehicles the main shell loads after signing in.
        if (SessionStorage.ListVehicleOnline is not { Count: > 0 })
        {
            var user = SessionStorage.User;
            SessionStorage.ListVehicleOnline = app.Resolve<IVehicleOnlineService>().GetListVehicleOnline(new VehicleOnlineRequest
            {
                UserID = user.UserId, CompanyID = user.CompanyId, XnCode = user.XNCode, UserType = (int)user.UserType, CompanyType = user.CompanyType
            }).Result.data;
        }
        var home = ((HomePage)main.Children[0]).ViewModel;
        home.TapItemMenuCommand.Execute(new MenuItemRespone { MenuKey = menuKey });
        return app.WaitForPage<T>();
    }

    /// <summary>
    /// Picks the camera vehicle of the code in the vehicle picker the command opens.
    /// </summary>
    private VehicleOnline ChooseCameraVehicle(System.Windows.Input.ICommand openPicker, string privateCode)
    {
        var page = app.Shown;
        openPicker.Execute(null);
        var lookup = app.WaitForPage<VehicleCameraLookUpPage>().ViewModel;
        Assert.Equal(4, lookup.ListVehicle.Count);
        lookup.SearchVehicleCommand.Execute(new TextChangedEventArgs(string.Empty, privateCode));
        var vehicle = Assert.Single(lookup.ListVehicle);
        lookup.TapListVehicleCommand.Execute(new ItemTappedEventArgs(vehicle));
        AppFixture.WaitFor(() => app.Shown == page, "the screen the picker was opened from");
        return vehicle;
    }

    /// <summary>
    /// The live sessions the device of the vehicle streams.
    /// </summary>
    private int LiveSessions(long vehicleId)
    {
        lock (app.Store.CameraSessions) return app.Store.CameraSessions.Count(s => s.Active && !s.IsPlayback && s.VehicleId == vehicleId);
    }

    /// <summary>
    /// Accepts the confirmation the app asks for.
    /// </summary>
    private static void Confirm()
    {
        var dialog = WaitForPopup<ConfirmPage>();
        ((ConfirmPageViewModel)dialog.BindingContext).AgreeCommand.Execute(null);
    }

    /// <summary>
    /// The popup of the type once the app shows it.
    /// </summary>
    private static T WaitForPopup<T>() where T : Mopups.Pages.PopupPage
    {
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is T, typeof(T).Name);
        return (T)MopupService.Instance.PopupStack.Last();
    }
}
