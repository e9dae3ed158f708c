/*
 * A view model for creating or editing a vehicle's cab-sign paper. Navigation sets SelectedVehicle
 * from either a "Paper" or a "Vehicle" parameter, then GetLastPaperByVehicle loads that vehicle's
 * latest paper in the background. If a paper is found, the form switches to update mode and fills
 * PaperDetail and OldCabSign; otherwise ClearData switches it to insert mode. SavePaper runs
 * Validate, which reads IsUpdatePaper and OldCabSign from that load, then calls UpdateCabSign or
 * InsertCabSign and navigates back on success.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Styles;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;

namespace SylaLor.Core.Features;
public partial class CabSignModifyViewModel : GpsViewModelBase
{
    private readonly PelleNix.Service.Utilities.IMapper _mapper;
    private readonly IPaperInfoService _paperInfoService;

    [ObservableProperty]
    private PaperDetailModel paperDetail = new();

    [ObservableProperty]
    private string alertMessenger;
    [ObservableProperty]
    private bool saveButtonVisible = true;
    [ObservableProperty]
    private bool createButtonVisible;
    [ObservableProperty]
    private bool saveButtonEnable;
    [ObservableProperty]
    private bool canEditPaperNumber = true;
    [ObservableProperty]
    private bool isUpdatePaper;
    [ObservableProperty]
    private Vehicle selectedVehicle = new();
    [ObservableProperty]
    private Color alertMessengerColor;

    /// <summary>
    /// Holds the last saved paper for the selected vehicle. ClearData sets it to null, which is why
    /// Validate checks for null before comparing dates.
    /// </summary>
    CabSignRequest OldCabSign = new();

    public CabSignModifyViewModel(ViewModelBaseServices baseServices,
        PelleNix.Service.Utilities.IMapper mapper, IPaperInfoService paperInfoService) : base(baseServices) 
    {
        _mapper = mapper;
        _paperInfoService = paperInfoService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);        
        // This only acts when a PaperModel is passed under "Paper". If the vehicle is not found in
        // ListVehicleOnline, SelectedVehicle becomes an empty Vehicle and the load still runs with
        // its default VehicleId.
        if (parameters is not null && parameters.ContainsKey("Paper") && parameters.TryGetValue<PaperModel>("Paper", out var paperInfo))
        {
            var vhOnline = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehicleId == paperInfo.FK_VehicleID);
            // Only the id, private code and plate are copied from the online vehicle.
            SelectedVehicle = vhOnline == null ? new() : new()
            {
                VehicleId = vhOnline.VehicleId,
                PrivateCode = vhOnline.PrivateCode,
                VehiclePlate = vhOnline.VehiclePlate
            };
            GetLastPaperByVehicle();
        }        
    }
    public override void OnNavigatedParameter(NavigationParameters parameters)
    {
        base.OnNavigatedParameter(parameters);
        // Arriving back with a "Vehicle" parameter replaces the selection and reloads that
        // vehicle's paper, discarding any unsaved form input.
        if (parameters.ContainsKey("Vehicle")&& parameters.TryGetValue<Vehicle>("Vehicle", out var vehicle))
        {
            SelectedVehicle = vehicle;
            GetLastPaperByVehicle();
        }
    }

    /// <summary>
    /// The checks run in order and stop at the first failure. Each failure except the first shows a
    /// localized error, passing 5. A failure of the property validator returns false without any
    /// message from this method.
    /// </summary>
    private bool Validate()
    {
        if (!PaperDetail.Validator.ValidateProperties())
        {
            return false;
        }
        if (PaperDetail.DayOfAlertBefore <= 0)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_WARNING_DATE_ZERO"], 5);
            return false;
        }
        if (PaperDetail.DateOfIssue >= PaperDetail.ExpireDate)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_REG_DATE_LESS_THAN_EXP"], 5);
            return false;
        }
        // Days is the whole-day span of the period. For example, issue Jan 1 and expiry Jan 31
        // give 30, so only DayOfAlertBefore values from 1 to 29 pass.
        if (PaperDetail.DayOfAlertBefore >= ((PaperDetail.ExpireDate - PaperDetail.DateOfIssue).Days))
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_WARNING_DATE_LESS_THAN_EXP"], 5);
            return false;
        }
        // In insert mode, a new paper must start strictly after the previous one expires. An issue
        // date equal to OldCabSign.ExpireDate is rejected.
        if(!IsUpdatePaper)
        {
            if(OldCabSign != null && PaperDetail.DateOfIssue <= OldCabSign.ExpireDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_INPUT_REG_DATE_BEFORE_EXP_DATE"], 5);
                return false;
            }
        }
        return true;
    }

    [RelayCommand]
    void SavePaper()
    {
        SafeExecute(async () =>
        {
            if(Validate())
            {
                using var hud = new HUDService("");
                var res = new ResponseBase<ModifyPaperResponse>();
                // DayOfAlertBefore is converted to int through its trimmed string form. In insert
                // mode, Id comes from the fresh PaperDetailModel that ClearData created.
                var upPaper = new CabSignRequest()
                {
                    Id = PaperDetail.Id,
                    PaperNumber = PaperDetail.PaperNumber,
                    DateOfIssue = PaperDetail.DateOfIssue,
                    ExpireDate = PaperDetail.ExpireDate,
                    DayOfAlertBefore = Convert.ToInt32(PaperDetail.DayOfAlertBefore.ToString().Trim()),
                    Description = PaperDetail.Description,
                    FK_VehicleID = SelectedVehicle.VehicleId,
                    FK_CompanyID = CurrentUserGoto.CompanyID
                };
                if (IsUpdatePaper)
                {
                    res = await _paperInfoService.UpdateCabSign(upPaper);

                    // Success is judged only by a non-empty PK_PaperInfoID. Otherwise the server's
                    // ErrorMessenger is shown if present, and a generic failure message if not. On
                    // success, navigating back with IsReloadPaper set to true lets the previous
                    // page know it should reload.
                    if (res.data.PK_PaperInfoID != Guid.Empty)
                    {
                        _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_EDIT_PAPER_SUCCESS"], 5);
                        var _parameters = new NavigationParameters();
                        _parameters.Add("IsReloadPaper", true);
                        await _navigationService.GoBackAsync(_parameters, false, true);
                    }
                    else if (!string.IsNullOrEmpty(res.data.ErrorMessenger))
                    {
                        _displayMessage.ShowMessageError(res.data.ErrorMessenger, 5);
                    }
                    else
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_EDIT_PAPER_FAIL"], 5);
                    }
                }
                else
                {
                    // The insert path mirrors the update path, differing only in its service call
                    // and message keys.
                    res = await _paperInfoService.InsertCabSign(upPaper);

                    if (res.data.PK_PaperInfoID != Guid.Empty)
                    {
                        _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_ADD_PAPER_SUCCESS"], 5);
                        var _parameters = new NavigationParameters();
                        _parameters.Add("IsReloadPaper", true);
                        await _navigationService.GoBackAsync(_parameters, false, true);
                    }
                    else if (!string.IsNullOrEmpty(res.data.ErrorMessenger))
                    {
                        _displayMessage.ShowMessageError(res.data.ErrorMessenger, 5);
                    }
                    else
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_ADD_PAPER_FAIL"], 5);
                    }
                }
            }
        });
    }

    private void GetLastPaperByVehicle()
    {
        RunOnBackground(async () =>
        {
            // The create button is hidden before the fetch, so it reappears only when the loaded
            // paper is expired or close to expiry.
            CreateButtonVisible = false;
            // The call passes 3 along with the vehicle id and the user's company id.
            return await _paperInfoService.GetLastPaperByVehicle(SelectedVehicle.VehicleId, 3, CurrentUserGoto.CompanyID);
        }, response =>
        {
            // A response whose Id is Guid.Empty is treated the same as no paper at all and resets
            // the form to insert mode.
            if(response.data != null && response.data.Id != Guid.Empty)
            {
                PaperDetail = _mapper.MapProperties<PaperDetailModel>(response.data);
                OldCabSign = new CabSignRequest()
                {
                    Id = response.data.Id,
                    PaperNumber = response.data.PaperNumber,
                    DateOfIssue = response.data.DateOfIssue,
                    ExpireDate = response.data.ExpireDate,
                    DayOfAlertBefore = (int)response.data.DayOfAlertBefore,
                    Description = response.data.Description,
                };
                IsUpdatePaper = true;
                CanEditPaperNumber = false;                
                // Whether the save button is shown depends on CheckPermision(2023), and the button
                // starts disabled.
                SaveButtonVisible = CheckPermision(2023);
                SaveButtonEnable = false;
                // A paper counts as expired once the current time passes ExpireDate. It counts as
                // near due from DayAllowRegister days before expiry. For example, with expiry June
                // 30 and DayAllowRegister 15, the warning shows from June 15. Both cases reveal
                // the create button.
                if (DateTime.Now > response.data.ExpireDate)
                {
                    AlertMessenger = LocalizationResourceManager.Current["PAPERINFO_MESSAGE_WARN_PAPER_SIGN_DUE"];
                    AlertMessengerColor = AppColors.RedColor;
                    CreateButtonVisible = true;
                }
                else if (response.data.ExpireDate.AddDays((-CompanyConfigurationHelper.DayAllowRegister)) <= DateTime.Now)
                {
                    AlertMessenger = LocalizationResourceManager.Current["PAPERINFO_MESSAGE_WARN_PAPER_SIGN_NEAR_DUE"];
                    AlertMessengerColor = AppColors.WarningColor;
                    CreateButtonVisible = true;
                }
            }
            else
            {
                ClearData();
            }
        }, null, null, null, true);
    }    

    /// <summary>
    /// Resets the form to insert mode. It restores the save button if a permission check hid it,
    /// and nulls OldCabSign so Validate skips the check against the previous expiry.
    /// </summary>
    private void ClearData()
    {
        CanEditPaperNumber = true;
        PaperDetail = new PaperDetailModel();
        OldCabSign = null;
        CreateButtonVisible = false;
        if (!SaveButtonVisible)
        {
            SaveButtonVisible = true;
        }
        IsUpdatePaper = false;
    }

    [RelayCommand]
    void ChangeToInsertForm()
    {

    }
}
