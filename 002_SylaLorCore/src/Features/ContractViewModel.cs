/*
 * Lists contracts for the online vehicles within a date range and filters them by text.
 * GetListContract runs on Initialize and again whenever either date changes. It first checks the
 * range with Validate, then requests contracts for every vehicle in
 * SessionStorage.ListVehicleOnline. The full result is kept in ListContractOrigin, while
 * ListContract shows it filtered by SearchedText. SearchContract filters the kept list locally
 * after a 500 ms debounce, without calling the service. Tapping an item opens ContractDetailPage
 * with that item.
 */
using SylaLor.Entities.Enums;
using SylaLor.Service.IService;
using Syncfusion.Maui.ListView;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Core.Interfaces;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.Constant;
using Microsoft.Maui.Controls;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities.Extensions;

namespace SylaLor.Core.Features
{
    public partial class ContractViewModel : GpsViewModelBase
    {
        private readonly IContractService _contractService;
        /// <summary>
        /// Debounce source for the pending search; each new text change cancels the previous one
        /// before starting its own.
        /// </summary>
        private CancellationTokenSource cts;
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.CONTRACT_INFO_VIEWLIST;
        [ObservableProperty]
        private ObservableCollection<ContractResponse> listContract = new ObservableCollection<ContractResponse>();
        /// <summary>
        /// Unfiltered result of the last service call. Searching filters this list, so clearing the
        /// text restores every contract without a new request.
        /// </summary>
        private List<ContractResponse> ListContractOrigin { get; set; } = new List<ContractResponse>();
        [ObservableProperty]
        private DateTime selectedStartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 0, 0, 0);
        [ObservableProperty]
        private DateTime selectedEndDate = DateTime.Now;
        [ObservableProperty]
        private string searchedText;
        public ContractViewModel(ViewModelBaseServices baseServices, IContractService contractService) : base(baseServices)
        {
            _contractService = contractService;
        }
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            GetListContract();
        }
        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Each date change triggers its own reload. Changing both dates in turn therefore
            // sends two requests, each validated against the range at that moment.
            if (e.PropertyName == nameof(SelectedStartDate) || e.PropertyName == nameof(SelectedEndDate))
            {
                GetListContract();
            }
        }
        [RelayCommand]
        private void SearchContract(TextChangedEventArgs args)
        {
            if (cts != null)
            {
                // Cancelling the earlier source makes its pending Task.Delay throw before it
                // returns a list. As a result, only a change followed by 500 ms without another
                // change produces a filtered result.
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();
            RunOnBackground(async () =>
            {
                await Task.Delay(500, cts.Token);
                // Blank text yields a copy of the full list. Otherwise the code keeps contracts
                // whose non-null PrivateCode matches through UnSignContains.
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                {
                    return ListContractOrigin.ToList();
                }
                else
                {
                    return ListContractOrigin.FindAll(x => x.PrivateCode != null && x.PrivateCode.UnSignContains(args.NewTextValue));
                }
            },
            response =>
            {
                ListContract = response.ToObservableCollection<ContractResponse>();
            }, null, null, null, false);
        }
        private void GetListContract()
        {
            if (Validate())
            {
                // With no online vehicles, no request is sent and the current list stays as it
                // was.
                if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
                {
                    RunOnBackground(async () =>
                    {
                        var request = new ContractRequest
                        {
                            FromDate = SelectedStartDate,
                            ToDate = SelectedEndDate,
                            VehicleIDs = SessionStorage.ListVehicleOnline.Select(x => x.VehicleId).ToList(),
                        };

                        return await _contractService.GetListContract(request);
                    }, response =>
                    {
                        ListContractOrigin = response.data;
                        // Reapplies the current search text to the fresh data, so a date change
                        // keeps the active filter.
                        if (string.IsNullOrWhiteSpace(SearchedText))
                        {
                            ListContract = response.data.ToObservableCollection();
                        }
                        else
                        {
                            ListContract = ListContractOrigin.FindAll(x => x.PrivateCode != null && x.PrivateCode.UnSignContains(SearchedText)).ToObservableCollection();
                        }
                    });                  
                }
            }
        }
        private bool Validate()
        {
            // The checks run in order, and the first failure shows its localized error and stops
            // the reload. The start date must not fall after today.
            if (DateTime.Compare(SelectedStartDate, DateTime.MinValue) < 0 ||
                DateTime.Compare(SelectedEndDate, DateTime.MaxValue) > 0 || SelectedStartDate.Date > DateTime.Now.Date)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEINVALID"], 5);
                return false;
            }
            // The end date must not fall after today either. A time later today is still accepted,
            // because only the date parts are compared.
            if (DateTime.Compare(SelectedEndDate, DateTime.MaxValue) > 0 || SelectedEndDate.Date > DateTime.Now.Date)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_ENDTIMEINVALID"], 5);
                return false;
            }
            if (SelectedStartDate > SelectedEndDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"], 5);
                return false;
            }
            // The limit uses TotalDays including the time of day. A start at midnight and an end
            // exactly 60 days later passes, while one hour more gives about 60.04 days and is
            // rejected.
            if ((SelectedEndDate - SelectedStartDate).TotalDays > 60)
            {
                _displayMessage.ShowMessageError(string.Format(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_DATELIMIT"], 60), 5);
                return false;
            }
            return true;
        }
        [RelayCommand]
        private void SelectContract(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                // Null arguments and tapped items that are not a ContractResponse are ignored.
                if (args != null)
                {
                    if (args.DataItem is ContractResponse item)
                    {
                        // The "Contract" key matches the key ContractDetailViewModel.Initialize
                        // reads to find the contract to load.
                        var naviEnds = new NavigationParameters
                        {
                            {"Contract", item }
                        };
                        await _navigationService.NavigateAsync("ContractDetailPage", naviEnds);
                    }
                }
            });
        }
    }
}
