/*
 * Drives the management screens through their view models the way a user would. Each test opens a
 * screen from the Home menu, issues commands, waits for the asynchronous loads to settle, and
 * checks both the page state and the server-side records in app.Store that the screens read and
 * write. The vehicle picker is never shown. Its result is sent straight through
 * WeakReferenceMessenger as a NavigationParameterEvent, so the screen's own subscriber takes it as
 * if the picker had closed. Open, OnlineVehicles, Park and Accept hold the setup and dialog steps
 * the tests share. Tests in the "App" collection share one fixture and store, so the rows they add
 * carry over into later tests.
 */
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
/// The management screens (drivers, papers, contracts, remote
/// engine, card swipe, expenses, ministry data forwarding, app versions), opened from the Home
/// menu against the tracking server's stand-in.
/// </summary>
[Collection("App")]
public class ManagementJobTests(AppFixture app)
{
    /// <summary>
    /// Walks one driver through the whole cycle. The list is searched, a new driver fails
    /// validation, is saved, is edited, and is then deleted, leaving the company's count where it
    /// started.
    /// </summary>
    [UiFact]
    public void DriversAreListedSearchedAddedChangedAndDeleted()
    {
        // Only company 1's drivers are expected, which assumes the fixture signs in as a user of
        // that company.
        var list = Open<ListDriverPage>("ListDriverPage").ViewModel;
        var companyDrivers = app.Store.Drivers.Where(d => d.CompanyId == 1).ToList();
        // The list loads asynchronously after navigation, so every check waits on the count rather
        // than reading it at once.
        AppFixture.WaitFor(() => list.ListDriver.Count == companyDrivers.Count, "the company's drivers");
        // The arguments are the old text and the new text. Searching by the second driver's name
        // needs at least two drivers and expects that name to match just one.
        list.SearchDriverCommand.Execute(new TextChangedEventArgs("", companyDrivers[1].Name));
        AppFixture.WaitFor(() => list.ListDriver.Count == 1 && list.ListDriver[0].Id == companyDrivers[1].Id, "the driver searched");

        list.AddDriverCommand.Execute(null);
        var add = app.WaitForPage<ModifyDriverPage>().ViewModel;
        // The employee types arrive after the page opens; saving before then would check a
        // half-built form.
        AppFixture.WaitFor(() => add.ListEmployeeType.Count > 0, "the driver form");
        add.SaveDriverCommand.Execute(null);
        // The validator holds resource keys rather than localized text, so the keys are compared
        // directly.
        Assert.Equal("MODIFYDRIVER_VALIDATE_DISPLAYNAME_REQUIRED", add.DriverInfo.Validator["DisplayName"].Single());
        Assert.Equal("MODIFYDRIVER_VALIDATE_LICENSE_REQUIRED", add.DriverInfo.Validator["DriverLicense"].Single());
        add.DriverInfo.DisplayName = "Lê Văn Tâm";
        add.DriverInfo.EmployeeCode = "NV900";
        add.DriverInfo.DriverLicense = "790123456789";
        add.DriverInfo.Mobile = "0912345678";
        // License type "C" is checked again on the saved row, proving the picker's value reaches
        // the server.
        add.SelectedLicenseType = add.ListLicenseType.Single(x => x.Value == "C");
        // The free cards load separately from the employee types, so they get their own wait.
        AppFixture.WaitFor(() => add.ListCard.Count > 0, "the free cards");
        add.SelectedCard = add.ListCard[0];
        add.SaveDriverCommand.Execute(null);
        // Saving navigates back, and the list page is fetched again instead of reusing the earlier
        // view model.
        list = app.WaitForPage<ListDriverPage>().ViewModel;
        AppFixture.WaitFor(() => list.ListDriver.Any(d => d.EmployeeCode == "NV900"), "the new driver in the list");
        // Messages are localized, so they are compared with the current culture's resource string.
        Assert.Equal(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_SAVE_SUCCESS"], AppFixture.Message);
        var added = list.ListDriver.Single(d => d.EmployeeCode == "NV900");
        Assert.Equal("C", added.LicenseType);

        list.EditDriverCommand.Execute(new ItemTappedEventArgs(added));
        var edit = app.WaitForPage<ModifyDriverPage>().ViewModel;
        // IsUpdateDriver and the matching Id together show that the form opened in edit mode on
        // the row tapped.
        AppFixture.WaitFor(() => edit.IsUpdateDriver && edit.DriverInfo.Id == added.Id, "the driver to edit");
        edit.DriverInfo.Mobile = "0987000111";
        edit.SaveDriverCommand.Execute(null);
        list = app.WaitForPage<ListDriverPage>().ViewModel;
        AppFixture.WaitFor(() => list.ListDriver.Any(d => d.Id == added.Id && d.Mobile == "0987000111"), "the changed phone number");

        list.DeleteDriverCommand.Execute(list.ListDriver.Single(d => d.Id == added.Id));
        // Deleting needs the confirmation popup accepted; without it nothing is removed and the
        // count wait times out.
        Accept();
        AppFixture.WaitFor(() => list.ListDriver.Count == companyDrivers.Count, "the list without the deleted driver");
        // Checked in the store as well, so a row that only disappeared from the page would not
        // pass.
        Assert.DoesNotContain(app.Store.Drivers, d => d.Id == added.Id);
    }

    /// <summary>
    /// Covers the paper list's two tabs, one by paper type and one by vehicle, and then a failed
    /// and a successful edit of an insurance paper.
    /// </summary>
    [UiFact]
    public void PapersAreListedByTypeAndByVehicleAndAnInsuranceIsChanged()
    {
        var papers = Open<PaperListPage>("ListPapersPage").ViewModel;
        var byType = papers.ByPaperTypeListViewModel;
        // The list is expected to show one row per vehicle and paper type. For example, two
        // insurance papers for vehicle 103 count as one row.
        var current = app.Store.Papers.Where(p => p.CompanyId == 1).Select(p => (p.VehicleId, p.Type)).Distinct().Count();
        AppFixture.WaitFor(() => byType.ListPaper.Count == current && byType.ListPaperType.Count == 4, "every current paper of the company");

        byType.SelectedPaperType = byType.ListPaperType.Single(x => x.Value == LocalizationResourceManager.Current["PAPERCATEGORYTYPE_INSURANCE"]);
        // After picking the insurance category by its localized label, the row count is compared
        // with the store's type 2 papers of company 1.
        Assert.Equal(app.Store.Papers.Count(p => p.CompanyId == 1 && p.Type == 2), byType.ListPaper.Count);
        byType.SelectedAlertType = byType.ListAlertType.Single(x => Equals(x.Key, PaperAlertType.EXPIRED));
        // Each expiry date is compared by day alone, so a paper expiring today counts as expired.
        Assert.All(byType.ListPaper, p => Assert.True(p.ExpireDate.Date <= DateTime.Today));
        // Guards against an empty list, on which the All check above would pass trivially.
        Assert.NotEmpty(byType.ListPaper);

        // The vehicle picker hands back the vehicles ticked.
        var vehicle = OnlineVehicles().First(v => v.VehicleId == 102);
        // IsSelectedAll false tells the screen that only the listed vehicle was ticked.
        WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "ListVehicleSelected", new List<VehicleOnline> { vehicle } }, { "IsSelectedAll", false } }));
        var byVehicle = papers.ByVehicleListViewModel;
        var vehiclePapers = app.Store.Papers.Where(p => p.VehicleId == 102).Select(p => p.Type).Distinct().Count();
        AppFixture.WaitFor(() => byVehicle.ListPaper.Count == vehiclePapers && byVehicle.ListPaper.All(p => p.FK_VehicleID == 102), "the vehicle's papers");
        // The by-vehicle tab shows the picked vehicle's private code as its search text.
        Assert.Equal(vehicle.PrivateCode, byVehicle.SearchedText);

        // Moves off the expired filter, so the row for vehicle 103 can be found again.
        byType.SelectedAlertType = byType.ListAlertType[0];
        // The category filter from earlier still holds, so this row is vehicle 103's insurance
        // paper.
        var insurance = byType.ListPaper.First(p => p.FK_VehicleID == 103);
        byType.EditPaperCommand.Execute(new ItemTappedEventArgs(insurance));
        // The modify page keeps one view model per kind of paper; an insurance row opens the
        // insurance one.
        var modify = app.WaitForPage<PaperModifyPage>().ViewModel.InsuranceModifyViewModel;
        AppFixture.WaitFor(() => modify.IsUpdatePaper && modify.ListInsuranceType.Count == 4, "the vehicle's insurance");
        Assert.Equal(insurance.PaperNumber, modify.PaperDetailExtend.PaperNumber);
        // The form's cost must be that of the newest stored insurance paper of vehicle 103.
        Assert.Equal(app.Store.LastPaper(103, 2).Cost, modify.PaperDetailExtend.Cost);

        modify.SelectedInsuranceType = modify.ListInsuranceType[3];
        // A zero alert lead time is refused with a warning, and the form stays open for the next
        // attempt.
        modify.PaperDetailExtend.DayOfAlertBefore = 0;
        modify.SavePaperCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_WARNING_DATE_ZERO"], AppFixture.Message);
        modify.PaperDetailExtend.DayOfAlertBefore = 20;
        modify.SavePaperCommand.Execute(null);
        app.WaitForPage<PaperListPage>();
        Assert.Equal(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_EDIT_PAPER_SUCCESS"], AppFixture.Message);
        // The fourth insurance type picked is expected to be stored as category 4, next to the 20
        // alert days.
        Assert.Equal((20, 4), (app.Store.LastPaper(103, 2).DayOfAlertBefore, app.Store.LastPaper(103, 2).InsuranceCategoryId));
    }

    /// <summary>
    /// Runs the real multi-vehicle picker rather than a sent message, including how it remembers
    /// the vehicles ticked.
    /// </summary>
    [UiFact]
    public void PapersAreShownForTheVehiclesTickedInTheMultiVehiclePicker()
    {
        var byVehicle = Open<PaperListPage>("ListPapersPage").ViewModel.ByVehicleListViewModel;
        // Distinct vehicle and type pairs, the same row rule as the list, kept so the expected
        // counts can be derived from them.
        var everyPaper = app.Store.Papers.Where(p => p.CompanyId == 1).Select(p => (p.VehicleId, p.Type)).Distinct().ToList();
        AppFixture.WaitFor(() => byVehicle.ListPaper.Count == everyPaper.Count, "every current paper of the company");

        byVehicle.SelectMutilpleVehicleLookupCommand.Execute(null);
        var picker = app.WaitForPage<VehicleMultiSelectLookupPage>().ViewModel;
        AppFixture.WaitFor(() => picker.ListVehicle.Any(v => v.VehicleId == 102), "the vehicles to pick");
        // Ticking is done on the picker's own items, so the finish command sees them as selected.
        var picked = picker.ListVehicle.Where(v => v.VehicleId is 102 or 103).ToList();
        picked.ForEach(v => v.IsSelected = true);
        picker.TapFinishCommand.Execute(null);
        app.WaitForPage<PaperListPage>();
        var expected = everyPaper.Count(p => p.VehicleId is 102 or 103);
        AppFixture.WaitFor(() => byVehicle.ListPaper.Count == expected && byVehicle.ListPaper.All(p => p.FK_VehicleID is 102 or 103), "the papers of the two vehicles");
        // The search text joins the picked private codes with a comma and a space, in the picker's
        // order.
        Assert.Equal(string.Join(", ", picked.Select(v => v.PrivateCode)), byVehicle.SearchedText);

        // Opened again, the picker ticks the vehicles picked; ticking every one shows every paper.
        byVehicle.SelectMutilpleVehicleLookupCommand.Execute(null);
        picker = app.WaitForPage<VehicleMultiSelectLookupPage>().ViewModel;
        // Reopening shows the two vehicles from before already ticked, which proves the choice is
        // passed back into the picker.
        AppFixture.WaitFor(() => picker.ListVehicle.Count(v => v.IsSelected) == 2, "the vehicles picked before");
        picker.ListVehicle.ToList().ForEach(v => v.IsSelected = true);
        picker.TapFinishCommand.Execute(null);
        app.WaitForPage<PaperListPage>();
        // Once every vehicle is ticked, the search text is empty and the list falls back to all of
        // the company's papers.
        AppFixture.WaitFor(() => byVehicle.ListPaper.Count == everyPaper.Count && byVehicle.SearchedText == string.Empty, "every paper again");
    }

    /// <summary>
    /// Lists contracts over a changed date range, narrows them by private code, opens one in
    /// detail, and then sets an end date before the start date.
    /// </summary>
    [UiFact]
    public void ContractsAreListedSearchedAndOneIsShownInDetail()
    {
        var contracts = Open<ContractPage>("ContractPage").ViewModel;
        var vehicles = OnlineVehicles().Select(v => v.VehicleId).ToList();
        // Waits for the first load to finish, so the later date change is not overtaken by it.
        AppFixture.WaitFor(() => !contracts.IsBusy, "the contracts of the month");
        contracts.SelectedStartDate = DateTime.Today.AddDays(-30);
        // Expects the contracts of the user's online vehicles dated on or after 30 days back.
        var expected = app.Store.Contracts.Where(c => vehicles.Contains(c.VehicleId) && c.Date >= DateTime.Today.AddDays(-30)).ToList();
        AppFixture.WaitFor(() => contracts.ListContract.Count == expected.Count, "the contracts signed in the last 30 days");
        // At least two are needed, because the second row's private code is searched below.
        Assert.True(expected.Count > 1);

        var privateCode = contracts.ListContract[1].PrivateCode;
        contracts.SearchContractCommand.Execute(new TextChangedEventArgs("", privateCode));
        AppFixture.WaitFor(() => contracts.ListContract.All(c => c.PrivateCode == privateCode), "the vehicle's contracts");

        contracts.SelectContractCommand.Execute(new ItemTappedEventArgs(contracts.ListContract[0]));
        var detail = app.WaitForPage<ContractDetailPage>().ViewModel;
        // The detail's items are built after the page opens, so the wait is on their count of
        // eight.
        AppFixture.WaitFor(() => detail.ContractDetail.ItemCategoriesModel?.Count == 8, "the contract's items");
        Assert.Contains(contracts.ListContract[0].ContractSerial, detail.ContractDetail.HeadTitle);
        // The fifth item holds an amount formatted with the currency resource and the argument
        // "0".
        Assert.Equal(LocalizationResourceManager.Current["DIRECTION_STR_FORMAT_VIETNAMDONG", "0"], detail.ContractDetail.ItemCategoriesModel[4].Value);

        // An end date earlier than the start date is refused at once with a message, with no wait
        // needed.
        contracts.SelectedEndDate = DateTime.Today.AddDays(-40);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"], AppFixture.Message);
    }

    /// <summary>
    /// Sends a remote engine-on command. It checks the missing-vehicle refusal, the optional
    /// password step, the history list and the vehicle's newest reported state.
    /// </summary>
    [UiFact]
    public void TheEngineIsTurnedOnRemotelyAndTheCommandShowsInTheHistory()
    {
        // Vehicle 101 gets a fresh parked report first, so the command can reach it.
        Park(101);
        var engine = Open<RemoteEnginePage>("SendEngineControlPage").ViewModel;
        engine.OpenPopupTurnOnEngineCommand.Execute(null);
        // Opening the popup with no vehicle chosen shows a warning instead of the popup.
        Assert.Equal(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_SELECT_TO_TURNOFF"], AppFixture.Message);

        // The vehicle picker hands the vehicle back.
        var online = OnlineVehicles().Single(v => v.VehicleId == 101);
        // The screen expects a Vehicle, so one is built from the online record's id, plate and
        // private code.
        var vehicle = new Vehicle { VehicleId = online.VehicleId, VehiclePlate = online.VehiclePlate, PrivateCode = online.PrivateCode };
        WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "Vehicle", vehicle } }));
        engine.FromDate = DateTime.Today.AddDays(-3);
        engine.SearchDataCommand.Execute(null);
        var before = app.Store.EngineCommands.Count(c => c.VehicleId == vehicle.VehicleId && c.At >= DateTime.Today.AddDays(-3));
        // ListDatas is null until the first search returns, so null is read as zero rows.
        AppFixture.WaitFor(() => (engine.ListDatas?.Count ?? 0) == before, "the vehicle's engine commands");

        engine.OpenPopupTurnOnEngineCommand.Execute(null);
        // The popup is pushed through Mopups, so the test waits for it to be on top of the stack
        // before reading its view model.
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is ActionRemoteEnginePopup, "the engine command popup");
        var action = (ActionRemoteEngineViewModel)MopupService.Instance.PopupStack.Last().BindingContext;
        AppFixture.WaitFor(() => action.VehicleSelect?.VehicleId == vehicle.VehicleId, "the popup's vehicle");
        Assert.True(action.IsTurnOn);
        // Sending asks for a password only when the popup's IsAuth is set, so that step is skipped
        // otherwise.
        if (action.IsAuth)
        {
            action.Password = "wrong";
            action.SendEngineControlCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_WRONG_PASSWORD"], "the wrong-password message");
            action.Password = "Admin@123";
        }
        action.SendEngineControlCommand.Execute(null);
        // The expected count is the earlier count plus one for the command sent, plus one more
        // when a password was asked. For example, 3 earlier rows with a password step give 5.
        AppFixture.WaitFor(() => engine.ListDatas?.Count == before + 1 + (action.IsAuth ? 1 : 0), "the new command in the history");
        Assert.Equal(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_SEND_CMD_SUCCESS", LocalizationResourceManager.Current["REMOTEENGINE_LABEL_TURNON"]], AppFixture.Message);
        // The newest command is first in the list, and its Action being true marks it as a
        // turn-on.
        Assert.True(engine.ListDatas[0].Action);
        // A successful send closes the popup, leaving the stack empty.
        Assert.Empty(MopupService.Instance.PopupStack);
        // The store's latest point for the vehicle must now report the engine on.
        Assert.True(app.Store.Last(vehicle.VehicleId, DateTime.Now).EngineOn);
    }

    /// <summary>
    /// Signs a driver onto vehicle 102 through the swipe screen. It passes through the
    /// missing-vehicle and typed-name checks, then picks a listed driver.
    /// </summary>
    [UiFact]
    public void ADriverIsSignedInOnAVehicleWithoutACard()
    {
        Park(102);
        var swipe = Open<SwipeCardPage>("SwipeCardPage").ViewModel;
        AppFixture.WaitFor(() => swipe.ListDriver.Count > 0, "the company's drivers");
        // Sending with no vehicle is refused with the shared required-vehicle message.
        swipe.SendSwipeCardCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], AppFixture.Message);

        // The vehicle picker hands the vehicle back.
        var online = OnlineVehicles().Single(v => v.VehicleId == 102);
        WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "Vehicle", new Vehicle { VehicleId = 102, VehiclePlate = online.VehiclePlate, PrivateCode = online.PrivateCode } } }));
        // In typed-name mode the driver's name must be entered, so an empty name fails validation.
        swipe.IsEnterNotYetDriver = true;
        swipe.SendSwipeCardCommand.Execute(null);
        Assert.Equal("SWIPECARD_VALIDATE_DRIVERNAME_REQUIRED", swipe.SwipeCard.Validator["DriverName"].Single());

        swipe.IsEnterNotYetDriver = false;
        // Picks a driver who is not already on vehicle 102, so the final check proves that the
        // driver changed.
        var driver = app.Store.Drivers.First(d => d.CompanyId == 1 && d.Id != app.Store.Vehicles.Single(v => v.Id == 102).DriverId);
        AppFixture.WaitFor(() => swipe.ListDriver.Count == app.Store.Drivers.Count(d => d.CompanyId == 1), "the company's drivers");
        // The list's keys are boxed ids, so they are cast to int before comparing.
        swipe.SelectedDriver = swipe.ListDriver.Single(x => (int)x.Key == driver.Id);
        // Picking a driver fills both the name and the license on the swipe form.
        Assert.Equal((driver.Name, driver.License), (swipe.SwipeCard.DriverName, swipe.SwipeCard.DriverLicense));
        swipe.SendSwipeCardCommand.Execute(null);
        AppFixture.WaitFor(() => swipe.IsSendSuccess, "the driver signed in");
        // The time the screen shows must be that of the newest swipe record in the store.
        Assert.Equal(app.Store.CardSwipes[^1].At, swipe.CreatedDateTime);
        Assert.Equal(driver.Id, app.Store.Vehicles.Single(v => v.Id == 102).DriverId);
    }

    /// <summary>
    /// Lists a week of expenses and narrows them to one vehicle. It adds an expense that needs an
    /// address and a photo, then deletes it.
    /// </summary>
    [UiFact]
    public void ExpensesAreListedAddedWithAPhotoAndDeleted()
    {
        var expenses = Open<ExpenseManagementPage>("ExpenceManagementPage").ViewModel;
        // The list shows one row per vehicle per day, over the six days back through the end of
        // today. Two expenses for vehicle 103 on the same day make one row.
        int Rows(long? vehicleId) => app.Store.Expenses.Where(e => e.CompanyId == 1 && (vehicleId is null || e.VehicleId == vehicleId) && e.Date >= DateTime.Today.AddDays(-6) && e.Date < DateTime.Today.AddDays(1))
            .Select(e => (e.VehicleId, e.Date.Date)).Distinct().Count();
        AppFixture.WaitFor(() => expenses.ListExpense.Count == Rows(null), "the company's expenses of the week");
        expenses.AddExpenseCommand.Execute(null);
        // Adding needs a chosen vehicle first; without one, only the message is shown.
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], AppFixture.Message);

        // The vehicle picker hands the vehicle back.
        var online = OnlineVehicles().Single(v => v.VehicleId == 103);
        WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "Vehicle", new Vehicle { VehicleId = 103, VehiclePlate = online.VehiclePlate, PrivateCode = online.PrivateCode } } }));
        AppFixture.WaitFor(() => expenses.ListExpense.Count == Rows(103) && expenses.ListExpense.All(x => x.FK_VehicleID == 103), "the vehicle's expenses");

        expenses.AddExpenseCommand.Execute(null);
        var add = app.WaitForPage<ExpenseImportPage>().ViewModel;
        // Waits until every expense category and at least one place have loaded.
        AppFixture.WaitFor(() => add.ListExpenseTypes.Count == app.Store.ExpenseCategories.Count && add.ListAddress.Count > 0, "the expense types and places");
        add.SelectedExpenseType = add.ListExpenseTypes[0];
        add.SelectedAddress = add.ListAddress[0];
        // With the first type and place chosen, the address, other-address and photo fields are
        // all shown.
        Assert.True(add.IsShowAddress && add.IsShowOtherAddress && add.IsShowPhoto);
        add.ImportExpense.ExpenseCost = 430000;
        add.ImportExpense.Note = "Đổ 20 lít dầu";
        add.SaveExpenseCommand.Execute(null);
        // Saving without the other address is refused with its own message.
        Assert.Equal(LocalizationResourceManager.Current["EXPENSE_MESSAGE_SELECT_OTHERADDRESS"], AppFixture.Message);

        // The photo picked is the newest in the phone's album.
        var album = Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "Pictures")).FullName;
        File.WriteAllBytes(Path.Combine(album, "receipt.png"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGPYCwAAvwC+p6qWKwAAAABJRU5ErkJggg=="));
        add.SelectImageCommand.Execute(null);
        // The expense's Photo becomes the full path of the file written.
        AppFixture.WaitFor(() => add.ImportExpense.Photo == Path.Combine(album, "receipt.png"), "the photo picked");
        add.ImportExpense.OtherAddress = "Cây xăng Mỹ Đình, Hà Nội";
        add.SaveExpenseCommand.Execute(null);
        expenses = app.WaitForPage<ExpenseManagementPage>().ViewModel;
        // Rows group expenses, so the search looks inside each row's own ListExpense.
        AppFixture.WaitFor(() => expenses.ListExpense.Any(x => x.ListExpense.Any(e => e.Note == "Đổ 20 lít dầu")), "the new expense in the list");
        var added = expenses.ListExpense.SelectMany(x => x.ListExpense).Single(e => e.Note == "Đổ 20 lít dầu");
        // The stored expense must carry the photo, not just the row on the page.
        Assert.NotNull(app.Store.Expenses.Single(e => e.Id == added.ID).Photo);
        // The header total must equal the sum of the row totals once the new expense is in.
        AppFixture.WaitFor(() => expenses.TotalCost == expenses.ListExpense.Sum(x => x.TotalCost), "the total with the new expense");

        expenses.DeleteExpenseCommand.Execute(added);
        Accept();
        AppFixture.WaitFor(() => expenses.ListExpense.All(x => x.ListExpense.All(e => e.ID != added.ID)), "the list without the deleted expense");
        // Checked in the store too, after the confirmation was accepted.
        Assert.DoesNotContain(app.Store.Expenses, e => e.Id == added.ID);
    }

    /// <summary>
    /// Filters vehicles by whether their data is forwarded, registers vehicle 107 with a transport
    /// type and payload, and checks the reloaded list.
    /// </summary>
    [UiFact]
    public void VehiclesAreFilteredByForwardingAndOneIsRegisteredForIt()
    {
        var forward = Open<BGTForwardPage>("BGTForwardPage").ViewModel;
        // Vehicles whose MessageId is one of the listed values are left out of the expected count.
        var vehicles = OnlineVehicles().Where(v => v.MessageId is not (2 or 3 or 65 or 127 or 128)).ToList();
        AppFixture.WaitFor(() => forward.ListBGTForward.Count == vehicles.Count, "the vehicles' registrations");
        // Filter key 0 is expected to leave only the vehicles not forwarded.
        forward.SelectedBGTForwardType = forward.ListBGTForwardType.Single(x => (int)x.Key == 0);
        AppFixture.WaitFor(() => forward.ListBGTForward.Count > 0 && forward.ListBGTForward.All(v => !v.IsBGTForward), "the vehicles not forwarded");
        Assert.Contains(forward.ListBGTForward, v => v.FK_VehicleID == 107);

        var item = forward.ListBGTForward.Single(v => v.FK_VehicleID == 107);
        // A vehicle with no transport type shows the select-type label in its place.
        Assert.Equal(LocalizationResourceManager.Current["BGTFORWARD_LABEL_SELECT_TRANSTYPE"], item.BGTForward);
        forward.SelectBGTForwardCommand.Execute(new ItemTappedEventArgs(item));
        var modify = app.WaitForPage<ModifyBGTForwardPage>().ViewModel;
        // The form prefills the vehicle's province and loads the transport types asynchronously.
        AppFixture.WaitFor(() => modify.SelectedProvince is not null && modify.ListTransportType.Count > 1, "the vehicle's province and the transport types");
        Assert.Null(modify.SelectedTransportType);
        modify.SaveBGTForwardCommand.Execute(null);
        // Saving without a transport type is refused with the same label as its message.
        Assert.Equal(LocalizationResourceManager.Current["BGTFORWARD_LABEL_SELECT_TRANSTYPE"], AppFixture.Message);

        modify.SelectedTransportType = modify.ListTransportType.Single(x => (int)x.Key == 7);
        modify.BGTForward.Payload = 5000;
        modify.BGTForward.IsBGTForward = true;
        modify.SaveBGTForwardCommand.Execute(null);
        forward = app.WaitForPage<BGTForwardPage>().ViewModel;
        Assert.Equal(LocalizationResourceManager.Current["BGTFORWARD_MESSAGE_SAVE_SUCCESS"], AppFixture.Message);
        // Saving returns to a reloaded list, where vehicle 107 now shows as forwarded with a
        // payload of 5000.
        AppFixture.WaitFor(() => forward.ListBGTForward.Any(v => v.FK_VehicleID == 107 && v.IsBGTForward && v.Payload == 5000), "the vehicle forwarded in the reloaded list");
        Assert.True(app.Store.IsForwarded(107));
        // The store's registration keeps transport type 7 and the payload entered.
        Assert.Equal((7, 5000), (app.Store.TransportRegistrations[107].TransportTypeId, app.Store.TransportRegistrations[107].Payload));
    }

    /// <summary>
    /// Searches the app versions, adds one after a number refusal, and marks it as a required
    /// update.
    /// </summary>
    [UiFact]
    public void AppVersionsAreListedSearchedAddedAndChanged()
    {
        var versions = Open<ListAppVersionPage>("ListAppVersionPage").ViewModel;
        // Only the versions of the running app type are listed.
        var count = app.Store.AppVersions.Count(v => v.FK_AppID == PelleNix.Core.App.AppType);
        AppFixture.WaitFor(() => versions.ListAppVersion.Count == count, "the app's versions");
        versions.SearchAppVersionCommand.Execute(new TextChangedEventArgs("", "2.4.1"));
        // The store is expected to hold two versions named "2.4.1" for this app.
        AppFixture.WaitFor(() => versions.ListAppVersion.Count == 2 && versions.ListAppVersion.All(v => v.VersionName == "2.4.1"), "the version searched");

        versions.AddAppVersionCommand.Execute(null);
        var add = app.WaitForPage<ModifyAppVersionPage>().ViewModel;
        AppFixture.WaitFor(() => add.ListOs.Count > 0, "the version form");
        add.SaveAppVersionCommand.Execute(null);
        // The version name is required, and the error is kept as a resource key.
        Assert.Equal("LOGIN_MESSAGE_VERSIONNAME", add.AppVersion.Validator["VersionName"].Single());
        add.AppVersion.VersionName = "2.5.0";
        add.AppVersion.NewInThisVersion = "Quản lý chi phí và giấy tờ xe";
        add.SelectedOs = add.ListOs.Single(x => x.Value == "Android");
        add.SaveAppVersionCommand.Execute(null);
        // With the default version number, the server refuses the new version with the add-failed
        // message.
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["LOGIN_MESSAGE_ADD_VERSION_FAIL"], "the refusal of a number not above the last");
        // 42 is expected to be above every stored number, so the save goes through.
        add.AppVersion.VersionNumber = 42;
        add.SaveAppVersionCommand.Execute(null);
        versions = app.WaitForPage<ListAppVersionPage>().ViewModel;
        AppFixture.WaitFor(() => versions.ListAppVersion.Count == count + 1, "the new version in the list");
        var added = versions.ListAppVersion.Single(v => v.VersionNumber == 42);
        Assert.Equal(("2.5.0", "Android"), (added.VersionName, added.OS));

        versions.EditAppVersionCommand.Execute(new ItemTappedEventArgs(added));
        var edit = app.WaitForPage<ModifyAppVersionPage>().ViewModel;
        AppFixture.WaitFor(() => edit.IsUpdateAppVersion && edit.AppVersion.Id == added.Id, "the version to edit");
        edit.AppVersion.IsMustUpdate = true;
        edit.SaveAppVersionCommand.Execute(null);
        versions = app.WaitForPage<ListAppVersionPage>().ViewModel;
        // The required-update flag must survive the round trip and show in the reloaded list.
        AppFixture.WaitFor(() => versions.ListAppVersion.Any(v => v.VersionNumber == 42 && v.IsMustUpdate), "the version made a required update");
        // The added version is removed from the shared store, so later tests see the original
        // count.
        app.Store.AppVersions.RemoveAll(v => v.Id == added.Id);
    }

    /// <summary>
    /// The vehicle has just reported that it is parked with its engine off, so a command reaches it.
    /// </summary>
    private void Park(long vehicleId)
    {
        // The new point copies the last point's position, km and direction with the current time,
        // so the vehicle appears not to have moved.
        var last = app.Store.Last(vehicleId, DateTime.Now);
        // The lock keeps this append from interleaving with other code that locks the same list.
        lock (app.Store.RoutePoints) app.Store.RoutePoints.Add(new RoutePoint { VehicleId = vehicleId, Time = DateTime.Now, Lat = last.Lat, Lng = last.Lng, Km = last.Km, Direction = last.Direction });
    }

    /// <summary>
    /// Signs in and opens the menu item as the Home grid's tap does (NavigateMenuService with no
    /// vehicle).
    /// </summary>
    private T Open<T>(string menuKey) where T : Page
    {
        // Signs in on every call, so each test starts with a session.
        app.SignIn();
        // Fills the session's vehicle list before the screen opens, since the screens read it
        // during their load.
        OnlineVehicles();
        // The menu key picks the screen; null means no vehicle is passed in.
        AppFixture.Await(app.Resolve<INavigateMenuService>().OnTapMenu(menuKey, null));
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
        // Blocks until the server returns the list. Task.Run keeps the call's continuations off
        // the calling thread while Result waits. The list is stored in the session and also
        // returned.
        return SessionStorage.ListVehicleOnline = Task.Run(() => app.Resolve<IVehicleOnlineService>().GetListVehicleOnline(request)).Result.data;
    }

    /// <summary>
    /// Answers the confirmation dialog shown with its accept button.
    /// </summary>
    private static void Accept()
    {
        // Waits for the confirmation popup on top of the stack, then runs its agree command as a
        // tap on accept would.
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is ConfirmPage, "the confirmation dialog");
        ((ConfirmPageViewModel)MopupService.Instance.PopupStack.Last().BindingContext).AgreeCommand.Execute(null);
    }
}
