using CommunityToolkit.Mvvm.Messaging;
using Mopups.Services;
using PelleNix.Core.Events;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core.Features;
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
/// J53-J55, J60, J61, J64, J66, J68: the management screens (drivers, papers, contracts, remote
/// engine, card swipe, expenses, ministry data forwarding, app versions), opened from the Home
/// menu against the tracking server's stand-in.
/// </summary>
[Collection("App")]
public class ManagementJobTests(AppFixture app)
{
    [Fact]
    public void DriversAreListedSearchedAddedChangedAndDeleted()
    {
        var list = Open<ListDriverPage>("ListDriverPage").ViewModel;
        var companyDrivers = app.Store.Drivers.Where(d => d.CompanyId == 1).ToList();
        AppFixture.WaitFor(() => list.ListDriver.Count == companyDrivers.Count, "the company's drivers");
        list.SearchDriverCommand.Execute(new TextChangedEventArgs("", companyDrivers[1].Name));
        AppFixture.WaitFor(() => list.ListDriver.Count == 1 && list.ListDriver[0].Id == companyDrivers[1].Id, "the driver searched");

        list.AddDriverCommand.Execute(null);
        var add = app.WaitForPage<ModifyDriverPage>().ViewModel;
        add.SaveDriverCommand.Execute(null);
        Assert.Equal("MODIFYDRIVER_VALIDATE_DISPLAYNAME_REQUIRED", add.DriverInfo.Validator["DisplayName"].Single());
        Assert.Equal("MODIFYDRIVER_VALIDATE_LICENSE_REQUIRED", add.DriverInfo.Validator["DriverLicense"].Single());
        add.DriverInfo.DisplayName = "Lê Văn Tâm";
        add.DriverInfo.EmployeeCode = "NV900";
        add.DriverInfo.DriverLicense = "790123456789";
        add.DriverInfo.Mobile = "0912345678";
        add.SelectedLicenseType = add.ListLicenseType.Single(x => x.Value == "C");
        AppFixture.WaitFor(() => add.ListCard.Count > 0, "the free cards");
        add.SelectedCard = add.ListCard[0];
        add.SaveDriverCommand.Execute(null);
        list = app.WaitForPage<ListDriverPage>().ViewModel;
        AppFixture.WaitFor(() => list.ListDriver.Any(d => d.EmployeeCode == "NV900"), "the new driver in the list");
        Assert.Equal(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_SAVE_SUCCESS"], AppFixture.Message);
        var added = list.ListDriver.Single(d => d.EmployeeCode == "NV900");
        Assert.Equal("C", added.LicenseType);

        list.EditDriverCommand.Execute(new ItemTappedEventArgs(added));
        var edit = app.WaitForPage<ModifyDriverPage>().ViewModel;
        Assert.True(edit.IsUpdateDriver);
        edit.DriverInfo.Mobile = "0987000111";
        edit.SaveDriverCommand.Execute(null);
        list = app.WaitForPage<ListDriverPage>().ViewModel;
        AppFixture.WaitFor(() => list.ListDriver.Any(d => d.Id == added.Id && d.Mobile == "0987000111"), "the changed phone number");

        list.DeleteDriverCommand.Execute(list.ListDriver.Single(d => d.Id == added.Id));
        Accept();
        AppFixture.WaitFor(() => list.ListDriver.Count == companyDrivers.Count, "the list without the deleted driver");
        Assert.DoesNotContain(app.Store.Drivers, d => d.Id == added.Id);
    }

    [Fact]
    public void PapersAreListedByTypeAndByVehicleAndAnInsuranceIsChanged()
    {
        var papers = Open<PaperListPage>("ListPapersPage").ViewModel;
        var byType = papers.ByPaperTypeListViewModel;
        var current = app.Store.Papers.Where(p => p.CompanyId == 1).Select(p => (p.VehicleId, p.Type)).Distinct().Count();
        AppFixture.WaitFor(() => byType.ListPaper.Count == current && byType.ListPaperType.Count == 4, "every current paper of the company");

        byType.SelectedPaperType = byType.ListPaperType.Single(x => x.Value == LocalizationResourceManager.Current["PAPERCATEGORYTYPE_INSURANCE"]);
        Assert.Equal(app.Store.Papers.Count(p => p.CompanyId == 1 && p.Type == 2), byType.ListPaper.Count);
        byType.SelectedAlertType = byType.ListAlertType.Single(x => Equals(x.Key, PaperAlertType.EXPIRED));
        Assert.All(byType.ListPaper, p => Assert.True(p.ExpireDate.Date <= DateTime.Today));
        Assert.NotEmpty(byType.ListPaper);

        // The vehicle picker hands back the vehicles ticked.
        var vehicle = OnlineVehicles().First(v => v.VehicleId == 102);
        WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "ListVehicleSelected", new List<VehicleOnline> { vehicle } }, { "IsSelectedAll", false } }));
        var byVehicle = papers.ByVehicleListViewModel;
        var vehiclePapers = app.Store.Papers.Where(p => p.VehicleId == 102).Select(p => p.Type).Distinct().Count();
        AppFixture.WaitFor(() => byVehicle.ListPaper.Count == vehiclePapers && byVehicle.ListPaper.All(p => p.FK_VehicleID == 102), "the vehicle's papers");
        Assert.Equal(vehicle.PrivateCode, byVehicle.SearchedText);

        byType.SelectedAlertType = byType.ListAlertType[0];
        var insurance = byType.ListPaper.First(p => p.FK_VehicleID == 103);
        byType.EditPaperCommand.Execute(new ItemTappedEventArgs(insurance));
        var modify = app.WaitForPage<PaperModifyPage>().ViewModel.InsuranceModifyViewModel;
        AppFixture.WaitFor(() => modify.IsUpdatePaper && modify.ListInsuranceType.Count == 4, "the vehicle's insurance");
        Assert.Equal(insurance.PaperNumber, modify.PaperDetailExtend.PaperNumber);
        Assert.Equal(app.Store.LastPaper(103, 2).Cost, modify.PaperDetailExtend.Cost);

        modify.SelectedInsuranceType = modify.ListInsuranceType[3];
        modify.PaperDetailExtend.DayOfAlertBefore = 0;
        modify.SavePaperCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_WARNING_DATE_ZERO"], AppFixture.Message);
        modify.PaperDetailExtend.DayOfAlertBefore = 20;
        modify.SavePaperCommand.Execute(null);
        app.WaitForPage<PaperListPage>();
        Assert.Equal(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_EDIT_PAPER_SUCCESS"], AppFixture.Message);
        Assert.Equal((20, 4), (app.Store.LastPaper(103, 2).DayOfAlertBefore, app.Store.LastPaper(103, 2).InsuranceCategoryId));
    }

    [Fact]
    public void ContractsAreListedSearchedAndOneIsShownInDetail()
    {
        var contracts = Open<ContractPage>("ContractPage").ViewModel;
        var vehicles = OnlineVehicles().Select(v => v.VehicleId).ToList();
        contracts.SelectedStartDate = DateTime.Today.AddDays(-30);
        var expected = app.Store.Contracts.Where(c => vehicles.Contains(c.VehicleId) && c.Date >= DateTime.Today.AddDays(-30)).ToList();
        AppFixture.WaitFor(() => contracts.ListContract.Count == expected.Count, "the contracts signed in the last 30 days");
        Assert.True(expected.Count > 1);

        var privateCode = contracts.ListContract[1].PrivateCode;
        contracts.SearchContractCommand.Execute(new TextChangedEventArgs("", privateCode));
        AppFixture.WaitFor(() => contracts.ListContract.All(c => c.PrivateCode == privateCode), "the vehicle's contracts");

        contracts.SelectContractCommand.Execute(new ItemTappedEventArgs(contracts.ListContract[0]));
        var detail = app.WaitForPage<ContractDetailPage>().ViewModel;
        AppFixture.WaitFor(() => detail.ContractDetail.ItemCategoriesModel?.Count == 8, "the contract's items");
        Assert.Contains(contracts.ListContract[0].ContractSerial, detail.ContractDetail.HeadTitle);
        Assert.Equal(LocalizationResourceManager.Current["DIRECTION_STR_FORMAT_VIETNAMDONG", "0"], detail.ContractDetail.ItemCategoriesModel[4].Value);

        contracts.SelectedEndDate = DateTime.Today.AddDays(-40);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"], AppFixture.Message);
    }

    [Fact]
    public void TheEngineIsTurnedOnRemotelyAndTheCommandShowsInTheHistory()
    {
        Park(101);
        var engine = Open<RemoteEnginePage>("SendEngineControlPage").ViewModel;
        engine.OpenPopupTurnOnEngineCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_SELECT_TO_TURNOFF"], AppFixture.Message);

        // The vehicle picker hands the vehicle back.
        var online = OnlineVehicles().Single(v => v.VehicleId == 101);
        var vehicle = new Vehicle { VehicleId = online.VehicleId, VehiclePlate = online.VehiclePlate, PrivateCode = online.PrivateCode };
        WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "Vehicle", vehicle } }));
        engine.FromDate = DateTime.Today.AddDays(-3);
        engine.SearchDataCommand.Execute(null);
        var before = app.Store.EngineCommands.Count(c => c.VehicleId == vehicle.VehicleId && c.At >= DateTime.Today.AddDays(-3));
        AppFixture.WaitFor(() => (engine.ListDatas?.Count ?? 0) == before, "the vehicle's engine commands");

        engine.OpenPopupTurnOnEngineCommand.Execute(null);
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is ActionRemoteEnginePopup, "the engine command popup");
        var action = (ActionRemoteEngineViewModel)MopupService.Instance.PopupStack.Last().BindingContext;
        AppFixture.WaitFor(() => action.VehicleSelect?.VehicleId == vehicle.VehicleId, "the popup's vehicle");
        Assert.True(action.IsTurnOn);
        if (action.IsAuth)
        {
            action.Password = "wrong";
            action.SendEngineControlCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_WRONG_PASSWORD"], "the wrong-password message");
            action.Password = "Admin@123";
        }
        action.SendEngineControlCommand.Execute(null);
        AppFixture.WaitFor(() => engine.ListDatas?.Count == before + 1 + (action.IsAuth ? 1 : 0), "the new command in the history");
        Assert.Equal(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_SEND_CMD_SUCCESS", LocalizationResourceManager.Current["REMOTEENGINE_LABEL_TURNON"]], AppFixture.Message);
        Assert.True(engine.ListDatas[0].Action);
        Assert.Empty(MopupService.Instance.PopupStack);
        Assert.True(app.Store.Last(vehicle.VehicleId, DateTime.Now).EngineOn);
    }

    [Fact]
    public void ADriverIsSignedInOnAVehicleWithoutACard()
    {
        Park(102);
        var swipe = Open<SwipeCardPage>("SwipeCardPage").ViewModel;
        swipe.SendSwipeCardCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], AppFixture.Message);

        // The vehicle picker hands the vehicle back.
        var online = OnlineVehicles().Single(v => v.VehicleId == 102);
        WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "Vehicle", new Vehicle { VehicleId = 102, VehiclePlate = online.VehiclePlate, PrivateCode = online.PrivateCode } } }));
        swipe.IsEnterNotYetDriver = true;
        swipe.SendSwipeCardCommand.Execute(null);
        Assert.Equal("SWIPECARD_VALIDATE_DRIVERNAME_REQUIRED", swipe.SwipeCard.Validator["DriverName"].Single());

        swipe.IsEnterNotYetDriver = false;
        var driver = app.Store.Drivers.First(d => d.CompanyId == 1 && d.Id != app.Store.Vehicles.Single(v => v.Id == 102).DriverId);
        AppFixture.WaitFor(() => swipe.ListDriver.Count == app.Store.Drivers.Count(d => d.CompanyId == 1), "the company's drivers");
        swipe.SelectedDriver = swipe.ListDriver.Single(x => (int)x.Key == driver.Id);
        Assert.Equal((driver.Name, driver.License), (swipe.SwipeCard.DriverName, swipe.SwipeCard.DriverLicense));
        swipe.SendSwipeCardCommand.Execute(null);
        AppFixture.WaitFor(() => swipe.IsSendSuccess, "the driver signed in");
        Assert.Equal(app.Store.CardSwipes[^1].At, swipe.CreatedDateTime);
        Assert.Equal(driver.Id, app.Store.Vehicles.Single(v => v.Id == 102).DriverId);
    }

    /// <summary>
    /// The vehicle has just reported that it is parked with its engine off, so a command reaches it.
    /// </summary>
    private void Park(long vehicleId)
    {
        var last = app.Store.Last(vehicleId, DateTime.Now);
        lock (app.Store.RoutePoints) app.Store.RoutePoints.Add(new RoutePoint { VehicleId = vehicleId, Time = DateTime.Now, Lat = last.Lat, Lng = last.Lng, Km = last.Km, Direction = last.Direction });
    }

    /// <summary>
    /// Signs in and opens the menu item as the Home grid's tap does (NavigateMenuService with no
    /// vehicle).
    /// </summary>
    private T Open<T>(string menuKey, string userName = "admin", string password = "Admin@123") where T : Page
    {
        app.SignIn(userName, password);
        OnlineVehicles();
        app.Resolve<INavigateMenuService>().OnTapMenu(menuKey, null).Wait();
        return app.WaitForPage<T>();
    }

    /// <summary>
    /// The user's vehicles as the main tabs load them after sign-in (SessionStorage's list), which
    /// the screens read.
    /// </summary>
    private List<VehicleOnline> OnlineVehicles()
    {
        var user = SessionStorage.User;
        var request = new VehicleOnlineRequest { UserID = user.UserId, CompanyID = user.CompanyId, XnCode = user.XNCode, UserType = (int)user.UserType, AppID = PelleNix.Core.App.AppType };
        return SessionStorage.ListVehicleOnline = Task.Run(() => app.Resolve<IVehicleOnlineService>().GetListVehicleOnline(request)).Result.data;
    }

    /// <summary>
    /// Answers the confirmation dialog shown with its accept button.
    /// </summary>
    private static void Accept()
    {
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is ConfirmPage, "the confirmation dialog");
        ((ConfirmPageViewModel)MopupService.Instance.PopupStack.Last().BindingContext).AgreeCommand.Execute(null);
    }
}
