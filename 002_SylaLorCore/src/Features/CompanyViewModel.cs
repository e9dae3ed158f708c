/*
 * Backs a company picker. Initialize fills the search-type choices. The search and load-more
 * commands page results from the vehicle-online service into ListCompany as an indented
 * parent/child tree. Tapping or exiting a company updates SessionStorage.CurrentCompany, reloads
 * the session's online-vehicle list and, for vehicles with video cameras, their camera packages,
 * then broadcasts OnCompanyChangeEvent through WeakReferenceMessenger. Network calls go through
 * RunOnBackground, whose second delegate receives the result. PageIndex is state shared by search,
 * load more and each request.
 */
using SylaLor.Core.Extension;

namespace SylaLor.Core.Features;

public partial class CompanyViewModel : GpsViewModelBase
{
    private readonly IVehicleOnlineService _vehicleOnlineService;
    private readonly IGpsSettingsService _gpsSettingsService;
    private readonly ICameraService _cameraService;
    /// <summary>
    /// One-based page number sent with each search; SearchCompany resets it to 1 and LoadMoreItems
    /// advances it.
    /// </summary>
    private int PageIndex = 1;
    /// <summary>
    /// Page size sent to the server with each search request.
    /// </summary>
    private int PageSize = 50;
    private bool IsCanLoadMore = false;

    #region ob property

    [ObservableProperty]
    private bool _isSelectedCompany;

    [ObservableProperty]
    private string _searchKeyword;

    [ObservableProperty]
    private ComboboxModel _searchTypeSelected;

    [ObservableProperty]
    private List<ComboboxModel> _listSearchType = [];

    private List<Company> ListCompanyOrigin = new List<Company>();

    [ObservableProperty]
    private ObservableCollection<Company> _listCompany = [];

    #endregion ob property


    public CompanyViewModel(
        ViewModelBaseServices baseServices,
        IVehicleOnlineService vehicleOnlineService,
        IGpsSettingsService gpsSettingsService,
        ICameraService cameraService
    ) : base(baseServices)
    {
        _vehicleOnlineService = vehicleOnlineService;
        _gpsSettingsService = gpsSettingsService;
        _cameraService = cameraService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // A company counts as selected only when one is stored in the session and its ID is
        // positive.
        IsSelectedCompany = SessionStorage.CurrentCompany != null && SessionStorage.CurrentCompany.FK_CompanyID > 0;
        GetListSearchType();
    }

    void GetListSearchType()
    {
        // Builds one entry per enum member, keyed by its integer value and labelled by a resource
        // key such as COMPANYSEARCHTYPES_FOO for a member named Foo. Entries are appended without
        // clearing the list first.
        foreach (var VARIABLE in Enum.GetValues(typeof(CompanySearchTypes)))
        {
            ListSearchType.Add(new ComboboxModel()
            {
                Key = (int)VARIABLE,
                Value = LocalizationResourceManager
                    .Current[$"{nameof(CompanySearchTypes).ToUpper()}_{VARIABLE.ToString().ToUpper()}"],
            });
        }

        // The second entry is the default, so the enum needs at least two members.
        SearchTypeSelected = ListSearchType[1];
    }

    public void GetListCompany(bool isLoadmore = false)
    {
        // The request is built inside the background delegate, so it reads PageIndex, keyword and
        // search type at run time rather than when the call is queued.
        RunOnBackground(async () =>
        {
            var request = new SearchCompanyRequest()
            {
                CompanyID = UserInfo.CompanyId,
                UserID = UserInfo.UserId,
                CompanySearchType = (int)SearchTypeSelected.Key,
                PageIndex = PageIndex,
                PageSize = PageSize,
                SearchKeyword = SearchKeyword,
                UserType = (int)UserInfo.UserType
            };

            var result = await _vehicleOnlineService.GetListCompanyByKeyword(request);

            return result;
        }, result =>
        {
            if (result != null && result.data != null && result.data.Count > 0)
            {
                IsCanLoadMore = result.data.Count == 20;
                // A fresh search replaces both lists, while load more appends to them.
                if (!isLoadmore)
                {
                    ListCompanyOrigin?.Clear();
                    ListCompany?.Clear();
                }

                InitData(result.data);
            }
            else
            {
                // An empty or failed page clears the whole list on a new search; load-more keeps it.
                if (!isLoadmore)
                {
                    ListCompanyOrigin?.Clear();
                    ListCompany?.Clear();
                }
                IsCanLoadMore = false;
            }
        }, showLoading: !isLoadmore);
    }

    void InitData(List<Company> listcompany)
    {
        try
        {
            // Marks the company matching the session's current company as selected, and clears the
            // flag on the others in this batch.
            if (SessionStorage.CurrentCompany != null)
            {
                listcompany.ForEach((c) =>
                {
                    if (SessionStorage.CurrentCompany.FK_CompanyID == c.FK_CompanyID)
                    {
                        c.IsSelected = true;
                    }
                    else
                    {
                        c.IsSelected = false;
                    }
                });
                ListCompanyOrigin.AddRange(listcompany);
            }

            List<Company> list = new List<Company>();
            // Walks the tree depth-first, adding each company before its children and prefixing
            // its name with one "- " per level. For example, A (ID 1), B (parent 1) and C (parent
            // 2) become "A", "- B", "- - C".
            void addCompanies(List<Company> companies, int level)
            {
                foreach (var company in companies)
                {
                    for (int i = 0; i < level; i++)
                    {
                        company.CompanyName = "- " + company.CompanyName;
                    }

                    list.Add(company);
                    if (level >= 10)
                    {
                        return;
                    }

                    // Children already in the output list are skipped, so a company is added only
                    // once even when parent links form a loop.
                    var children = listcompany.FindAll(g =>
                        g.ParentCompanyID == company.FK_CompanyID && !list.Exists(e => e.FK_CompanyID == g.FK_CompanyID));
                    addCompanies(children, level + 1);
                }
            }

            // Roots are companies whose parent ID matches no other company in this batch, such as
            // a top company or one whose parent is on another page.
            addCompanies(listcompany.FindAll(g => !listcompany.Exists(g2 =>
                g.FK_CompanyID != g2.FK_CompanyID && g.ParentCompanyID == g2.FK_CompanyID)), 0);

            ListCompany.AddRange(list);
        }
        catch (Exception ex)
        {
            // A failure while building the tree is logged and swallowed, so the list keeps
            // whatever it held before the call.
            PelleNix.Utilities.Logger.Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
        }
    }

    void GetListVehicleOnline(Company company)
    {
        RunOnBackground(async () =>
        {
            var request = new VehicleOnlineRequest()
            {
                UserID = company.UserId,
                CompanyID = company.FK_CompanyID,
                XnCode = company.XNCode,
                UserType = (int)company.UserType,
                CompanyType = (int)company.CompanyType,
                AppID = App.AppType
            };
            // The request is built from the given company's own user, company, code and type
            // values, not from the logged-in user.
            return await _vehicleOnlineService.GetListVehicleOnline(request);
        }, result =>
        {
            if (result != null && result.data.Count > 0)
            {
                result.data.ForEach(x =>
                {
                    x.IconImage = IconCodeHelper.GetMarkerResource(x);
                    x.StatusEngineer = x.EngineState();
                    // Vehicles that have lost GPS or GSM get SortOrder 0; all others get 1.
                    x.SortOrder = StateVehicleExtension.IsLostGPS(x.GPSTime, x.VehicleTime) || StateVehicleExtension.IsLostGSM(x.VehicleTime) ? 0 : 1;
                });

                // The session list is replaced before any camera lookup, so subscribers to the
                // change event can already read the new vehicles.
                SessionStorage.ListVehicleOnline = result.data;

                // Check list xe có Camera
                if (result.data?.Any(v => v.IsVideoCam) == true)
                {
                    // Plates and IDs come from the same filtered sequence, so the two lists line
                    // up index by index.
                    var listVehicleHasCamera = result.data
                        .Where(v => v.IsVideoCam)
                        .Select(v => v.VehiclePlate)
                        .ToList();

                    var listVehicleIDHasCamera = result.data
                        .Where(v => v.IsVideoCam)
                        .Select(v => v.VehicleId)
                        .ToList();

                    LoadVehicleCameraPackage(listVehicleHasCamera, listVehicleIDHasCamera);
                }
            }
            else
            {
                // An empty or missing result resets both the vehicle list and the camera packages
                // in the session.
                SessionStorage.ListVehicleOnline = new List<VehicleOnline>();
                SessionStorage.ListBACameraPackage = new List<PackageCameraData>();
            }

            // The change event is sent whether or not vehicles came back. The camera-package
            // request runs separately and may finish after this event.
            WeakReferenceMessenger.Default.Send(new OnCompanyChangeEvent(company.FK_CompanyID));
        }, showLoading: false);
    }

    private void LoadVehicleCameraPackage(List<string> listVehicleHasCamera, List<long> listVehicleIDHasCamera)
    {
        RunOnBackground(
            func: async () =>
            {
                return await _cameraService.GetPackageByXnPlate(new PackageCameraRequest
                {
                    LstPlate = listVehicleHasCamera,
                    XNCode = CurrentUserGoto.XNCode,
                    SystemType = App.AppType,
                    LstVehicleID = listVehicleIDHasCamera
                });
            },
            onSuccess: lst =>
            {
                if (lst != null && lst.data != null)
                {
                    if (lst.data?.Data?.Count > 0)
                    {
                        // Each returned package is copied into a new PackageCameraData, keeping
                        // only the listed service, plate, IMEI and code fields.
                        SessionStorage.ListBACameraPackage = lst.data.Data.Select(p => new PackageCameraData
                        {
                            IMEI = p.IMEI,
                            ServerServiceInfoEnt = p.ServerServiceInfoEnt,
                            CloudServiceInfoInfoEnt = p.CloudServiceInfoInfoEnt,
                            SimCardServiceInfoEnt = p.SimCardServiceInfoEnt,
                            TCDBServiceInfoEnt = p.TCDBServiceInfoEnt,
                            VehiclePlate = p.VehiclePlate,
                            XNCode = p.XNCode
                        }).ToList();
                    }
                }
            },
            showLoading: false
        );
    }

    private bool CanLoadMoreItems() => (ListCompany.Count >= PageIndex * PageSize && !IsCanLoadMore);

    [RelayCommand(CanExecute = nameof(CanLoadMoreItems))]
    void LoadMoreItems()
    {
        PageIndex++;
        GetListCompany(true);
    }

    [RelayCommand]
    private void SearchCompany()
    {
        PageIndex = 1;
        GetListCompany();
    }

    [RelayCommand]
    public void TapCompany(ItemTappedEventArgs args)
    {
        // Taps on anything other than a Company are ignored.
        var item = args.DataItem as Company;
        if (item == null)
        {
            return;
        }

        SafeExecute(async () =>
        {
            // Vehicles are reloaded only when a different company is chosen. Tapping the current
            // one just closes the page.
            if (SessionStorage.CurrentCompany?.FK_CompanyID != item.FK_CompanyID)
            {
                SessionStorage.CurrentCompany = item;
                GetListVehicleOnline(item);
            }

            await _navigationService.GoBackAsync(true, true);
        });
    }

    [RelayCommand]
    private Task ExitCurrentCompany()
    {
        // Does nothing when no company is selected. Otherwise the confirmation runs inside
        // SafeExecute without being awaited, so the method returns at once.
        if (SessionStorage.CurrentCompany != null)
        {
            SafeExecute(async () =>
            {
                if (await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                        LocalizationResourceManager.Current["COMPANY_MESSAGE_CONFIRM_EXIT_COMPANY"]))
                {
                    SessionStorage.CurrentCompany = null;
                    // After leaving, vehicles are reloaded for the logged-in user's own company,
                    // built from SessionStorage.User.
                    GetListVehicleOnline(new Company
                    {
                        XNCode = SessionStorage.User.XNCode,
                        FK_CompanyID = SessionStorage.User.CompanyId,
                        UserId = SessionStorage.User.UserId,
                        CompanyType = SessionStorage.User.CompanyType,
                        UserType = SessionStorage.User.UserType
                    });
                    await _navigationService.GoBackAsync(true, true);
                }
            });
        }

        return Task.CompletedTask;
    }
}
