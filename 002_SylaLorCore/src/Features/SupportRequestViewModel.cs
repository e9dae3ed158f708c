/*
 * Builds one support request from the category passed in as Support. Initialize fetches the
 * category's questions, fills in the user's contact details and, for driver cards, loads the
 * company's drivers. A category known only by its code is looked up by that code before its
 * questions load. The driver popup shares this view model, and Confirm turns its choice into a
 * readable summary. A successful send goes back with IsReloadIssue so the request list reloads; a
 * failed one keeps the page open with an error.
 */
using System.Text.Json;
using Mopups.Services;

namespace SylaLor.Core.Features;

/// <summary>
/// A new support request of the category "Support" (from the support screen or the 4G upgrade
/// prompt): the category's questions with their options and answers, the vehicle, a description
/// and up to three pictures; for driver cards, the card count, delivery address and contact.
/// Sending creates the request and closes the page.
/// </summary>
public partial class SupportRequestViewModel : SupportIssueImageViewModel
{
    private readonly ISupportIssueService _supportIssueService;
    private readonly IDriverService _driverService;
    /// <summary>
    /// Kept so that Confirm closes the same popup SelectSupportDriver opened; it stays null until
    /// the popup is first opened.
    /// </summary>
    private BasePopup driverPopup;

    [ObservableProperty]
    private SupportCategoryModel selectedSupportCategory = new();

    [ObservableProperty]
    private ObservableCollection<SupportDetailModel> listSupportDetail = [];

    [ObservableProperty]
    private string description;

    [ObservableProperty]
    private int cardCount;

    [ObservableProperty]
    private string address;

    [ObservableProperty]
    private string fullName;

    [ObservableProperty]
    private string phoneNumber;

    /// <summary>
    /// The company's drivers a card can be made for (Key: driver id, Value: name).
    /// </summary>
    [ObservableProperty]
    private List<ComboboxModel> listDrivers = [];

    [ObservableProperty]
    private List<ComboboxModel> listSelectedDriver = [];

    [ObservableProperty]
    private int driverSelectedCount;

    [ObservableProperty]
    private string listSelectedDriverInfo;

    public SupportRequestViewModel(ViewModelBaseServices baseServices, ISupportIssueService supportIssueService, IDriverService driverService) : base(baseServices)
    {
        _supportIssueService = supportIssueService;
        _driverService = driverService;
    }

    /// <summary>
    /// Runs only when a new list is assigned; adding items to the current list leaves the count
    /// unchanged.
    /// </summary>
    partial void OnListSelectedDriverChanged(List<ComboboxModel> value) => DriverSelectedCount = value?.Count ?? 0;

    public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.M_SUPPORT_ISSUE_DETAIL;

    /// <summary>
    /// Read from the code on every access; the lookup in GetListSupportDetail keeps the same code,
    /// so the answer does not change.
    /// </summary>
    public bool IsBuyCard => SelectedSupportCategory?.Code == "BUYCARD";

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters == null || !parameters.TryGetValue("Support", out SupportCategoryModel category) || category == null) return;
        SelectedSupportCategory = category;
        if (parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle != null) SelectedVehicle = vehicle;
        FullName = UserInfo?.FullName;
        PhoneNumber = UserInfo?.PhoneNumber;
        GetListSupportDetail();
        if (IsBuyCard)
        {
            RunOnBackground(async () => await _driverService.GetListDriver(CurrentUserGoto.CompanyID), result =>
            {
                // A driver's Id becomes the Key, which SendSupportRequest later converts to an int
                // for DriverIDs.
                ListDrivers = (result?.data ?? []).Select(d => new ComboboxModel { Key = d.Id, Value = d.DisplayName }).ToList();
            }, false);
        }
    }

    /// <summary>
    /// The vehicle lookup hands back the chosen vehicle.
    /// </summary>
    public override void OnNavigatedParameter(NavigationParameters parameters)
    {
        base.OnNavigatedParameter(parameters);
        if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle != null) SelectedVehicle = vehicle;
    }

    /// <summary>
    /// The category's questions; a category given by its code only (the 4G upgrade prompt) is
    /// looked up first.
    /// </summary>
    private void GetListSupportDetail()
    {
        RunOnBackground(async () =>
        {
            // An empty ID means only Code is known; if no category has that code the result is
            // null and the question list ends up empty.
            if (SelectedSupportCategory.ID == Guid.Empty)
            {
                var categories = await _supportIssueService.GetListSupportCategory(LanguageID);
                var found = categories?.data?.FirstOrDefault(c => c.Code == SelectedSupportCategory.Code);
                if (found == null) return null;
                // The found category replaces the partial one, so the detail call and the send use
                // its real ID and name.
                SelectedSupportCategory = new SupportCategoryModel { ID = found.ID, Code = found.Code, Name = found.Name, Flags = found.Flags, IconApp = found.IconApp, OrderNo = found.OrderNo };
            }
            return await _supportIssueService.GetSupportDetail(SelectedSupportCategory.ID, LanguageID);
        }, result =>
        {
            ListSupportDetail = (result?.data ?? []).OrderBy(q => q.OrderNo).Select(q => new SupportDetailModel
            {
                ID = q.ID,
                FK_SupportCategoryID = q.FK_SupportCategoryID,
                Questions = q.Questions,
                Guides = q.Guides,
                OrderNo = q.OrderNo,
                Options = q.Options,
                OptionsDes = string.IsNullOrEmpty(q.Options) ? [] : JsonSerializer.Deserialize<List<Options>>(q.Options)
            }).ToObservableCollection();
        });
    }

    [RelayCommand]
    private void SelectVehicle() =>
        SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage", new NavigationParameters { { "Vehicle", SelectedVehicle } }));

    [RelayCommand]
    private void ViewDriver() => SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/ListDriverPage"));

    /// <summary>
    /// Opens the driver choice, as many drivers as cards.
    /// </summary>
    [RelayCommand]
    private void SelectSupportDriver()
    {
        if (CardCount <= 0)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_INPUT_CARD"]);
            return;
        }
        // The popup's BindingContext is this view model, so its content works on ListDrivers,
        // CardCount and the commands here.
        driverPopup = new BasePopup { BindingContext = this, PopupTitle = LocalizationResourceManager.Current["SUPPORT_PLACEHOLDER_CARD_DRIVER"], ActionsPlaceHolder = new SupportSelectDriverPortrait() };
        SafeExecute(async () => await MopupService.Instance.PushAsync(driverPopup));
    }

    [RelayCommand]
    private void ValidateMaxDriverSelected() =>
        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SUPPORT_MESSAGE_MAX_DRIVER", CardCount]);

    [RelayCommand]
    private void Confirm()
    {
        // Example: Driver A and Driver B give "Driver A, Driver B"; no choice gives an empty
        // string.
        ListSelectedDriverInfo = string.Join(", ", (ListSelectedDriver ?? []).Select(d => d.Value));
        if (driverPopup != null) SafeExecute(async () => await MopupService.Instance.RemovePageAsync(driverPopup));
    }

    [RelayCommand]
    private void SendSupportRequest()
    {
        // BUYCARD needs a positive card count and a non-blank address. Other categories need a
        // description, or at least one question with a typed answer or a ticked option. Example:
        // an empty description and all answers blank, with one option ticked, is accepted.
        if (IsBuyCard ? CardCount <= 0 || string.IsNullOrWhiteSpace(Address) : string.IsNullOrWhiteSpace(Description) && ListSupportDetail.All(q => string.IsNullOrWhiteSpace(q.Answer) && q.OptionsDes.All(o => !o.IsSelected)))
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current[IsBuyCard ? "SUPPORT_MESSAGE_ERROR_INPUT_CARD" : "SUPPORT_MESSAGE_ERROR_INPUT_DESCRIBE"]);
            return;
        }
        // Each answered question becomes a line: "question: chosen options, answer".
        var content = string.Join(Environment.NewLine, ListSupportDetail
            .Select(q => (q.Questions, Answer: string.Join(", ", q.OptionsDes.Where(o => o.IsSelected).Select(o => o.ReasonName).Append(q.Answer).Where(a => !string.IsNullOrWhiteSpace(a)))))
            .Where(q => q.Answer.Length > 0)
            .Select(q => $"{q.Questions} {q.Answer}"));
        // ContentRequest carries the lines built above: a question "Problem?" with "No signal"
        // ticked and nothing typed yields "Problem? No signal", and blank parts leave no stray
        // comma. Each picture goes through PhotoHelper with 2097152L, which is 2 × 1024 × 1024.
        RunOnBackground(async () => await _supportIssueService.SendSupportRequest(new SupportRequestRequest
        {
            FK_UserID = CurrentUserGoto.UserID,
            FK_CompanyID = CurrentUserGoto.CompanyID,
            SupportCategoryCode = SelectedSupportCategory.Code,
            FK_VehicleID = SelectedVehicle?.VehicleId ?? 0,
            ContentRequest = content,
            Description = Description,
            CardCount = CardCount,
            DriverIDs = (ListSelectedDriver ?? []).Select(d => Convert.ToInt32(d.Key)).ToList(),
            Address = Address,
            FullName = FullName,
            PhoneNumber = PhoneNumber,
            ListOfBase64Img = ListPhotoPath.Select(p => PhotoHelper.ResizeImageToBase64(p, 2097152L)).ToList(),
            AppID = PelleNix.Core.App.AppType
        }), result =>
        {
            // A reply without an IssueCode counts as failure, and the page stays open with its
            // input so the user can send again.
            if (string.IsNullOrEmpty(result?.data?.IssueCode))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_FAILED"]);
                return;
            }
            SafeExecute(async () =>
            {
                // Going back hands IsReloadIssue to the list page, which reloads its requests; the
                // success message then names the new code.
                await _navigationService.GoBackAsync(new NavigationParameters { { "IsReloadIssue", true } });
                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_SUCCESS", result.data.IssueCode]);
            });
        });
    }
}
