/*
 * Backs a modal filter screen for support requests. It receives the current date range, vehicle
 * groups, vehicle and support category from the previous page, lets the user change them, and
 * hands them back when the modal closes. Initialize reads the incoming values and starts a
 * background load of the category options, while OnNavigatedParameter takes the results of the
 * vehicle or group picker pages. ListVehicleStatus is narrowed to online vehicles in the chosen
 * groups. ApplyFilter checks the date span before navigating back, ResetFilter restores defaults
 * and navigates back at once, and both send the same six keys that Initialize expects.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Service.Utilities;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// ViewModel để hiển thị và xử lý màn hình filter chi tiết lọc yêu cầu hỗ trợ
    /// </summary>
    public partial class IssueFilterViewModel : GpsViewModelBase
    {
        private readonly ISupportIssueService _supportCategoryService;
        private readonly IGpsSettingsService _gpsSettingsService;
        private readonly IMapper _mapper;

        #region Properties

        /// <summary>
        /// Ngày từ 
        /// </summary>
        [ObservableProperty]
        private DateTime selectedFromDate;
        /// <summary>
        /// Đến ngày
        /// </summary>
        [ObservableProperty]
        private DateTime selectedToDate;

        /// <summary>
        /// Danh sách phân loại yêu cầu hỗ trợ
        /// </summary>
        [ObservableProperty]
        private List<ComboboxModel> listSupportCategory;

        /// <summary>
        /// Nhóm xe để hiển thị trên textbox
        /// </summary>
        [ObservableProperty]
        private string listSelectedVehicleGroupName;

        [ObservableProperty]
        private Vehicle selectedVehicle;

        /// <summary>
        /// Full group objects picked by the user; their names build ListSelectedVehicleGroupName
        /// and they are passed back under "VehicleGroupFull".
        /// </summary>
        private List<VehicleGroupRespone> ListSelectedVehicleGroup;
        [ObservableProperty]
        private ComboboxModel selectedSupportCategory;

        #endregion

        #region Lifecycle

        /// <summary>   
        /// Khởi tạo ViewModel với các tham số từ trang trước
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Runs in the background, so the category list may fill after the selected values
            // below are set.
            GetListSupportCategory();

            // Starts from every online vehicle so the picker has a list even when the incoming
            // parameters are incomplete.
            ListVehicleStatus = SessionStorage.ListVehicleOnline;
            // All six keys must be present with the right types, or none of the selections are
            // restored. The keys "FromDate " and "ToDate " carry a trailing space and must be
            // spelled exactly that way by the sender.
            if (parameters != null
                && parameters.ContainsKey("VehicleGroups")
                && parameters.TryGetValue<int[]>("VehicleGroups", out var list)
                && parameters.ContainsKey("SupportCategory")
                && parameters.TryGetValue<ComboboxModel>("SupportCategory", out var supportCategory)
                && parameters.ContainsKey("VehicleGroupFull")
                && parameters.TryGetValue<List<VehicleGroupRespone>>("VehicleGroupFull", out var vehicleGroupFull)
                && parameters.ContainsKey("Vehicle")
                && parameters.TryGetValue<Vehicle>("Vehicle", out var vehicle)
                && parameters.ContainsKey("FromDate ")
                && parameters.TryGetValue<DateTime>("FromDate ", out var fromDate)
                && parameters.ContainsKey("ToDate ")
                && parameters.TryGetValue<DateTime>("ToDate ", out var toDate)
                )
            {
                VehicleGroups = list;
                if (VehicleGroups != null && VehicleGroups.Any())
                {
                    // Keeps only vehicles whose comma-separated GroupIDs share an id with
                    // VehicleGroups. For example, GroupIDs "3, 7," splits into "3" and "7", so it
                    // matches VehicleGroups [7]. A vehicle with null GroupIDs is dropped.
                    ListVehicleStatus = SessionStorage.ListVehicleOnline.FindAll(v =>
                    {
                        return v.GroupIDs?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                                .Any(g => VehicleGroups.Contains(Convert.ToInt32(g))) ?? false;
                    });

                }
                SelectedVehicle = vehicle;
                SelectedSupportCategory = supportCategory;

                SelectedFromDate = fromDate;
                SelectedToDate = toDate;
                ListSelectedVehicleGroup = vehicleGroupFull;
                // An empty group selection is shown as the localized "All" label instead of a
                // blank box.
                ListSelectedVehicleGroupName = ListSelectedVehicleGroup.Count > 0
                    ? string.Join(", ", ListSelectedVehicleGroup.Select(x => x.Name))
                    : LocalizationResourceManager.Current["COMMON_LABEL_ALL"];
            }
        }

        /// <summary>
        /// Xử lý tham số nhận được khi quay về trang filter từ trang chọn biển số xe hoặc nhóm xe
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            // Called when a picker page returns. Only one kind of result is applied per call.
            base.OnNavigatedParameter(parameters);

            // Resets to the full online list so that clearing the groups in the picker also
            // removes the earlier narrowing.
            ListVehicleStatus = SessionStorage.ListVehicleOnline;

            // The group picker returns its ids under "VehicleGroupsSelected", not "VehicleGroups".
            if (parameters.ContainsKey("VehicleGroupFull")
                && parameters.TryGetValue<List<VehicleGroupRespone>>("VehicleGroupFull", out var vehicleGroupFull)
                && parameters.ContainsKey("VehicleGroupsSelected")
                && parameters.TryGetValue<int[]>("VehicleGroupsSelected", out var list))
            {
                VehicleGroups = list;
                if (VehicleGroups != null && VehicleGroups.Any())
                {
                    ListVehicleStatus = SessionStorage.ListVehicleOnline.FindAll(v =>
                    {
                        return v.GroupIDs?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                                .Any(g => VehicleGroups.Contains(Convert.ToInt32(g))) ?? false;
                    });

                }
                ListSelectedVehicleGroup = vehicleGroupFull;
                ListSelectedVehicleGroupName = ListSelectedVehicleGroup.Count > 0
                    ? string.Join(", ", ListSelectedVehicleGroup.Select(x => x.Name))
                    : LocalizationResourceManager.Current["COMMON_LABEL_ALL"];
                // Returning here means that if a vehicle also arrives in the same parameters, it
                // is not applied.
                return;
            }
            if (parameters.ContainsKey("Vehicle")
                && parameters.TryGetValue<Vehicle>("Vehicle", out var vehicle))
            {
                SelectedVehicle = vehicle;
                return;
            }
        }

        /// <summary>
        /// sk menukey Home
        /// </summary>
        public override MenuKeyEnums MenuKey { get; set; }

        #endregion

        #region  Validate

        /// <summary>
        /// Validate
        /// </summary>
        private bool Validate()
        {
            // TimeSpan.Days counts whole days only. A span of 31 days and 23 hours gives 31 and
            // passes, while 32 full days gives 32 and is rejected.
            if ((SelectedToDate - SelectedFromDate).Days > 31)
            {
                // The limit 31 is passed into the localized message so the text shows the same
                // number the check uses.
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_DATELIMIT", 31], 5);
                return false;
            }
            return true;
        }
        #endregion

        #region  Load data

        /// <summary>
        /// get Soppourt category 
        /// </summary>
        private void GetListSupportCategory()
        {
            // The fetch runs in the background, and the callback fills ListSupportCategory with
            // the response.
            RunOnBackground(
                async () => await _supportCategoryService.GetListSupportCategory(LanguageID),
                response =>
                {
                    // Puts an "All" entry first, ahead of the fetched categories, matching the
                    // entry ResetFilter selects.
                    ListSupportCategory.Insert(0, new ComboboxModel
                    {
                        Key = string.Empty,
                        Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
                    });
                    foreach (var item in response.data)
                    {
                        ListSupportCategory.Add(new ComboboxModel
                        {
                            Key = item.Code,
                            Value = item.Name
                        });
                    }
                }
            );
        }

        #endregion

        #region Commands

        /// <summary>
        /// Đóng form lọc và đặt lại giá trị của form là giá trị mặc định và lưu lại parameter  để sang màn hình trước 
        /// </summary>
        [RelayCommand]
        private void ResetFilter() => SafeExecute(async () =>
        {
            // The default range is the start of the day six days ago up to now, which covers seven
            // calendar days including today.
            SelectedFromDate = DateTime.Now.Date.AddDays(-6);
            SelectedToDate = DateTime.Now;
            VehicleGroups = Array.Empty<int>();
            ListSelectedVehicleGroupName = LocalizationResourceManager.Current["COMMON_LABEL_ALL"];
            // Replaces the vehicle with a placeholder that has VehicleId 0 and the "All" label,
            // the same label used when no groups are chosen.
            SelectedVehicle = new Vehicle()
            {
                VehicleId = 0,
                PrivateCode = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
            };
            SelectedSupportCategory = new ComboboxModel
            {
                Key = string.Empty,
                Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
            };
            ListSelectedVehicleGroup = new List<VehicleGroupRespone>();
            // Uses the same six keys as ApplyFilter, so the previous page receives the defaults
            // exactly as it would receive a normal filter.
            NavigationParameters parameter = new NavigationParameters
                {
                    {"FromDate ",SelectedFromDate},
                    {"ToDate ",SelectedToDate},
                    {"VehicleGroups",VehicleGroups},
                    {"VehicleGroupFull", ListSelectedVehicleGroup},
                    {"Vehicle",SelectedVehicle },
                    {"SupportCategory",SelectedSupportCategory },
                };
            // Reset skips Validate, because the default range is always within the 31-day limit.
            await _navigationService.GoBackAsync(parameters: parameter, modal: true, animated: true);
        });

        /// <summary>
        /// Áp dụng bộ lọc
        /// </summary>
        [RelayCommand]
        private void ApplyFilter() => SafeExecute(async () =>
        {
            // When validation fails, the error message is shown and the modal stays open.
            if (Validate())
            {
                NavigationParameters parameter = new NavigationParameters
                {
                    {"FromDate ",SelectedFromDate},
                    {"ToDate ",SelectedToDate},
                    {"VehicleGroups",VehicleGroups},
                    {"VehicleGroupFull", ListSelectedVehicleGroup},
                    {"Vehicle",SelectedVehicle },
                    {"SupportCategory",SelectedSupportCategory }
                };

                // Positional arguments are modal and animated, the same as in ResetFilter.
                await _navigationService.GoBackAsync(parameter, true, true);
            }
        });



        #endregion


    }
} 
