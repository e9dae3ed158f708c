/*
 * Shows a filterable list of vehicle transport-type records and lets the user open one for
 * editing. The full list either comes in through a navigation parameter or is fetched from the
 * transport-type service. The fetch uses the session's online vehicles, with some filtered out.
 * ListBGTForwardOrigin keeps every record, and ListBGTForward is the filtered view bound to the
 * UI. The filtered view is rebuilt by a debounced text search and by the type combobox. Tapping an
 * item checks a permission and then navigates to the modify page, and a toggle saves whether the
 * page is shown to the GPS settings service.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Service.IService;
using SylaLor.Entities.Constant;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using PelleNix.Localization;
using PelleNix.Core.Extension;
using PelleNix.Service.Utilities;
using PelleNix.Core.Models;
using SylaLor.Entities.Enums;
using SylaLor.Service.Constant;
using Microsoft.Maui.ApplicationModel;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.RequestEntity;

namespace SylaLor.Core.Features
{
    public partial class BGTForwardViewModel : GpsViewModelBase
    {
        #region Field

        private readonly IVehicleTransportTypeService _vehicleTransportTypeService;
        private readonly IMapper _mapper;
        private readonly IGpsSettingsService _gpsSettingsService;
        /// <summary>
        /// Debounce token for SearchBGTForward: each new call cancels the previous source, so only
        /// the last call in a burst reaches the filter.
        /// </summary>
        private CancellationTokenSource? cts;

        #endregion

        #region OvserableProperty

        [ObservableProperty]
        private ObservableCollection<VehicleTransportTypeModel> listBGTForward = new ObservableCollection<VehicleTransportTypeModel>();
        /// <summary>
        /// Unfiltered master list: every search filters from it, and it is handed on to the modify
        /// page, so it must keep all records.
        /// </summary>
        List<VehicleTransportTypeModel> ListBGTForwardOrigin = new List<VehicleTransportTypeModel>();

        /// <summary>
        /// Key -1 disables the type filter, while keys 0 and 1 are compared with IsBGTForward
        /// through Convert.ToBoolean; assigning a new value triggers a search via
        /// OnPropertyChanged.
        /// </summary>
        [ObservableProperty] private ComboboxModel selectedBGTForwardType = new ComboboxModel();
        [ObservableProperty] private List<ComboboxModel> listBGTForwardType = new List<ComboboxModel>();

        [ObservableProperty] public bool isShowBGTForwardPage;

        #endregion
        #region Constructor

        public BGTForwardViewModel(ViewModelBaseServices baseServices, IVehicleTransportTypeService vvehicleTransportTypeService, IMapper mapper, IGpsSettingsService gpsSettingsService) : base(baseServices)
        {
            _vehicleTransportTypeService = vvehicleTransportTypeService;
            _mapper = mapper;
            _gpsSettingsService = gpsSettingsService;
        }

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.DKBGTCHUYENTIEP;

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            // The toggle starts from the stored setting, so the switch reflects what
            // CheckIsReceiveAlertAfterLogin last saved.
            IsShowBGTForwardPage = _gpsSettingsService.IsShowBGTForwardPage;

            // A non-null list passed under "BGTForward" is reused as is with no API call; a
            // missing key or null value falls back to fetching.
            if (parameters != null && parameters.ContainsKey("BGTForward"))
            {
                var lst = parameters.GetValue<List<VehicleTransportTypeModel>>("BGTForward");
                if (lst != null)
                {
                    ListBGTForwardOrigin = lst;
                    ListBGTForward = ListBGTForwardOrigin.ToObservableCollection();
                }
                else
                {
                    GetVehicleTransportTypeByVehicle(SessionStorage.ListVehicleOnline);
                }
            }
            else
            {
                GetVehicleTransportTypeByVehicle(SessionStorage.ListVehicleOnline);
            }

            // Building the combobox selects "All", which raises the property change and so starts
            // an initial search with no keyword.
            GetListBGTForwardType();
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // Other pages can force a fresh fetch by navigating back with the "ReloadBGTForward"
            // key.
            if (parameters != null && parameters.ContainsKey("ReloadBGTForward"))
            {
                GetVehicleTransportTypeByVehicle(SessionStorage.ListVehicleOnline);
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            
            // Passing null clears the keyword, so changing the type filters by type alone; for
            // example, key 1 keeps only items whose IsBGTForward is true.
            if(e.PropertyName == nameof(SelectedBGTForwardType))
                SearchBGTForward(null);
        }

        #region Event

        /// <summary>
        /// A company switch refetches from the current online vehicles, replacing both lists.
        /// </summary>
        protected override void OnCompanyChanged(int companyID)
        {

            GetVehicleTransportTypeByVehicle(SessionStorage.ListVehicleOnline);
        }
        [RelayCommand]
        private void SearchBGTForward(Microsoft.Maui.Controls.TextChangedEventArgs? args)
        {
            // An empty keyword matches every record, because string.IsNullOrEmpty(keySearch)
            // short-circuits the text test.
            var keySearch = string.Empty;
            if (args != null)
                keySearch = args.NewTextValue.ToUpper().Trim();
            if (cts != null)
            {
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();

            //Debouncing so the list is filtered only after the user pauses typing
            _ = Task.Run(async () =>
            {
                // A cancelled delay throws, which ends the task as Canceled instead of
                // RanToCompletion, so the continuation below skips it.
                await Task.Delay(500, cts.Token);
                ListBGTForward = new ObservableCollection<VehicleTransportTypeModel>();

                // Both sides are upper-cased, so matching ignores case: keyword "29a" becomes
                // "29A" and matches any plate or private code containing it, and key -1 or a null
                // selection skips the type test.
                return ListBGTForwardOrigin.FindAll(v => (v.PrivateCode.ToUpper().Contains(keySearch) || v.VehiclePlate.ToUpper().Contains(keySearch) || string.IsNullOrEmpty(keySearch)) && (SelectedBGTForwardType == null || (int)SelectedBGTForwardType.Key == -1 || v.IsBGTForward == Convert.ToBoolean(SelectedBGTForwardType.Key)));
            }, cts.Token).ContinueWith((task) =>
            {
                _platformService.RunOnUIThread(() =>
                {
                    // Only a completed, non-cancelled run replaces the bound list, on the UI
                    // thread.
                    if (task.Status == TaskStatus.RanToCompletion)
                        ListBGTForward = task.Result.ToObservableCollection();
                });
            });
        }

        [RelayCommand]
        public void CheckIsReceiveAlertAfterLogin()
        {
            SafeExecute(async () =>
            {
                // The setting is saved right away on every toggle, and the warning dialog appears
                // only when the page is being turned off.
                _gpsSettingsService.IsShowBGTForwardPage = IsShowBGTForwardPage;
                if (IsShowBGTForwardPage == false)
                {
                    await _dialogpopup.ShowMessageDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["BGTFORWARD_LABEL_MESSAGE_TURNOFFALERT_WARNING"]);
                }
            });
        }
            #endregion
        #endregion
        #region Method

        private void GetListBGTForwardType()
        {
            // Keys -1, 0 and 1 are exactly the values the type test in SearchBGTForward
            // understands.
            ListBGTForwardType = new List<ComboboxModel>{
                new ComboboxModel
                {
                    Key = -1,
                    Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
                },

                new ComboboxModel
                {
                    Key = 0,
                    Value = LocalizationResourceManager.Current["BGTFORWARD_LABEL_TYPE_2"]
                },

                   new ComboboxModel
                {
                    Key = 1,
                    Value = LocalizationResourceManager.Current["BGTFORWARD_LABEL_TYPE_3"]
                },
            };
            // Defaults to the first entry, "All" (key -1).
            SelectedBGTForwardType = ListBGTForwardType.FirstOrDefault();
        }

        [RelayCommand]
        private void SelectBGTForward(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                var item = args.DataItem as VehicleTransportTypeModel;

                // Check Permission
                if (item != null)
                {
                    // Navigation needs CheckPermision(605) to pass; otherwise a localized
                    // not-permitted error is shown and nothing else happens.
                    if (CheckPermision(605))
                    {
                        var parameterNavigate = new NavigationParameters();
                        // The full unfiltered list goes along with the tapped item, not the
                        // currently filtered view.
                        parameterNavigate.Add("BGTForward", ListBGTForwardOrigin);
                        parameterNavigate.Add("BGTForwardDetail", item);
                        await _navigationService.NavigateAsync("ModifyBGTForwardPage", parameterNavigate, false, true);
                    }
                    else
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["BGTFORWARD_MESSAGE_NOT_PERMISS"], 5);
                    }
                }
            });
        }

        #endregion
        #region API Command

        private void GetVehicleTransportTypeByVehicle(List<VehicleOnline> lstVehicle)
        {
            // Hàm chuyển đổi lstVehicle thành Request để gọi API
            var lst = lstVehicle.Where(x =>(x.MessageId != 2 && x.MessageId != 3 && x.MessageId != 65 && x.MessageId != 127 && x.MessageId != 128))
                    .Select(x => new VehicleTransportTypeRequest
                    {
                        FK_VehicleID = (int)x.VehicleId,
                        VehiclePlate = x.VehiclePlate,
                        PrivateCode = x.PrivateCode,
                    }).ToList();
            // The service call runs in the background, and the callback receives its response.
            RunOnBackground(async () => await _vehicleTransportTypeService.GetVehicleTransportTypeByVehicle(lst),
                  (response) =>
                  {
                      // A null or empty response leaves the existing lists untouched, so stale
                      // data stays visible rather than being cleared.
                      if (response != null && response.data.Count > 0)
                      {
                          var mapDto = _mapper.MapListProperties<VehicleTransportTypeModel>(response.data);
                          ListBGTForwardOrigin = mapDto;
                          // The visible list is reset to the full result without reapplying the
                          // current keyword or type, until the next search runs.
                          ListBGTForward = new ObservableCollection<VehicleTransportTypeModel>(ListBGTForwardOrigin);
                      }
                  }
         );
        }
        #endregion
    }
}
