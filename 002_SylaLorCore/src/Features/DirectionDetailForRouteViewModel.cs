/*
 * Shows the cost breakdown for a route and lets the user change the inputs that feed it.
 * Initialize copies a route summary, vehicle, date range, granularity, locations and chosen
 * expenses out of the navigation parameters, then builds the segment list and its summary text.
 * After that, edits recompute DirectionDetail in place: fuel norm or price changes redo the fuel
 * cost, a new granularity fetches the route again and redoes distance and tolls, and adding or
 * removing expenses redoes their sum. Each recalculation sets TotalFee to fuel plus toll plus
 * expenses fees. GoBack hands the edited summary, expenses and granularity back to the previous
 * page.
 */
using PelleNix.Core.Events;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Service.IService;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service.Utilities;
using PelleNix.Core.Views;
using CommunityToolkit.Mvvm.Messaging;
using Mopups.Services;
using PelleNix.Localization;
using SylaLor.Entities.Enums;
using SylaLor.Core.Interfaces;
using Microsoft.Maui.Controls;
using PelleNix.Core.Widgets;
using System.Collections.ObjectModel;
namespace SylaLor.Core.Features
{
    public partial class DirectionDetailForRouteViewModel(ViewModelBaseServices baseServices, IDirectionService directionService, IMapper mapper, IGpsSettingsService gpsSettingsService) : GpsViewModelBase(baseServices), IRecipient<SelectComboboxMultiEvent>
    {
        private readonly IDirectionService _directionService = directionService;
        private readonly IMapper _mapper = mapper;
        private readonly IGpsSettingsService _gpsSettingsService = gpsSettingsService;
        [ObservableProperty]
        private string startLocation;
        [ObservableProperty]
        private string endLocation;
        /// <summary>
        /// Stays false until GetDirectionRouteDetail first finishes, so assigning
        /// SelectedGranularity during Initialize does not start a second route request.
        /// </summary>
        private bool IsCallAPI = false;
        /// <summary>
        /// The date range and vehicle are only read when a new granularity triggers
        /// GetDirectionRouteByRoute, which sends them in the request.
        /// </summary>
        private DateTime SelectedStartDate;
        private DateTime SelectedEndDate;
        /// <summary>
        /// Setting either of these two values makes OnPropertyChanged recompute the fuel figures,
        /// once IsFirstLoad is false.
        /// </summary>
        [ObservableProperty] private double defaulConstantNorms;
        [ObservableProperty] private double defaulFuelPrice;
        /// <summary>
        /// The expenses the user picked; each Value holds a fee as text, which
        /// CalculateDirectionExpensesOnChanged parses and sums.
        /// </summary>
        [ObservableProperty] private List<ComboboxModel> listSelectedExpensesType = new();
        /// <summary>
        /// The expense options shown in the multi-select popup, filled in the background by
        /// GetListExpensesType.
        /// </summary>
        [ObservableProperty] private List<ComboboxModel> listExpensesType = new();
        [ObservableProperty] private List<ComboboxModel> listGranularity = new();

        /// <summary>
        /// Starts as an empty Vehicle rather than null, so building a request before Initialize
        /// assigns one reads its members without a null dereference.
        /// </summary>
        private Vehicle SelectedVehicle = new Vehicle();
        /// <summary>
        /// Blocks fuel recalculation while Initialize copies in the stored norm and price, so the
        /// totals passed in with the route are kept as they are.
        /// </summary>
        private bool IsFirstLoad = true;
        [ObservableProperty] private DirectionRouteModel directionDetail = new();
        [ObservableProperty] private ObservableCollection<DirectionRouteDetailModel> listDirectionRouteDetail = new();
        [ObservableProperty]
        private bool isShowTollFeeDetail = false;
        [ObservableProperty]
        private bool isShowFuelFeeDetail = false;
        [ObservableProperty]
        private bool isShowExpensesFeeDetail = false;
        [ObservableProperty]
        private bool isShowListDirectionRouteDetail = false;
        [ObservableProperty]
        private VehicleTypeModel selectedVehicleType = new VehicleTypeModel();
        /// <summary>
        /// Key 1 is the default granularity; keys elsewhere are GranularityEnums values cast to
        /// int, and GetDirectionRouteByRoute casts Key back to int.
        /// </summary>
        [ObservableProperty]
        private ComboboxModel selectedGranularity = new ComboboxModel { Key = 1, Value = LocalizationResourceManager.Current["GRANULARITYENUMS_NORMAL"] };
        [ObservableProperty]
        private string directionRouteDetailSummary;
        [ObservableProperty] private string summaryOrDetailButton = LocalizationResourceManager.Current["DIRECTION_LABEL_DETAIL"];
        /// <summary>
        /// Loads both option lists first, then fills state only if all eight parameters are present
        /// and non-null; if any is missing, the page keeps its defaults and nothing is calculated.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            GetListExpensesType();
            GetListGranularity();
            if (parameters.ContainsKey("DirectionDetail"))
            {
                var directionDetail = parameters.GetValue<DirectionRouteModel>("DirectionDetail");
                if (directionDetail is not null)
                {
                    if (parameters.ContainsKey("ExpensesType"))
                    {
                        var expensesType = parameters.GetValue<List<ComboboxModel>>("ExpensesType");
                        if (expensesType is not null)
                        {
                            if (parameters.ContainsKey("Vehicle"))
                            {
                                var vehicle = parameters.GetValue<Vehicle>("Vehicle");
                                if (vehicle is not null)
                                {
                                    if (parameters.ContainsKey("StartDate"))
                                    {
                                        var startDate = parameters.GetValue<DateTime>("StartDate");
                                        if (parameters.ContainsKey("EndDate"))
                                        {
                                            var endDate = parameters.GetValue<DateTime>("EndDate");
                                            if (parameters.ContainsKey("Granularity"))
                                            {
                                                var granularity = parameters.GetValue<ComboboxModel>("Granularity");
                                                if (granularity is not null)
                                                {
                                                    if (parameters.ContainsKey("StartLocation"))
                                                    {
                                                        var startLocation = parameters.GetValue<string>("StartLocation");
                                                        if (startLocation is not null)
                                                        {
                                                            if (parameters.ContainsKey("EndLocation"))
                                                            {
                                                                var endLocation = parameters.GetValue<string>("EndLocation");
                                                                if (endLocation is not null)
                                                                {
                                                                    DirectionDetail = directionDetail;
                                                                    // A null norm or price becomes 0. These assignments
                                                                    // come before IsFirstLoad is cleared, so the fuel
                                                                    // handler ignores them.
                                                                    DefaulConstantNorms = directionDetail.DefaulConstantNorms.HasValue ? directionDetail.DefaulConstantNorms.Value : 0;
                                                                    DefaulFuelPrice = directionDetail.DefaulFuelPrice.HasValue ? directionDetail.DefaulFuelPrice.Value : 0;
                                                                    IsFirstLoad = false;
                                                                    ListSelectedExpensesType = expensesType;
                                                                    SelectedVehicle = vehicle;
                                                                    SelectedStartDate = startDate;
                                                                    SelectedEndDate = endDate;
                                                                    StartLocation = startLocation;
                                                                    EndLocation = endLocation;
                                                                    // IsCallAPI is still false at this point, so this
                                                                    // change does not reach the route service.
                                                                    SelectedGranularity = granularity;
                                                                    // Sets IsCallAPI to true at its end, which turns on
                                                                    // refetching for later granularity changes.
                                                                    GetDirectionRouteDetail(directionDetail);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sends property changes to the matching recalculation. Both fuel inputs go to the fuel
        /// calculation, and a granularity change refetches the route, but only after the first
        /// segment build.
        /// </summary>
        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.PropertyName == nameof(DefaulConstantNorms) || e.PropertyName == nameof(DefaulFuelPrice))
            {
                CalculateDirectionDetailFuelOnChanged();
            }
            if (e.PropertyName == nameof(SelectedGranularity))
            {
                if(IsCallAPI)
                    GetDirectionRouteByRoute();
            }
        }
        #region Select Expenses Type
        [RelayCommand]
        private void SelectExpensesType()
        {
            SafeExecute(async () =>
            {
                // The popup gets the full option list. The user's choice comes back through
                // Receive as a SelectComboboxMultiEvent.
                await MopupService.Instance.PushAsync(new ComboboxMultiPage(LocalizationResourceManager.Current["DIRECTION_LABEL_SELECT_EXPENSES"], ListExpensesType));
            });
        }

        #endregion



        #region Get List Expenses Type
        private void GetListExpensesType()
        {
            RunOnBackground(async () =>
            {
                // Runs the fetch off the UI thread; the second delegate receives the response and
                // fills the option list.
                var response = await _directionService.GetListExpensesType(CurrentUserGoto.CompanyID, LanguageID);
                return response;
            }, (response) =>
            {
                var lstModel = _mapper.MapListProperties<ExpensesTypeModel>(response.data);
                foreach (var item in lstModel)
                {
                    // The expense name becomes the key and the fee becomes its text value, which
                    // is parsed again as a double when selected expenses are summed.
                    ListExpensesType.Add(new ComboboxModel { Key = item.Name, Value = item.Fee.ToString() });
                }
            });
        }
        #endregion



        #region Calculate Direction Expenses
        /// <summary>
        /// Recomputes expenses only when the command argument is an ExpensesTypeResponse; any other
        /// argument, including null, does nothing.
        /// </summary>
        [RelayCommand]
        private void CalculateDirectionExpenses(object obj)
        {
            if (obj is ExpensesTypeResponse)
            {
                CalculateDirectionExpensesOnChanged();
            }
        }

        #endregion



        #region Get Direction Route By Route
        /// <summary>
        /// Fetches the route again for the current vehicle, dates and granularity. It then
        /// refreshes distance and tolls and rebuilds the segment list, so the detail rows and
        /// summary follow the new route.
        /// </summary>
        private void GetDirectionRouteByRoute()
        {
            SafeExecute(() =>
            {
                var request = new DirectionRouteByRouteRequest
                {
                    VehiclePlate = SelectedVehicle.VehiclePlate,
                    VehicleId = SelectedVehicle.VehicleId,
                    XnCode = CurrentUserGoto.XNCode,
                    StartDate = SelectedStartDate,
                    EndDate = SelectedEndDate,
                    CompanyID = CurrentUserGoto.CompanyID,
                    UserID = CurrentUserGoto.UserID,
                    GranularityType = (int)SelectedGranularity.Key,
                };
                RunOnBackground(async () =>
                {
                    var response = await _directionService.GetListDirectionRouteByRoute(request);

                    return response;
                }, (response) =>
                {
                    var directionRoute = _mapper.MapProperties<DirectionRouteModel>(response.data);
                    CalculateDirectionDetailTollOnChanged(directionRoute);
                    GetDirectionRouteDetail(directionRoute);
                });
            });
        }
        #endregion



        #region Direction Detail Toll On Changed
        /// <summary>
        /// Distance is divided by 1000 and rounded to two places: 123456 becomes 123.46. The toll
        /// count is the number of entries, and the fee is the sum of their Tolls. The current fuel
        /// fee is reused as it is.
        /// </summary>
        private void CalculateDirectionDetailTollOnChanged(DirectionRouteModel directionRoute)
        {
            DirectionDetail.TotalDistance = Math.Round(directionRoute.Distance / 1000d, 2);
            DirectionDetail.TotalToll = directionRoute.TollList is not null ? directionRoute.TollList.Count : 0;
            // The count check comes first because TollList can be null, and Select would fail on
            // null.
            DirectionDetail.TotalTollFee = DirectionDetail.TotalToll > 0 ? directionRoute.TollList.Select(x => x.Tolls).ToList().Sum() : 0;
            DirectionDetail.TotalFee = DirectionDetail.TotalFuelFee + DirectionDetail.TotalTollFee + DirectionDetail.TotalExpensesFee;
        }
        #endregion



        #region Calculate Direction Detail Fuel On Changed
        /// <summary>
        /// Fuel is the norm times the distance, rounded to two places, and the fee is that fuel
        /// times the price. A norm of 0.1 over 123.46 gives 12.346, which rounds to 12.35; at a
        /// price of 20 the fee is 247.
        /// </summary>
        private void CalculateDirectionDetailFuelOnChanged()
        {
            if (!IsFirstLoad)
            {
                DirectionDetail.TotalFuel = double.Round(DefaulConstantNorms * DirectionDetail.TotalDistance, 2);
                DirectionDetail.TotalFuelFee = DirectionDetail.TotalFuel * DefaulFuelPrice;
                DirectionDetail.TotalFee = DirectionDetail.TotalFuelFee + DirectionDetail.TotalTollFee + DirectionDetail.TotalExpensesFee;
                // Writing the inputs back into DirectionDetail lets GoBack return them with the
                // route.
                DirectionDetail.DefaulConstantNorms = DefaulConstantNorms;
                DirectionDetail.DefaulFuelPrice = DefaulFuelPrice;
            }
        }
        #endregion



        #region Direction Expenses On Changed
        private void CalculateDirectionExpensesOnChanged()
        {
            // An empty selection sums to 0. A Value that is not a number under the current culture
            // makes double.Parse throw.
            DirectionDetail.TotalExpensesFee = ListSelectedExpensesType.Select(x => double.Parse(x.Value)).ToList().Sum();
            DirectionDetail.TotalFee = DirectionDetail.TotalFuelFee + DirectionDetail.TotalTollFee + DirectionDetail.TotalExpensesFee;
        }
        #endregion



        #region Toggle Toll Fee Detail
        [RelayCommand]
        private void ToggleTollFeeDetail()
        {
            SafeExecute(() =>
            {
                IsShowTollFeeDetail = !IsShowTollFeeDetail;
            });
        }
        #endregion
    


        #region Toggle Fuel Fee Detail
        [RelayCommand]
        private void ToggleFuelFeeDetail()
        {
            SafeExecute(() =>
            {
                IsShowFuelFeeDetail = !IsShowFuelFeeDetail;
            });
        }
        #endregion



        #region Toggle Expenses Fee Detail
        [RelayCommand]
        private void ToggleExpensesFeeDetail()
        {
            SafeExecute(() =>
            {
                IsShowExpensesFeeDetail = !IsShowExpensesFeeDetail;
            });
        }
        #endregion



        #region Get List Granularity
        private void GetListGranularity()
        {
            var lstGranularity = Enum.GetValues(typeof(GranularityEnums));
            foreach (GranularityEnums item in lstGranularity)
            {
                // Builds each label's resource key from the enum type and member names in upper
                // case, joined by an underscore.
                ListGranularity.Add(new ComboboxModel { Key = (int)item, Value = LocalizationResourceManager.Current[nameof(GranularityEnums).ToUpper() + "_" + item.ToString().ToUpper()] });
            }
        }
        #endregion



        #region Toggle List Direction Route Detail
        [RelayCommand]
        private void ToggleListDirectionRouteDetail()
        {
            SafeExecute(() =>
            {
                IsShowListDirectionRouteDetail = !IsShowListDirectionRouteDetail;
                // The button text switches between the close label and the detail label, to match
                // whether the list is showing.
                SummaryOrDetailButton = IsShowListDirectionRouteDetail ? LocalizationResourceManager.Current["DIRECTION_LABEL_CLOSE"] : LocalizationResourceManager.Current["DIRECTION_LABEL_DETAIL"];
            });
        }
        #endregion



        #region Select Vehicle Type
        [RelayCommand]
        private void SelectVehicleType()
        {
            SafeExecute(async () =>
            {
                await _navigationService.NavigateAsync("SelectVehicleTypePage");
            });
        }
        #endregion



        #region Get Direction Route Detail
        /// <summary>
        /// Rebuilds the segment rows and the summary sentence from a route. A null Segments list is
        /// replaced with an empty one.
        /// </summary>
        private void GetDirectionRouteDetail(DirectionRouteModel directionRoute)
        {
            ListDirectionRouteDetail.Clear();
            DirectionDetail.Segments = directionRoute.Segments is not null ? directionRoute.Segments : new();
            // Pairs each segment with the next one, so n segments give n-1 rows; zero or one
            // segment gives none.
            for (int i = 0; i < DirectionDetail.Segments.Count - 1; i++)
            {
                ListDirectionRouteDetail.Add(new DirectionRouteDetailModel { Start = DirectionDetail.Segments[i].Name, 
                                                                            End = DirectionDetail.Segments[i + 1].Name }
                                                            );
            }
            // Adds up the distance for each segment name, so a name that appears in several
            // segments counts once with its combined distance.
            var listDictionary = DirectionDetail.Segments.GroupBy(x => x.Name, x => x.Distance, (name, distance) => new { Key = name, Sum = distance.Sum() }).ToList();
            var dic = new Dictionary<string, int>();
            foreach (var item in listDictionary)
            {
                dic.Add(item.Key, item.Sum);
            }

            // Keeps the two names with the largest total distance, largest first.
            var orderedDateList = dic.OrderByDescending(x => x.Value).Take(2).ToList();
            var firstValue = orderedDateList.FirstOrDefault().Value;
            // The second name is left out when it covers less than 20% of the first or when there
            // is only one name. A 800 and B 150 gives 18.75%, so only A is named; A 800 and B 200
            // gives 25%, so both are named.
            if (((double)orderedDateList.LastOrDefault().Value / firstValue * 100) < 20 || dic.Count == 1)
            {
                DirectionRouteDetailSummary = $"{LocalizationResourceManager.Current["DIRECTION_LABEL_PASS"]}{orderedDateList.FirstOrDefault().Key}";
            }
            else
            {
                DirectionRouteDetailSummary = $"{LocalizationResourceManager.Current["DIRECTION_LABEL_PASS"]}{orderedDateList.FirstOrDefault().Key}{LocalizationResourceManager.Current["DIRECTION_LABEL_AND"]}{orderedDateList.LastOrDefault().Key}";
            }
            IsCallAPI = true;
        }
        #endregion



        #region Delete Expenses Type
        [RelayCommand]
        private void DeleteExpensesType(object obj)
        {
            SafeExecute(() =>
            {
                if (obj is not null)
                {
                    if (obj is ComboboxModel)
                    {
                        // Removes from a copy and assigns a new list, so the generated setter sees
                        // a different reference and raises change notification.
                        var remaining = new List<ComboboxModel>(ListSelectedExpensesType);
                        remaining.Remove(obj as ComboboxModel);
                        ListSelectedExpensesType = remaining;
                        // The removal does not trigger any recalculation by itself, so the
                        // expenses sum is recomputed here.
                        CalculateDirectionExpensesOnChanged();
                    }
                }
            });
        }
        #endregion


        #region Go Back
        [RelayCommand]
        public void GoBack()
        {
            SafeExecute(async () =>
            {
                // Returns only the values this page can edit. The vehicle, dates and locations are
                // not sent back.
                var parameters = new NavigationParameters
                {
                    { "DirectionDetail", DirectionDetail},
                    { "ExpensesType", ListSelectedExpensesType.ToList()},
                    {"Granularity", SelectedGranularity }
                };
                await _navigationService.GoBackAsync(parameters);
            });
        }
        #endregion

        /// <summary>
        /// Compares references, so a message carrying the current list instance changes nothing.
        /// Otherwise only the items marked IsSelected are kept. The expense total is not recomputed
        /// here; CalculateDirectionExpenses does that.
        /// </summary>
        public void Receive(SelectComboboxMultiEvent message)
        {
            if (message.Value != ListSelectedExpensesType)
            {
                ListSelectedExpensesType = message.Value.Where(x => x.IsSelected).ToList();
            }
        }
    }
}
