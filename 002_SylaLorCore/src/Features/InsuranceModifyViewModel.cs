/*
 * Drives an insurance policy form for one vehicle. The vehicle comes either from a "Paper"
 * parameter in Initialize, which is looked up in the session's online vehicle list, or from a
 * "Vehicle" parameter in OnNavigatedParameter. Either path calls GetLastPaperByVehicle. If a
 * latest policy is found, it fills the form, stores a snapshot in OldInsurence and switches to
 * update mode; otherwise ClearData resets the form to insert mode. SavePaper runs Validate, builds
 * an InsuranceRequest from the form, and calls UpdateInsurance or InsertInsurance depending on
 * IsUpdatePaper. On success it navigates back with "IsReloadPaper" set.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.Styles;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SylaLor.Core.Features
{
    public partial class InsuranceModifyViewModel : GpsViewModelBase
    {
        #region Variable

        private readonly IMapper _mapper;
        private readonly IPaperInfoService _paperInfoService;

        /// <summary>
        /// Form model bound to the view. It is replaced as a whole when a policy loads or the form
        /// is cleared, and Validate and SavePaper read every input from it.
        /// </summary>
        [ObservableProperty]
        private PaperDetailExtendModel _paperDetailExtend = new();

        [ObservableProperty]
        private string _alertMessenger;

        /// <summary>
        /// Starts visible. It is hidden only when a loaded policy fails the permission check, and
        /// ClearData shows it again.
        /// </summary>
        [ObservableProperty]
        private bool _saveButtonVisible = true;

        [ObservableProperty]
        private bool _createButtonVisible;

        [ObservableProperty]
        private bool _saveButtonEnable;

        /// <summary>
        /// Set to false once an existing policy is loaded, so its paper number stays fixed during
        /// an update.
        /// </summary>
        [ObservableProperty]
        private bool _canEditPaperNumber = true;

        /// <summary>
        /// Chooses between UpdateInsurance and InsertInsurance in SavePaper. When true, it also
        /// turns off Validate's check against the previous policy's expiry.
        /// </summary>
        [ObservableProperty]
        private bool _isUpdatePaper;

        [ObservableProperty]
        private Vehicle _selectedVehicle = new();

        /// <summary>
        /// Filled once from the service in GetListInsuranceType. Each entry's Key holds the
        /// category id and Value holds the category name.
        /// </summary>
        [ObservableProperty]
        private List<ComboboxModel> _listInsuranceType = new();

        /// <summary>
        /// Validate casts Key to int and treats 0 as "no type chosen". SavePaper sends the same Key
        /// as FK_InsuranceCategoryID.
        /// </summary>
        [ObservableProperty]
        private ComboboxModel _selectedInsuranceType = new();

        [ObservableProperty]
        private Color _alertMessengerColor;

        /// <summary>
        /// Snapshot of the last policy loaded for the vehicle. Validate compares a new record's
        /// issue date against its expiry. It is replaced when a policy is loaded and reset when none is found.
        /// </summary>
        private InsuranceRequest OldInsurence = new();

        #endregion Variable

        #region Contructor

        public InsuranceModifyViewModel(ViewModelBaseServices baseServices, IMapper mapper, IPaperInfoService paperInfoService) : base(baseServices)
        {
            _mapper = mapper;
            _paperInfoService = paperInfoService;
        }

        #endregion Contructor

        #region Method
        /// <summary>
        /// The base setup runs first. The insurance type list is fetched whether or not a "Paper"
        /// parameter is present.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            if (parameters != null)
            {
                if (parameters.ContainsKey("Paper"))
                {
                    if (parameters.TryGetValue("Paper", out PaperModel paper))
                    {
                        // Only the id, private code and plate are copied from the online vehicle.
                        // If no match is found, an empty Vehicle is still used to request the last
                        // paper.
                        var vehicleOnline = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehicleId == paper.FK_VehicleID);
                        SelectedVehicle = vehicleOnline == null ? new Vehicle() : new Vehicle()
                        {
                            VehicleId = vehicleOnline.VehicleId,
                            PrivateCode = vehicleOnline.PrivateCode,
                            VehiclePlate = vehicleOnline.VehiclePlate
                        };
                        GetLastPaperByVehicle();
                    }
                }
            }

            GetListInsuranceType();
        }

        /// <summary>
        /// Replaces SelectedVehicle with the passed object itself, then reloads the latest policy
        /// for it.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);

            if (parameters.ContainsKey("Vehicle"))
            {
                if (parameters.TryGetValue("Vehicle", out Vehicle vehicle))
                {
                    SelectedVehicle = vehicle;
                    GetLastPaperByVehicle();
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. Each failure shows one localized
        /// error for 5 seconds and returns false, so SavePaper sends nothing.
        /// </summary>
        private bool Validate()
        {
            if (!PaperDetailExtend.Validator.ValidateProperties())
            {
                return false;
            }

            if (PaperDetailExtend.DayOfAlertBefore <= 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_WARNING_DATE_ZERO"], 5);
                return false;
            }

            if ((int)SelectedInsuranceType.Key == 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_INS_TYPE"], 5);
                return false;
            }

            // The issue date must be strictly earlier than the expiry date. Equal dates are
            // rejected.
            if (PaperDetailExtend.DateOfIssue >= PaperDetailExtend.ExpireDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_REG_DATE_LESS_THAN_EXP"], 5);
                return false;
            }

            // TimeSpan.Days truncates partial days. For example, with issue on day 1 and expiry on
            // day 31 the span is 30, so the alert lead must be between 1 and 29.
            if (PaperDetailExtend.DayOfAlertBefore >= (PaperDetailExtend.ExpireDate - PaperDetailExtend.DateOfIssue).Days)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_WARNING_DATE_LESS_THAN_EXP"], 5);
                return false;
            }

            if (PaperDetailExtend.Cost <= 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_COST_GREATER_THAN_ZERO"], 5);
                return false;
            }

            // Applies only to new records when a previous policy was loaded. The new issue date
            // must fall strictly after the old expiry. An issue date on the same instant as the
            // old expiry fails, because the comparison is <=.
            if (!IsUpdatePaper && OldInsurence != null && OldInsurence.PaperInfo != null && PaperDetailExtend.DateOfIssue <= OldInsurence.PaperInfo.ExpireDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_REG_DATE_BEFORE_EXP_DATE"], 5);
                return false;
            }

            return true;
        }

        #endregion Method

        #region Command
        /// <summary>
        /// Runs inside SafeExecute, and the HUD is shown for the duration of the service call
        /// through the using block.
        /// </summary>
        [RelayCommand]
        private void SavePaper()
        {
            SafeExecute(async () =>
            {
                if (Validate())
                {
                    using (new HUDService(""))
                    {
                        var response = new ResponseBase<ModifyPaperResponse>();

                        InsuranceRequest modifyInsuranceRequest = new()
                        {
                            PaperInfo = new BaseInfo()
                            {
                                Id = PaperDetailExtend.Id,
                                PaperNumber = PaperDetailExtend.PaperNumber,
                                DateOfIssue = PaperDetailExtend.DateOfIssue,
                                ExpireDate = PaperDetailExtend.ExpireDate,
                                DayOfAlertBefore = Convert.ToInt32(PaperDetailExtend.DayOfAlertBefore.ToString().Trim()),
                                Description = PaperDetailExtend.Description,
                                FK_VehicleID = SelectedVehicle.VehicleId,
                                FK_CompanyID = CurrentUserGoto.CompanyID
                            },
                            FK_InsuranceCategoryID = (int?)SelectedInsuranceType.Key,
                            Cost = string.IsNullOrEmpty(PaperDetailExtend.Cost.ToString().Trim()) ? decimal.Zero : Convert.ToDecimal(PaperDetailExtend.Cost.ToString().Trim()),
                            Contact = PaperDetailExtend.Contact,
                            WarrantyCompany = PaperDetailExtend.WarrantyCompany
                        };

                        // In both branches, success is judged by the server returning a non-empty
                        // PK_PaperInfoID, not by a status flag.
                        if (IsUpdatePaper)
                        {
                            response = await _paperInfoService.UpdateInsurance(modifyInsuranceRequest);

                            if (response.data.PK_PaperInfoID != Guid.Empty)
                            {
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_EDIT_PAPER_SUCCESS"], 5);

                                NavigationParameters param = new();
                                // "IsReloadPaper" is passed back so the previous page can refresh
                                // its paper list.
                                param.Add("IsReloadPaper", true);

                                await _navigationService.GoBackAsync(param, false, true);
                            }
                            else
                            {
                                // The server's own error text is shown when present. Otherwise a
                                // localized failure message is used.
                                if (!string.IsNullOrEmpty(response.data.ErrorMessenger))
                                {
                                    _displayMessage.ShowMessageError(response.data.ErrorMessenger, 5);
                                }
                                else
                                {
                                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_EDIT_PAPER_FAIL"], 5);
                                }
                            }
                        }
                        else
                        {
                            response = await _paperInfoService.InsertInsurance(modifyInsuranceRequest);

                            if (response.data.PK_PaperInfoID != Guid.Empty)
                            {
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_ADD_PAPER_SUCCESS"], 5);

                                NavigationParameters param = new();
                                param.Add("IsReloadPaper", true);

                                await _navigationService.GoBackAsync(param, false, true);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(response.data.ErrorMessenger))
                                {
                                    _displayMessage.ShowMessageError(response.data.ErrorMessenger, 5);
                                }
                                else
                                {
                                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_ADD_PAPER_FAIL"], 5);
                                }
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Fetches the company's insurance categories in the background and maps each Id and
        /// CategoryName into a ComboboxModel.
        /// </summary>
        private void GetListInsuranceType()
        {
            RunOnBackground(async () =>
            {
                return await _paperInfoService.GetListInsuranceType(CurrentUserGoto.CompanyID);
            }, response =>
            {
                foreach (var item in response.data)
                {
                    ListInsuranceType.Add(new ComboboxModel()
                    {
                        Key = item.Id,
                        Value = item.CategoryName
                    });
                }
                // Items are added to the existing list, then the property is assigned a new list
                // instance. Because the reference changes, the setter raises a change notification
                // and the view sees the items.
                ListInsuranceType = new List<ComboboxModel>(ListInsuranceType);
            }, null, null, null, false);
        }

        /// <summary>
        /// The create button is hidden before the request and can only reappear when the loaded
        /// policy is expired or near expiry.
        /// </summary>
        private void GetLastPaperByVehicle()
        {
            RunOnBackground(async () =>
            {
                CreateButtonVisible = false;
                return await _paperInfoService.GetLastPaperByVehicle(SelectedVehicle.VehicleId, 2, CurrentUserGoto.CompanyID);
            }, response =>
            {
                if (response.data != null && response.data.Id != Guid.Empty)
                {
                    // The whole form is replaced by the mapped response.
                    PaperDetailExtend = _mapper.MapProperties<PaperDetailExtendModel>(response.data);

                    // The snapshot keeps the loaded policy's dates so Validate can later compare a
                    // new record against its expiry.
                    OldInsurence = new()
                    {
                        PaperInfo = new()
                        {
                            Id = response.data.Id,
                            PaperNumber = response.data.PaperNumber,
                            DateOfIssue = response.data.DateOfIssue,
                            ExpireDate = response.data.ExpireDate,
                            DayOfAlertBefore = (int)response.data.DayOfAlertBefore,
                            Description = response.data.Description,
                        },
                        WarrantyCompany = response.data.PaperInfoExtend.WarrantyCompany,
                        Cost = response.data.PaperInfoExtend.Cost,
                        Contact = response.data.PaperInfoExtend.Contact,
                        FK_InsuranceCategoryID = response.data.PaperInfoExtend.FK_InsuranceCategoryID
                    };

                    // In update mode the paper number is locked. Save is shown only if the
                    // permission check passes, and it starts disabled.
                    IsUpdatePaper = true;
                    CanEditPaperNumber = false;
                    SaveButtonVisible = CheckPermision(2023);
                    SaveButtonEnable = false;

                    // If the policy has already expired, the red due warning is shown. Otherwise,
                    // with DayAllowRegister = 30 and expiry 20 days away, ExpireDate minus 30 days
                    // already lies in the past, so the near-due warning is shown. In both cases a
                    // new policy can be created. When neither holds, AlertMessenger keeps its
                    // previous value.
                    if (DateTime.Now > response.data.ExpireDate)
                    {
                        AlertMessenger = LocalizationResourceManager.Current["PAPERINFO_MESSAGE_WARN_PAPER_INS_DUE"];
                        AlertMessengerColor = AppColors.RedColor;
                        CreateButtonVisible = true;
                    }
                    else if (response.data.ExpireDate.AddDays(-CompanyConfigurationHelper.DayAllowRegister) <= DateTime.Now)
                    {
                        AlertMessenger = LocalizationResourceManager.Current["PAPERINFO_MESSAGE_WARN_PAPER_INS_NEAR_DUE"];
                        AlertMessengerColor = AppColors.WarningColor;
                        CreateButtonVisible = true;
                    }
                }
                else
                {
                    // Resetting the snapshot leaves PaperInfo unset, so Validate skips the check
                    // against a previous expiry.
                    OldInsurence = new();
                    ClearData();
                }
            }, null, null, null, true);
        }

        /// <summary>
        /// Returns the form to insert mode: a blank model, an editable paper number, a hidden
        /// create button and a visible save button.
        /// </summary>
        private void ClearData()
        {
            CanEditPaperNumber = true;
            PaperDetailExtend = new PaperDetailExtendModel();
            CreateButtonVisible = false;

            if (!SaveButtonVisible)
            {
                SaveButtonVisible = true;
            }

            IsUpdatePaper = false;
        }

        [RelayCommand]
        private void ChangeToInsertForm()
        {
        }
        #endregion Command
    }
}
