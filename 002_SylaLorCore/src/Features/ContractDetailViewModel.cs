/*
 * Loads one contract's detail and prepares it for display. Initialize reads a ContractResponse
 * passed under the "Contract" navigation key and, if one is present, requests its detail by
 * PK_ContractDetailID in the current LanguageID on a background task. The result callback then
 * rewrites the HTML and category fields. Only after that does it assign the result to the
 * observable ContractDetail, so bound views receive the already formatted values in one change
 * notification.
 */
using System;
using System.Collections.Concurrent;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PelleNix.Utilities;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public partial class ContractDetailViewModel : GpsViewModelBase
    {
        private readonly IContractService _contractService;
        private readonly IGpsSettingsService _gpsSettingsService;

        /// <summary>
        /// Starts as an empty response so bindings have an object to read before the request
        /// completes.
        /// </summary>
        [ObservableProperty]
        ContractDetailResponse contractDetail = new ContractDetailResponse();
        public ContractDetailViewModel(ViewModelBaseServices baseServices, IContractService contractService, IGpsSettingsService gpsSettingsService) : base(baseServices)
        {
            _contractService = contractService;
            _gpsSettingsService = gpsSettingsService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // If the key is missing or its value is null, no request is made and ContractDetail
            // stays empty.
            if (parameters.ContainsKey("Contract"))
            {
                var contract = parameters.GetValue<ContractResponse>("Contract");
                if (contract != null)
                {                   
                    GetListContract(contract.PK_ContractDetailID);
                }
            }
        }    
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);

        }
        private void GetListContract(Guid id)
        {
            RunOnBackground(async () =>
            {
                var request = new ContractDetailRequest
                {
                    PK_ContractDetailID = id,
                    LanguageId = LanguageID,
                };
                return await _contractService.GetContractDetail(request);
            }, response =>
            {
                var detail = response.data;
                // HeadTitle and Term are treated as HTML. The prefixed viewport tag makes them
                // render at device width with zoom capped at 1.
                detail.HeadTitle = "<meta name=\"viewport\" content=\"width=device-width,initial-scale=1.0,maximum-scale=1\" />" + detail.HeadTitle;
                detail.Term = "<meta name=\"viewport\" content=\"width=device-width,initial-scale=1.0,maximum-scale=1\" />" + detail.Term;

                if (detail.ItemCategoriesModel != null && detail.ItemCategoriesModel.Count > 0)
                {
                    foreach (var item in detail.ItemCategoriesModel)
                    {
                        if (!string.IsNullOrEmpty(item.Value))
                        {
                            // DataType is trimmed before comparison. A Smallmoney value is parsed
                            // as a decimal and formatted with group separators and no decimals,
                            // then placed into the localized currency format. For example,
                            // "1500000" becomes "1,500,000" under a comma-grouping culture. Text
                            // that is not numeric makes Convert.ToDecimal throw.
                            if (item.DataType.Trim() == "Smallmoney")
                            {
                                item.Value = LocalizationResourceManager.Current["DIRECTION_STR_FORMAT_VIETNAMDONG", string.Format("{0:N0}", Convert.ToDecimal(item.Value))];
                            }
                            else if (item.DataType.Trim() == "Datetime")
                            {
                                // A Datetime value is parsed by Convert.ToDateTime and re-rendered
                                // through DateTimeHelper. Values of any other DataType, and empty
                                // values, are left as they came.
                                item.Value = DateTimeHelper.FormatDateTime(Convert.ToDateTime(item.Value));
                            }
                        }
                    }
                }
                
                ContractDetail = detail;
            });
        }
    }
}
