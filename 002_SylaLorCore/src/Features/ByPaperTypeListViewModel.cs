/*
 * Backs a list of vehicle papers that the user can filter by paper category and by expiry alert
 * state. Initialize builds the alert choices synchronously, then loads the categories and the
 * papers in background calls whose completion order is not fixed. The unfiltered papers are kept
 * in _allPapers, and every filter pass rebuilds ListPaper from that copy. Changing either selected
 * combobox value reruns SearchPaper, and so does finishing the paper load once a category is
 * selected. Tapping a row opens the edit page for that paper when the user holds the update
 * permission.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Dashboard;
using SylaLor.Service.IService;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features
{
    public partial class ByPaperTypeListViewModel : GpsViewModelBase
    {
        private readonly IMapper _mapper;
        private readonly IPaperInfoService _paperInfoService;
        /// <summary>
        /// Unfiltered result of the last paper load; SearchPaper always filters from this list, so
        /// narrowing a filter and widening it again brings the hidden papers back.
        /// </summary>
        private List<PaperModel> _allPapers = new List<PaperModel>();

        [ObservableProperty]
        List<PaperModel> listPaper = new List<PaperModel>();
        [ObservableProperty]
        List<ComboboxModel> listAlertType = new List<ComboboxModel>();
        [ObservableProperty]
        List<ComboboxModel> listPaperType = new List<ComboboxModel>();
        [ObservableProperty]
        ComboboxModel selectedPaperType = new ComboboxModel();
        [ObservableProperty]
        ComboboxModel selectedAlertType = new ComboboxModel();
        [ObservableProperty]
        String searchedText;
        public ByPaperTypeListViewModel(ViewModelBaseServices baseServices,
            IMapper mapper,
            IPaperInfoService paperInfoService) : base(baseServices)
        {
            _mapper = mapper;
            _paperInfoService = paperInfoService;
        }
        /// <summary>
        /// The category and paper loads can finish in either order; whichever completes last runs
        /// SearchPaper, through the SelectedPaperType change or through the check after the paper
        /// load.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            GetListAlertType();
            GetListPaperType();
            GetListPaper();
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters != null)
            {
                // Only the presence of the key matters and its value is ignored; reloading fetches
                // the papers again and reapplies the current filters.
                if (parameters.ContainsKey("IsReloadPaper"))
                {
                    GetListPaper();
                }
            }
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Every assignment of either selection reruns the filter, including the defaults set
            // by the loaders.
            if (e.PropertyName == "SelectedPaperType" || e.PropertyName == "SelectedAlertType")
            {
                SearchPaper();
            }
        }

        #region Command
        [RelayCommand]
        private void EditPaper(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                // Without the update permission the tap only shows a localized error and does not
                // navigate; a tapped item that is not a PaperModel is ignored.
                if (CheckPermision((int)SylaLor.Entities.Enums.PermissionCommon.UPDATE_PAPERINFO))
                {
                    var item = args.DataItem as PaperModel;
                    if (item != null)
                    {
                        NavigationParameters navigateParams = new NavigationParameters();
                        navigateParams.Add("Paper", item);
                        await _navigationService.NavigateAsync(nameof(PaperModifyPage), navigateParams, false);
                    }
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_NO_PERMISSON_EDIT_PAPER"], 5);
                }
            });
        }
        #endregion

        #region API
        private void GetListAlertType()
        {
            // Builds one entry per PaperAlertType member in declaration order, with each name read
            // from a key such as PAPERALERTTYPE_EXPIRED for the EXPIRED member.
            var listPaperAlertEnumType = Enum.GetValues(typeof(PaperAlertType)).Cast<PaperAlertType>();
            var ListAlertTypeData = new List<PaperAlertTypeResponse>();
            foreach (var item in listPaperAlertEnumType)
            {
                ListAlertTypeData.Add(new PaperAlertTypeResponse()
                {
                    Name = LocalizationResourceManager.Current[$"{nameof(PaperAlertType).ToUpper()}_{item.ToString().ToUpper()}"],
                    EnumType = item,
                });
            }
            foreach (var item in ListAlertTypeData)
            {
                ListAlertType.Add(new ComboboxModel
                {
                    Key = item.EnumType,
                    Value = item.Name
                });
            }
            // Selects whichever alert type is declared first, and this assignment already triggers
            // a filter pass.
            SelectedAlertType = ListAlertType.FirstOrDefault();
        }
        private void GetListPaperType()
        {
            RunOnBackground(
                function: async () =>
                {
                    return await _paperInfoService.GetListPaperType();
                },
                action: (response) =>
                {
                    foreach (var item in response.data)
                    {
                        // Categories whose number is not a PaperCategoryType member keep the name
                        // sent by the service; known ones are renamed from a key built as
                        // PAPERCATEGORYTYPE_ plus the member name.
                        if (Enum.IsDefined(typeof(PaperCategoryType), item.PaperCategoryType))
                        {
                            var dataItemPaperCategoryType = (PaperCategoryType)item.PaperCategoryType;
                            item.PaperName = LocalizationResourceManager.Current[$"{(nameof(PaperCategoryType).ToUpper())}_{dataItemPaperCategoryType.ToString().ToUpper()}"];
                        }

                    }

                    // The Guid.Empty entry stands for all categories, and SearchPaper treats that
                    // key as no category filter.
                    ListPaperType.Insert(0, new ComboboxModel
                    {
                        Key = Guid.Empty,
                        Value = PaperCategoryType.ALL.ToDescription(),
                    });
                    foreach (var item in response.data)
                    {
                        ListPaperType.Add(new ComboboxModel
                        {
                            Key = item.Id,
                            Value = item.PaperName
                        });
                    }
                    // Assigns a new list instance so the generated setter sees a different
                    // reference and raises a change notification, because the items above were
                    // added to the existing instance.
                    ListPaperType = new List<ComboboxModel>(ListPaperType);
                    // Picks the all-categories entry, which runs SearchPaper through
                    // OnPropertyChanged.
                    SelectedPaperType = ListPaperType.FirstOrDefault();
                });
        }
        private void GetListPaper()
        {
            RunOnBackground(
                function: async () =>
                {
                    return await _paperInfoService.GetListPaper(CurrentUserGoto.CompanyID, 0, 0);
                },
                action: (response) =>
                {
                    // Drops papers without a vehicle plate and sorts the rest by plate, then runs
                    // UpdateData on each remaining item.
                    var data = _mapper.MapListProperties<PaperModel>(response.data).Where(x => !string.IsNullOrEmpty(x.VehiclePlate)).OrderBy(x => x.VehiclePlate).ToList();
                    foreach (var item in data)
                    {
                        item.UpdateData();
                    }
                    _allPapers = data;
                    // Shows the whole list first; the search below replaces it with the filtered
                    // list once a category is selected.
                    ListPaper = data;
                    // Until the paper types have loaded, choosing the first one runs the search.
                    if (SelectedPaperType.Key != null)
                    {
                        SearchPaper();
                    }
                });
        }
        #endregion

        #region Private
        private void SearchPaper()
        {
            SafeExecute(() =>
            {
                // A Guid.Empty key lets every category through; any other key keeps only papers
                // whose FK_PaperCategoryID equals it.
                var filteredList = _allPapers
                .Where(x => (Guid)SelectedPaperType.Key == Guid.Empty || x.FK_PaperCategoryID == (Guid)SelectedPaperType.Key)
                .Where(y =>
                {
                    var alertTime = y.ExpireDate.AddDays(-CompanyConfigurationHelper.DayAllowRegister).Date; // Tính thời gian cảnh báo sớm (chỉ lấy phần ngày)

                    // With DayAllowRegister 10 and an expiry on the 20th, alertTime is the 10th.
                    // Through the 9th the paper is BEFORE_EXPIRY, from the 10th to the 19th it is
                    // EXPIRING_SOON, and from the 20th on it is EXPIRED, so the three states never
                    // overlap.
                    switch (SelectedAlertType.Key)
                    {
                        case PaperAlertType.ALL:
                            return true; // Hiển thị tất cả
                        case PaperAlertType.BEFORE_EXPIRY:
                            return DateTime.Now.Date < alertTime;
                        case PaperAlertType.EXPIRING_SOON:
                            return y.ExpireDate.Date > DateTime.Now.Date && DateTime.Now.Date >= alertTime; // Hết hạn sau ngày hiện tại và trong khoảng alertTime
                        case PaperAlertType.EXPIRED:
                            return y.ExpireDate.Date <= DateTime.Now.Date; // Hết hạn trước hoặc trong ngày hiện tại
                        // Any other key, a null one included, matches no paper, which leaves the
                        // list empty.
                        default:
                            return false;
                    }

                }).ToList();

                // Cập nhật danh sách hiển thị
                ListPaper = filteredList;
            });
        }
        #endregion
    }
}
