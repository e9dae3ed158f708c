/*
 * Shows the support categories and the company's requests page by page. It reloads the requests
 * when the filter page returns new choices, when a page goes back with IsReloadIssue true, or when
 * an OnReloadIssueDetailEvent carries true. The filter fields are the shared state: GetListIssue
 * reads them, and OnNavigatedParameter and FilterIssue write them and hand them round. Initialize
 * fetches both lists, and a vehicle passed in narrows the requests and opens the second tab.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// The support screen's two tabs: the categories (a tap opens a new request of that category)
    /// and the company's requests in the filtered period (a tap opens the request; the filter page
    /// narrows them by date, category, vehicle and vehicle group).
    /// </summary>
    public partial class SupportIssueViewModel : GpsViewModelBase, IRecipient<OnReloadIssueDetailEvent>
    {
        /// <summary>
        /// A reply with exactly this many rows is taken to mean another page may follow.
        /// </summary>
        private const int PageSize = 20;
        private readonly ISupportIssueService _supportIssueService;
        /// <summary>
        /// One-based; a fresh load resets it to 1, and only LoadMoreIssue raises it.
        /// </summary>
        private int pageIndex = 1;
        private bool canLoadMore;
        /// <summary>
        /// The default period runs from midnight 30 days back to 23:59:59 today, because today plus
        /// one day minus one second is one second before tomorrow.
        /// </summary>
        private DateTime fromDate = DateTime.Today.AddDays(-30);
        private DateTime toDate = DateTime.Today.AddDays(1).AddSeconds(-1);
        private ComboboxModel supportCategory;
        /// <summary>
        /// A Vehicle with VehicleId 0, like the blank one FilterIssue sends, filters the same as
        /// null: both send VehicleID 0.
        /// </summary>
        private Vehicle vehicle;
        private int[] vehicleGroups = [];
        private List<VehicleGroupRespone> vehicleGroupFull = [];

        [ObservableProperty]
        private int selectedTab;

        [ObservableProperty]
        private ObservableCollection<SupportCategoryModel> listSupportCategory = [];

        [ObservableProperty]
        private ObservableCollection<IssueFilterModel> listIssue = [];

        public SupportIssueViewModel(ViewModelBaseServices baseServices, ISupportIssueService supportIssueService) : base(baseServices)
        {
            _supportIssueService = supportIssueService;
        }

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.M_SUPPORT_ISSUE_DETAIL;

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // The comparison is false for a null vehicle or for id 0, so only a real vehicle sets
            // the filter and switches the tab.
            if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle selected) && selected?.VehicleId > 0)
            {
                vehicle = selected;
                SelectedTab = 1;
            }
            GetListSupportCategory();
            GetListIssue();
        }

        /// <summary>
        /// The filter page hands back its choices; a rated or changed request asks for a reload.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters == null) return;
            // The date keys end in a space, exactly as FilterIssue sends them; the other filter
            // choices are applied only when both dates come back.
            if (parameters.TryGetValue("FromDate ", out DateTime from) && parameters.TryGetValue("ToDate ", out DateTime to))
            {
                fromDate = from;
                toDate = to;
                parameters.TryGetValue("SupportCategory", out supportCategory);
                parameters.TryGetValue("Vehicle", out vehicle);
                parameters.TryGetValue("VehicleGroups", out vehicleGroups);
                parameters.TryGetValue("VehicleGroupFull", out vehicleGroupFull);
                GetListIssue();
            }
            else if (parameters.TryGetValue("IsReloadIssue", out bool reload) && reload)
            {
                GetListIssue();
            }
        }

        public void Receive(OnReloadIssueDetailEvent message)
        {
            if (message.Value) GetListIssue();
        }

        private void GetListSupportCategory()
        {
            RunOnBackground(async () => await _supportIssueService.GetListSupportCategory(LanguageID), result =>
            {
                // Sorted by OrderNo; a null reply or null data gives an empty list instead of an
                // error.
                ListSupportCategory = (result?.data ?? []).OrderBy(c => c.OrderNo).Select(c => new SupportCategoryModel
                {
                    ID = c.ID, Code = c.Code, Name = c.Name, Flags = c.Flags, IconApp = c.IconApp, OrderNo = c.OrderNo
                }).ToObservableCollection();
            });
        }

        private void GetListIssue(bool isLoadMore = false)
        {
            if (!isLoadMore) pageIndex = 1;
            RunOnBackground(async () => await _supportIssueService.GetListIssueByFilter(new IssueFilterRequest
            {
                UserID = CurrentUserGoto.UserID,
                CompanyID = CurrentUserGoto.CompanyID,
                FromDate = fromDate,
                ToDate = toDate,
                SupportCategoryCode = supportCategory?.Key?.ToString() ?? string.Empty,
                VehicleID = vehicle?.VehicleId ?? 0,
                VehicleGroupIDs = (vehicleGroups ?? []).ToList(),
                LanguageID = LanguageID,
                PageIndex = pageIndex,
                PageSize = PageSize
            }), result =>
            {
                var issues = (result?.data ?? []).Select(i => new IssueFilterModel
                {
                    Id = i.Id, IssueCode = i.IssueCode, DateRequest = i.DateRequest, DueDate = i.DueDate, VehiclePlate = i.VehiclePlate, Title = i.Title,
                    SupportCategoryCode = i.SupportCategoryCode, SupportCategoryName = i.SupportCategoryName, IconCode = i.IconCode, Status = i.Status,
                    TicketStatus = i.TicketStatus, FeedbackRating = i.FeedbackRating, DateComplete = i.DateComplete
                }).ToList();
                // Example: 20 rows back keeps paging on and 13 turns it off; if the total is a
                // multiple of 20, one more request returns nothing and turns it off then.
                canLoadMore = issues.Count == PageSize;
                // A new collection is assigned either way, appended on load-more and replaced on a
                // fresh load; only fresh loads show the loading indicator.
                ListIssue = (isLoadMore ? ListIssue.Concat(issues) : issues).ToObservableCollection();
            }, showLoading: !isLoadMore);
        }

        [RelayCommand]
        private void LoadMoreIssue()
        {
            // Once a short page has arrived, further scrolling sends no more requests.
            if (!canLoadMore) return;
            pageIndex++;
            GetListIssue(true);
        }

        [RelayCommand]
        private void SelectSupportCategory(ItemTappedEventArgs args)
        {
            if (args?.DataItem is not SupportCategoryModel category) return;
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/SupportRequestPage", new NavigationParameters
            {
                { "Support", category },
                { "SupportDetail", string.Empty }
            }));
        }

        [RelayCommand]
        private void SelectIssue(ItemTappedEventArgs args)
        {
            if (args?.DataItem is not IssueFilterModel issue) return;
            SafeExecute(async () => await _navigationService.NavigateAsync("IssueDetailPage", new NavigationParameters { { "Issue", issue } }, false));
        }

        [RelayCommand]
        private void FilterIssue()
        {
            // Unset filters go out as an empty Vehicle and an All entry with an empty Key, so
            // every key has a value; if they come back unchanged, they filter nothing.
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/IssueFilterPage", new NavigationParameters
            {
                { "FromDate ", fromDate },
                { "ToDate ", toDate },
                { "VehicleGroups", vehicleGroups ?? [] },
                { "VehicleGroupFull", vehicleGroupFull ?? [] },
                { "Vehicle", vehicle ?? new Vehicle() },
                { "SupportCategory", supportCategory ?? new ComboboxModel { Key = string.Empty, Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"] } }
            }));
        }
    }
}
