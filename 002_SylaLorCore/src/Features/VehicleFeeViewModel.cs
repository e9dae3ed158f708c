/*
 * Shows two filtered lists for the current user's company on one screen: vehicle debt records and
 * vehicle fee records. Initialize builds the two status option lists, selects the "all" option in
 * each, then loads both data sets from the vehicle service in the background. Each successful,
 * non-empty load is cached as an unfiltered origin list, and the shown collection is rebuilt from
 * it. Changing a status selection re-filters the cached list through OnPropertyChanged. The two
 * text search commands share one cancellation source, wait 500 ms, then filter by plate, company
 * and status and rebuild the list on the UI thread.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Syncfusion.Maui.Core;
using System.Collections.ObjectModel;

namespace SylaLor.Core.Features
{
    public partial class VehicleFeeViewModel : GpsViewModelBase
    {
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.HOME_VEHICLE_FEE;
        /// <summary>
        /// Number of rows in the shown debt list, reset on every rebuild.
        /// </summary>
        [ObservableProperty]
        private int totalCountVehicle;
        /// <summary>
        /// Number of rows in the shown fee list, reset on every rebuild.
        /// </summary>
        [ObservableProperty]
        private int totalCountVehicleFee;
        /// <summary>
        /// Notice text filled by InitMessageVehicleDebt, only after the first successful debt load
        /// and not on later re-filtering.
        /// </summary>
        [ObservableProperty]
        private string messageBap = string.Empty;

        /// <summary>
        /// Each option Key is either "-1" (no status filter) or a comma-separated list of
        /// MessageIdBAP values that the option matches.
        /// </summary>
        [ObservableProperty]
        private List<ComboboxModel> _listStatus = new();
        [ObservableProperty]
        private List<ComboboxModel> _listStatusFee = new();

        [ObservableProperty]
        private ComboboxModel statusSelected;
        [ObservableProperty]
        private ComboboxModel statusFeeSelected;

        [ObservableProperty]
        private ObservableCollection<VehicleDebtMoneyResponse> listVehicleDebtMoney;
        /// <summary>
        /// Unfiltered debt records from the last successful non-empty load. Every re-filter and
        /// search starts from this list. It stays null until that load completes.
        /// </summary>
        private List<VehicleDebtMoneyResponse> ListVehicleDebtMoneyOrigin;

        [ObservableProperty]
        private ObservableCollection<VehicleFeeResponse> listVehicleFee;
        /// <summary>
        /// Unfiltered fee records from the last successful non-empty load, used the same way as the
        /// debt origin list.
        /// </summary>
        private List<VehicleFeeResponse> ListVehicleFeeOrigin;

        private readonly IVehicleOnlineService _vehicleOnlineService;
        private readonly IGpsSettingsService _gpsSettingsService;
        private readonly ILocalizationResourceManager _resourceManager;

        public VehicleFeeViewModel(ViewModelBaseServices baseServices, IGpsSettingsService gpsSettingsService, IVehicleOnlineService vehicleOnlineService, ILocalizationResourceManager resourceManager) : base(baseServices)
        {
            _gpsSettingsService = gpsSettingsService;
            _vehicleOnlineService = vehicleOnlineService;
            _resourceManager = resourceManager;
        }

        /// <summary>
        /// The status lists are built before the loads start because both Init methods read
        /// StatusSelected.Key and StatusFeeSelected.Key. Setting those selections raises
        /// OnPropertyChanged, but it filters nothing yet because the origin lists are still null.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            LoadAllStatus();
            LoadAllStatusFee();
            GetAllDataVehicleDebtMonney();
            GetAllDataVehicleFeeMonney();
        }

        /// <summary>
        /// Re-filters from the cached origin list whenever a status selection changes. It does
        /// nothing until a load has filled that list with at least one record.
        /// </summary>
        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.PropertyName == nameof(StatusSelected))
            {
                if (ListVehicleDebtMoneyOrigin != null && ListVehicleDebtMoneyOrigin.Count > 0)
                {
                    InitVehicleDebt(ListVehicleDebtMoneyOrigin);
                }
            }
            else if (e.PropertyName == nameof(StatusFeeSelected))
            {
                if (ListVehicleFeeOrigin != null && ListVehicleFeeOrigin.Count > 0)
                {
                    InitVehicleFee(ListVehicleFeeOrigin);
                }
            }
        }

        private void LoadAllStatus()
        {
            ListStatus = new List<ComboboxModel>
            {
                new ComboboxModel()
                {
                    // "-1" bypasses the status test in every filter. A multi-value key such as
                    // "3,127" is split on commas, so records with MessageIdBAP 3 or 127 both
                    // match.
                    Key = "-1",
                    Value = _resourceManager.GetValue("COMMON_LABEL_ALL")
                },
                new ComboboxModel()
                {
                    Key ="128",
                    Value = _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID128")
                },
                new ComboboxModel()
                {
                    Key ="3,127",
                    Value =_resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID3")
                },
                new ComboboxModel()
                {
                    Key ="2",
                    Value =  _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID2")
                }
            };
            // Assigning the selection raises the property change that OnPropertyChanged watches.
            StatusSelected = ListStatus[0];
        }
        /// <summary>
        /// The fee filter offers six options, two more than the debt filter. A record with
        /// MessageIdBAP 1 matches both "0,1" and "1,129".
        /// </summary>
        private void LoadAllStatusFee()
        {
            ListStatusFee = new List<ComboboxModel>
            {
             new ComboboxModel()
                {
                    Key = "-1",
                    Value = _resourceManager.GetValue("COMMON_LABEL_ALL")
                },
                new ComboboxModel()
                {
                    Key = "0,1",
                    Value = _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID0")
                },
                new ComboboxModel()
                {
                    Key = "1,129",
                    Value = _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID1")
                },
                new ComboboxModel()
                {
                    Key ="128",
                    Value = _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID128")
                },
                new ComboboxModel()
                {
                    Key ="3,127",
                    Value =_resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID3")
                },
                new ComboboxModel()
                {
                    Key ="2",
                    Value =  _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID2")
                }
            };
            StatusFeeSelected = ListStatusFee[0];
        }
        /// <summary>
        /// Fetches the debt records for CurrentUserGoto.UserID. A null or empty response leaves the
        /// cache, the shown list and MessageBap unchanged.
        /// </summary>
        private void GetAllDataVehicleDebtMonney()
        {
            RunOnBackground(
                func: async () => await _vehicleOnlineService.GetListVehicleDebtMoney(CurrentUserGoto.UserID),
                onSuccess: (response) =>
                {
                    if (response != null && response.data != null && response.data.Count() > 0)
                    {
                        ListVehicleDebtMoneyOrigin = response.data;
                        InitVehicleDebt(response.data);
                        InitMessageVehicleDebt(response.data);
                    }
                });
        }
        /// <summary>
        /// Fetches the fee records for the current user. As with debts, a null or empty response
        /// changes nothing.
        /// </summary>
        private void GetAllDataVehicleFeeMonney()
        {
            RunOnBackground(
                func: async () => await _vehicleOnlineService.GetListVehicleFee(CurrentUserGoto.UserID),
                onSuccess: (response) =>
                {
                    if (response != null && response.data != null && response.data.Count() > 0)
                    {
                        ListVehicleFeeOrigin = response.data;
                        InitVehicleFee(response.data);
                    }

                });
        }
        /// <summary>
        /// Keeps the records of the current company whose MessageIdBAP matches the selected status.
        /// The kept objects are changed in place, so the cached origin records get the same
        /// Descriptions and SortOrder.
        /// </summary>
        private void InitVehicleDebt(List<VehicleDebtMoneyResponse> lst)
        {
            ListVehicleDebtMoney = new ObservableCollection<VehicleDebtMoneyResponse>();
            var result = new List<VehicleDebtMoneyResponse>();
            // The split array is used only when the key is not "-1".
            string[] listMsg = ((object)StatusSelected.Key).ToString().Split(',');
            foreach (var item in lst.Where(x =>
           (x.FK_CompanyID == CurrentUserGoto.CompanyID
            && (((object)StatusSelected.Key).ToString().Equals("-1")
            || listMsg.Contains(x.MessageIdBAP.ToString(), new MyStringifiedNumberComparer())))))
            {
                // SortOrder puts 128 first (1), then 3 and 127 (2), then 2 (3). In the default
                // case Descriptions is blanked and SortOrder keeps whatever value it already had.
                switch (item.MessageIdBAP)
                {
                    case 2:
                        item.Descriptions =  _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID2");
                        item.SortOrder = 3;
                        break;
                    case 3:
                        item.Descriptions = _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID3");
                        item.SortOrder = 2;
                        break;
                    case 127:
                        item.Descriptions = _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID3");
                        item.SortOrder = 2;
                        break;
                    case 128:
                        item.Descriptions = _resourceManager.GetValue("VEHICLEDEBTMONEY_MESSAGE_ID128");
                        item.SortOrder = 1;
                        break;
                    default:
                        item.Descriptions = string.Empty;
                        break;
                }
                result.Add(item);
            }
            
            // The second OrderBy becomes the main key. LINQ ordering is stable, so rows end up
            // grouped by SortOrder ascending, and within each group they keep the descending
            // CountExpireDate order. For example, two 128 records with 5 and 9 expire days come
            // first as 9, then 5.
            ListVehicleDebtMoney = result.OrderByDescending(x => x.CountExpireDate).OrderBy(x => x.SortOrder).ToObservableCollection();
            TotalCountVehicle = ListVehicleDebtMoney.Count();
        }
        /// <summary>
        /// Builds the notice text shown with the debt list.
        /// </summary>
        private void InitMessageVehicleDebt(List<VehicleDebtMoneyResponse> lst)
        {
            // When App.AppType equals 12, the notice comes from the session's online vehicle list.
            // For any other value, a fixed localized text is used.
            if (PelleNix.Core.App.AppType == 12)
            {
                if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count() > 0)
                {
                    // The join matches on VehiclePlate and keeps the online-vehicle entries, so
                    // MessageId and MessageDetailBAP are read from the online data, not from the
                    // debt records.
                    var result = SessionStorage.ListVehicleOnline.Join(
                    lst, lvo => lvo.VehiclePlate,
                    lvod => lvod.VehiclePlate,
                     (lvo, lvod) => lvo).ToList();
                    if (result != null && result.Count() > 0)
                    {
                        // The first joined vehicle with MessageId 3, 129 or 128 supplies the text.
                        // If there is none, MessageBap keeps its previous value.
                        var resultItem = result.FirstOrDefault(x => x.MessageId == 3 || x.MessageId == 129 || x.MessageId == 128);
                        if (resultItem != null)
                        {
                            MessageBap = resultItem.MessageDetailBAP;
                        }
                    }
                }
            }
            else
            {
                MessageBap = PelleNix.Localization.LocalizationResourceManager.Current["VEHICLEDEBTMONEY_MESSAGE_BAP"];
            }
        }
        /// <summary>
        /// Applies the same company and status filter as the debt list but sets no descriptions.
        /// Rows are ordered only by CountExpireDate, descending.
        /// </summary>
        private void InitVehicleFee(List<VehicleFeeResponse> lst)
        {
            ListVehicleFee = new ObservableCollection<VehicleFeeResponse>();
            string[] listMsg = ((object)StatusFeeSelected.Key).ToString().Split(',');

            var result = lst.Where(x => x.FK_CompanyID == CurrentUserGoto.CompanyID &&
            (((object)StatusFeeSelected.Key).ToString().Equals("-1")
             || listMsg.Contains(x.MessageIdBAP.ToString(), new MyStringifiedNumberComparer()))).OrderByDescending(x => x.CountExpireDate);
            ListVehicleFee = result.ToObservableCollection();
            TotalCountVehicleFee = ListVehicleFee.Count();
        }

        /// <summary>
        /// Shared by both search commands. Starting either search cancels a pending search from
        /// either list.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// Debounces typing in the plate search box. Each keystroke cancels the previous pending
        /// search, so only text left unchanged for 500 ms is filtered. For example, typing "51A"
        /// then "51A1" within half a second runs only the "51A1" search.
        /// </summary>
        [RelayCommand]
        private void SearchVehicleDebtwithText(TextChangedEventArgs obj)
        {
            SafeExecute(() =>
            {
                var keySearch = string.Empty;
                if (obj != null)
                {
                    // Uppercasing both sides makes the plate match case-insensitive. A null
                    // argument leaves the key empty, which matches every plate.
                    keySearch = obj.NewTextValue.ToUpper().Trim();
                }
                if (cts != null)
                {
                    cts.Cancel(true);
                }
                cts = new CancellationTokenSource();
                _ = Task.Run(async () =>
                {
                    // A cancelled delay throws, which ends the task as Canceled. The continuation
                    // then sees a status other than RanToCompletion and skips the update.
                    await Task.Delay(500, cts.Token);
                    if (cts.IsCancellationRequested)
                    {
                        return null;
                    }
                    // The company and status filter is applied here and again inside
                    // InitVehicleDebt. The second pass keeps the same rows but also sets
                    // descriptions and sort order.
                    return ListVehicleDebtMoneyOrigin.Where(x => (x.VehiclePlate.ToUpper().Contains(keySearch)
                    || string.IsNullOrEmpty(keySearch))
                    && x.FK_CompanyID == CurrentUserGoto.CompanyID
                    && (((object)StatusSelected.Key).ToString().Equals("-1")
                    || (((object)StatusSelected.Key).ToString().Split(',')).Contains(x.MessageIdBAP.ToString(), new MyStringifiedNumberComparer())));
                }, cts.Token).ContinueWith(task =>
                {
                    // Collections bound to the view are changed only on the UI thread.
                    _platformService.RunOnUIThread(() =>
                    {
                        if (task.Status == TaskStatus.RanToCompletion && !cts.IsCancellationRequested)
                        {
                            // The list is cleared and the count zeroed first, so a search with no
                            // matches shows an empty list. InitVehicleDebt runs only when there is
                            // at least one match.
                            ListVehicleDebtMoney.Clear();
                            TotalCountVehicle = 0;
                            if (task.Result != null && task.Result.Count() > 0)
                            {
                                InitVehicleDebt(task.Result.ToList());
                            }
                        }
                    });
                });


            });
        }

        /// <summary>
        /// Same 500 ms debounce for the fee list. After the delay there is no separate cancellation
        /// check; cancellation is caught only through the delay throwing and the check in the
        /// continuation.
        /// </summary>
        [RelayCommand]
        private void SearchVehicleFeewithText(TextChangedEventArgs obj)
        {
            SafeExecute(() =>
            {
                var keySearch = string.Empty;
                if (obj != null)
                {
                    // After Trim, a whitespace-only entry becomes empty and matches every plate.
                    keySearch = obj.NewTextValue.ToUpper().Trim();
                }
                if (cts != null)
                {
                    cts.Cancel(true);
                }
                cts = new CancellationTokenSource();
                _ = Task.Run(async () =>
                {
                    await Task.Delay(500, cts.Token);
                    return ListVehicleFeeOrigin.Where(x => (x.VehiclePlate.ToUpper().Contains(keySearch)
                    || string.IsNullOrWhiteSpace(keySearch))
                    && x.FK_CompanyID == CurrentUserGoto.CompanyID
                    && (((object)StatusFeeSelected.Key).ToString().Equals("-1")
                    || ((object)StatusFeeSelected.Key).ToString().Split(',').Contains(x.MessageIdBAP.ToString(), new MyStringifiedNumberComparer())));
                }, cts.Token).ContinueWith(task =>
                {
                    _platformService.RunOnUIThread(() =>
                    {
                        if (task.Status == TaskStatus.RanToCompletion && !cts.IsCancellationRequested)
                        {
                            ListVehicleFee.Clear();
                            TotalCountVehicleFee = 0;
                            if (task.Result != null && task.Result.Count() > 0)
                            {
                                InitVehicleFee(task.Result.ToList());
                            }
                        }
                    });
                });


            });
        }

        /// <summary>
        /// Shows the localized help text in a message dialog titled with the application name.
        /// </summary>
        [RelayCommand]
        private void ExcuteHelp()
        {
            SafeExecute(async () =>
            {
                await _dialogpopup.ShowMessageDialogAsync(
                    Microsoft.Maui.ApplicationModel.AppInfo.Current.Name,
                    LocalizationResourceManager.Current["VEHICLEDEBTMONEY_LABEL_HELPER"]
                );
            });
        }
    }
}
