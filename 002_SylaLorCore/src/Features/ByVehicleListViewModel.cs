/*
 * Loads the company's papers once, keeps those with a plate and filters them locally. Both a
 * vehicle pick and the expiry state drive that filter. A vehicle pick arrives back from the lookup
 * through OnNavigatedParameter. A change to SelectedAlertType reruns the filter through
 * OnPropertyChanged. Only an "IsReloadPaper" parameter refetches from the server.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The papers tab by vehicle: the current papers of the vehicles picked (every vehicle while
    /// none is picked), grouped by plate and filtered by expiry state.
    /// </summary>
    public partial class ByVehicleListViewModel : GpsViewModelBase
    {
        private readonly IMapper _mapper;
        private readonly IPaperInfoService _paperInfoService;
        /// <summary>
        /// Every paper fetched; SearchPaper filters this list, never the server.
        /// </summary>
        private List<PaperModel> _allPapers = [];

        /// <summary>
        /// The vehicles picked; empty shows every vehicle.
        /// </summary>
        private List<long> _selectedVehicleIds = [];

        [ObservableProperty]
        private List<PaperModel> listPaper = [];
        [ObservableProperty]
        private List<ComboboxModel> listAlertType = [];
        [ObservableProperty]
        private ComboboxModel selectedAlertType = new();

        /// <summary>
        /// The private codes of the vehicles picked, as the selector shows them.
        /// </summary>
        [ObservableProperty]
        private string searchedText;

        public ByVehicleListViewModel(ViewModelBaseServices baseServices, IMapper mapper, IPaperInfoService paperInfoService) : base(baseServices)
        {
            _mapper = mapper;
            _paperInfoService = paperInfoService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // One entry per enum value, with a label key like "PAPERALERTTYPE_EXPIRED" built from
            // the type and value names.
            ListAlertType = Enum.GetValues<PaperAlertType>()
                .Select(x => new ComboboxModel { Key = x, Value = LocalizationResourceManager.Current[$"{nameof(PaperAlertType).ToUpper()}_{x.ToString().ToUpper()}"] }).ToList();
            // Setting this runs SearchPaper before the papers arrive, which gives an empty list
            // until GetListPaper finishes.
            SelectedAlertType = ListAlertType.FirstOrDefault();
            GetListPaper();
        }

        /// <summary>
        /// The vehicle picker hands back the vehicles ticked; a changed paper asks for a reload.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters == null) return;
            if (parameters.TryGetValue("ListVehicleSelected", out List<VehicleOnline> vehicles))
            {
                var isSelectedAll = parameters.TryGetValue("IsSelectedAll", out bool all) && all;
                // Both "select all" and a null list clear the pick, and an empty pick means every
                // vehicle.
                _selectedVehicleIds = isSelectedAll || vehicles is null ? [] : vehicles.Select(x => x.VehicleId).ToList();
                SearchedText = isSelectedAll || vehicles is null ? string.Empty : string.Join(", ", vehicles.Select(x => x.PrivateCode));
                // Refilters the papers already loaded; the server is not asked again.
                SearchPaper();
            }
            if (parameters.ContainsKey("IsReloadPaper"))
            {
                // Checked separately, so one return can both change the pick and reload the
                // papers.
                GetListPaper();
            }
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // The filter reruns for any assignment of SelectedAlertType, whether set in code or by
            // the user.
            if (e.PropertyName == nameof(SelectedAlertType))
            {
                SearchPaper();
            }
        }

        [RelayCommand]
        private void SelectMutilpleVehicleLookup()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleMultiSelectLookupPage", new NavigationParameters
            {
                { "VehicleLookUpType", VehicleLookUpType.Online },
                { "VehicleGroupsSelected", Array.Empty<int>() },
                { "VehicleStatusSelected", new List<VehicleOnline>() },
                { "CurrentSelectedVehicles", _selectedVehicleIds.ToList() },
            }));
        }

        [RelayCommand]
        private void EditPaper(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                // Permission is checked before the tapped item, so a user without it gets the
                // message even when no paper was hit.
                if (!CheckPermision((int)PermissionCommon.UPDATE_PAPERINFO))
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_NO_PERMISSON_EDIT_PAPER"], 5);
                    return;
                }
                if (args?.DataItem is PaperModel item)
                {
                    await _navigationService.NavigateAsync(nameof(PaperModifyPage), new NavigationParameters { { "Paper", item } }, false);
                }
            });
        }

        private void GetListPaper()
        {
            RunOnBackground(async () => await _paperInfoService.GetListPaper(CurrentUserGoto.CompanyID, 1, 0), response =>
            {
                // Papers without a plate are dropped because the list groups by plate.
                var data = _mapper.MapListProperties<PaperModel>(response.data).Where(x => !string.IsNullOrEmpty(x.VehiclePlate)).ToList();
                foreach (var item in data)
                {
                    item.UpdateData();
                }
                // Replaces the whole cache, then applies the current vehicle and state filters to
                // it.
                _allPapers = data;
                SearchPaper();
            });
        }

        /// <summary>
        /// The papers of the vehicles picked in the expiry state chosen, judged as the papers-by-type
        /// tab judges it (the company's early-warning days before expiry).
        /// </summary>
        private void SearchPaper()
        {
            var today = DateTime.Now.Date;
            ListPaper = _allPapers.Where(x => _selectedVehicleIds.Count == 0 || _selectedVehicleIds.Contains(x.FK_VehicleID)).Where(x =>
            {
                // Warning starts DayAllowRegister days before expiry. With expiry 30 days ahead
                // and 10 warning days, alertTime is 20 days ahead. Before day 20 the paper is
                // BEFORE_EXPIRY, from day 20 to day 29 it is EXPIRING_SOON, and from day 30 it is
                // EXPIRED. The three states never overlap.
                var alertTime = x.ExpireDate.AddDays(-CompanyConfigurationHelper.DayAllowRegister).Date;
                return SelectedAlertType?.Key switch
                {
                    PaperAlertType.ALL => true,
                    PaperAlertType.BEFORE_EXPIRY => today < alertTime,
                    PaperAlertType.EXPIRING_SOON => x.ExpireDate.Date > today && today >= alertTime,
                    PaperAlertType.EXPIRED => x.ExpireDate.Date <= today,
                    _ => false,
                };
            }).ToList();
        }
    }
}
