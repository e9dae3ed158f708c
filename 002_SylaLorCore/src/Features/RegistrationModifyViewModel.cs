/*
 * Backs a form for entering or renewing a vehicle's registration paper. Choosing a vehicle,
 * through a "Paper" parameter at initialization or a "Vehicle" parameter on navigation, starts
 * GetLastPaperByVehicle. If that vehicle already has a paper, the form is filled from it, a
 * snapshot is kept in OldRegistration and the model switches to update mode; if not, ClearData
 * resets it to insert mode. SavePaper validates the form, then calls the update or insert service
 * depending on IsUpdatePaper. On success it goes back with IsReloadPaper set.
 */
using PelleNix.Core.Interfaces;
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
using System.Linq;

namespace SylaLor.Core.Features
{
    public partial class RegistrationModifyViewModel : GpsViewModelBase
    {
        private readonly IMapper _mapper;
        private readonly IPaperInfoService _paperInfoService;
        public RegistrationModifyViewModel(ViewModelBaseServices baseServices,
    IMapper mapper, IPaperInfoService paperInfoService) : base(baseServices)
        {
            _mapper = mapper;
            _paperInfoService = paperInfoService;
        }
        #region Fields
        /// <summary>
        /// The form state bound to the view, and its Validator runs first in Validate. The whole
        /// object is replaced, by a mapped copy on load or by a new instance in ClearData.
        /// </summary>
        [ObservableProperty] private PaperDetailExtendModel paperDetailExtend = new();
        [ObservableProperty] private string alertMessenger;
        [ObservableProperty] private bool createButtonVisible;
        [ObservableProperty] private bool saveButtonEnable;
        /// <summary>
        /// Decides update versus insert in SavePaper and turns off the issue-date overlap check in
        /// Validate. It is set true only when an existing paper is loaded and reset to false in
        /// ClearData.
        /// </summary>
        [ObservableProperty] private bool isUpdatePaper;
        /// <summary>
        /// Snapshot of the loaded registration, built separately from the form so that edits to the
        /// form do not change it. Validate reads only PaperInfo.ExpireDate from it.
        /// </summary>
        private RegistrationRequest OldRegistration = new();
        [ObservableProperty] private bool saveButtonVisible = true;
        [ObservableProperty] private bool canEditPaperNumber = true;
        /// <summary>
        /// Starts with VehicleId 0, which Validate treats as no vehicle chosen.
        /// </summary>
        [ObservableProperty] private Vehicle selectedVehicle = new();
        [ObservableProperty] private Color alertMessengerColor;
        #endregion

        #region Override Method
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters != null && parameters.ContainsKey("Paper")
                && parameters.TryGetValue("Paper", out PaperModel selectedPaper))
            {
                // If no vehicle in the session list matches the id, SelectedVehicle gets an id of
                // 0, and the lookup below still runs with that id.
                var tmpVehicle = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehicleId == selectedPaper.FK_VehicleID);
                SelectedVehicle = tmpVehicle == null ? new Vehicle() : new Vehicle
                {
                    VehicleId = tmpVehicle.VehicleId,
                    PrivateCode = tmpVehicle.PrivateCode,
                    VehiclePlate = tmpVehicle.VehiclePlate
                };
                GetLastPaperByVehicle();
            }
        }
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters.ContainsKey("Vehicle")
                && parameters.TryGetValue("Vehicle", out Vehicle vehicle))
            {
                // The incoming vehicle is stored as given, not copied. Its latest paper then
                // replaces whatever the form held.
                SelectedVehicle = vehicle;
                GetLastPaperByVehicle();
            }
        }
        #endregion
        #region Local Function
        /// <summary>
        /// The checks run in order and stop at the first failure. Every check after the first shows
        /// its own localized error for 5 seconds; the property validator check shows nothing from
        /// here.
        /// </summary>
        private bool Validate()
        {
            bool validResult = true;
            if (!PaperDetailExtend.Validator.ValidateProperties())
            {
                return false;
            }
            if (SelectedVehicle.VehicleId == 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], 5);
                return false;
            }
            if (PaperDetailExtend.DayOfAlertBefore <= 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_WARNING_DATE_ZERO"], 5);
                return false;
            }
            // The issue date must be strictly earlier than the expiry date, so equal dates are
            // rejected.
            if (PaperDetailExtend.DateOfIssue >= PaperDetailExtend.ExpireDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_REG_DATE_LESS_THAN_EXP"], 5);
                return false;
            }
            // The warning lead time must be shorter than the whole days between issue and expiry.
            // For example, issue 1 Jan and expiry 31 Jan give 30 days, so a lead of 29 passes and
            // 30 fails.
            if (PaperDetailExtend.DayOfAlertBefore >= (PaperDetailExtend.ExpireDate - PaperDetailExtend.DateOfIssue).Days)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_WARNING_DATE_LESS_THAN_EXP"], 5);
                return false;
            }
            // Applies only when not updating and OldRegistration has PaperInfo. The new issue date
            // must then be later than the old expiry: with an old expiry of 10 Mar, an issue date
            // of 10 Mar is rejected and 11 Mar is accepted.
            if (!IsUpdatePaper && OldRegistration != null && OldRegistration.PaperInfo != null && PaperDetailExtend.DateOfIssue <= OldRegistration.PaperInfo.ExpireDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_REG_DATE_BEFORE_EXP_DATE"], 5);
                return false;
            }
            return validResult;
        }
        [RelayCommand]
        private void SavePaper()
        {
            // Nothing is sent when Validate fails. The HUD stays up through the service call and
            // any navigation, because the using block covers both.
            SafeExecute(async () =>
            {
                if (Validate())
                {
                    using (new HUDService())
                    {
                        var result = new ResponseBase<ModifyPaperResponse>();
                        var paper = new RegistrationRequest
                        {
                            PaperInfo = new BaseInfo
                            {
                                Id = PaperDetailExtend.Id,
                                PaperNumber = PaperDetailExtend.PaperNumber,
                                DateOfIssue = PaperDetailExtend.DateOfIssue,
                                ExpireDate = PaperDetailExtend.ExpireDate,
                                DayOfAlertBefore = Convert.ToInt32(PaperDetailExtend.DayOfAlertBefore.ToString().Trim()),
                                Description = PaperDetailExtend.Description,
                                FK_CompanyID = CurrentUserGoto.CompanyID,
                                FK_VehicleID = SelectedVehicle.VehicleId
                            },
                            Cost = string.IsNullOrEmpty(PaperDetailExtend.Cost.ToString().Trim()) ? 0M : Convert.ToDecimal(PaperDetailExtend.Cost.ToString().Trim()),
                            WarrantyCompany = PaperDetailExtend.WarrantyCompany
                        };
                        // Update mode sends the loaded paper's Id taken from the mapped form.
                        // Insert mode sends the Id of whatever model is in the form, which after
                        // ClearData is a new one.
                        if (IsUpdatePaper)
                        {
                            result = await _paperInfoService.UpdateRegistration(paper);
                            // Success is judged only by a non-empty PK_PaperInfoID in the
                            // response. On success the page goes back and passes IsReloadPaper as
                            // true.
                            if (result.data.PK_PaperInfoID != Guid.Empty)
                            {
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_EDIT_PAPER_SUCCESS"], 5);
                                NavigationParameters navParameters = new NavigationParameters()
                                {
                                    { "IsReloadPaper", true },
                                };
                                await _navigationService.GoBackAsync(navParameters, false);
                            }
                            else
                            {
                                // The server's error text is shown when present. The localized
                                // failure message covers an empty one.
                                if (!string.IsNullOrEmpty(result.data.ErrorMessenger))
                                {
                                    _displayMessage.ShowMessageError(result.data.ErrorMessenger, 5);
                                }
                                else
                                {
                                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_EDIT_PAPER_FAIL"], 5);
                                }
                            }
                        }
                        else
                        {
                            // Insert path. It mirrors the update branch, with the add-specific
                            // messages.
                            result = await _paperInfoService.InsertRegistration(paper);
                            if (result.data.PK_PaperInfoID != Guid.Empty)
                            {
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_ADD_PAPER_SUCCESS"], 5);
                                NavigationParameters navParameters = new NavigationParameters()
                                {
                                    { "IsReloadPaper", true },
                                };
                                await _navigationService.GoBackAsync(navParameters, false);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(result.data.ErrorMessenger))
                                {
                                    _displayMessage.ShowMessageError(result.data.ErrorMessenger, 5);
                                }
                                else
                                {
                                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_ADD_PAPER_FAIL"], 5);
                                }
                            }
                        }
                    }
                }
            });
        }
        private void GetLastPaperByVehicle()
        {
            // The first delegate fetches in the background and returns its response to the second
            // delegate. The create button is hidden before the fetch starts.
            RunOnBackground(async () =>
            {
                CreateButtonVisible = false;
                var resultGetPaper = await _paperInfoService.GetLastPaperByVehicle(SelectedVehicle.VehicleId, 1, CurrentUserGoto.CompanyID);
                return resultGetPaper;
            }, response =>
            {
                // A missing record or an empty Id means the vehicle has no paper yet, so ClearData
                // returns the form to insert mode.
                if (response.data != null && response.data.Id != Guid.Empty)
                {
                    PaperDetailExtend = _mapper.MapProperties<PaperDetailExtendModel>(response.data);
                    OldRegistration = new RegistrationRequest
                    {
                        PaperInfo = new BaseInfo()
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
                    };
                    // In update mode the paper number is locked. The save button appears only with
                    // edit permission and starts out disabled.
                    IsUpdatePaper = true;

                    CanEditPaperNumber = false;
                    SaveButtonVisible = CheckPermision(Constant.PermissionId.Edit);
                    SaveButtonEnable = false;
                    // An expired paper gets a red "due" message. A paper expiring within
                    // DayAllowRegister days gets a warning-coloured "near due" message; for
                    // example, an expiry of 30 Jun with DayAllowRegister 15 warns from 15 Jun.
                    // Both cases show the create button. Outside both windows the alert text and
                    // colour keep their previous values.
                    if (DateTime.Now > response.data.ExpireDate)
                    {
                        AlertMessenger = LocalizationResourceManager.Current["PAPERINFO_MESSAGE_WARN_PAPER_REG_DUE"];
                        AlertMessengerColor = AppColors.RedColor;
                        CreateButtonVisible = true;
                    }
                    else
                    {
                        if (response.data.ExpireDate.AddDays(-CompanyConfigurationHelper.DayAllowRegister) <= DateTime.Now)
                        {
                            AlertMessenger = LocalizationResourceManager.Current["PAPERINFO_MESSAGE_WARN_PAPER_REG_NEAR_DUE"];
                            AlertMessengerColor = AppColors.WarningColor;
                            CreateButtonVisible = true;
                        }

                    }
                }
                else
                {
                    ClearData();
                }
            });

        }
        /// <summary>
        /// Resets the form to insert mode with an empty model and an editable paper number. It
        /// brings back a save button hidden by the permission check, and leaves AlertMessenger and
        /// SaveButtonEnable unchanged.
        /// </summary>
        void ClearData()
        {
            CanEditPaperNumber = true;
            PaperDetailExtend = new PaperDetailExtendModel();
            OldRegistration = new();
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
        #endregion
    }
}
