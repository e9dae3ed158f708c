/*
 * Backs a popup that asks for the password again before biometric login is switched on. Cancel
 * only closes the popup. Confirm validates the entry, and only on success closes the popup and
 * then broadcasts a navigation parameter. Both commands run their work through SafeExecute.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using Mopups.Services;

namespace SylaLor.Core.Features;

public partial class ConfirmPasswordViewModel : GpsViewModelBase
{
    private readonly IGpsSettingsService _gpsSettingsService;

    public ConfirmPasswordViewModel(ViewModelBaseServices baseServices, IGpsSettingsService gpsSettingsService) : base(baseServices)
    {
        _gpsSettingsService = gpsSettingsService;
    }
    [ObservableProperty]
    private ConfirmPassword confirmPassword = new ConfirmPassword();
    [RelayCommand]
    private void Cancel()
    {
        SafeExecute(async () =>
        {
            await MopupService.Instance.PopAsync();
        });
    }
    [RelayCommand]
    private void Confirm()
    {
        SafeExecute(async () =>
        {
            // On failure nothing else happens, so the popup stays open for another attempt.
            if (Validate())
            {
                await MopupService.Instance.PopAsync();

                var parameter = new PelleNix.Core.Interfaces.NavigationParameters
                {
                    { "IsEnableLoginByBiometric", true }
                };
                // Sent on the default weak-reference messenger, so any registered recipient gets
                // the IsEnableLoginByBiometric flag after the popup is gone.
                WeakReferenceMessenger.Default.Send(new PelleNix.Core.Events.NavigationParameterEvent(parameter));
            }
        });

    }
    private bool Validate()
    {
        if (!ConfirmPassword.Validator.ValidateProperties())
        {
            return false;
        }
        // The required-field check runs first, so only a filled entry is compared with the
        // password held by the settings service.
        if (!PasswordHelper.ComparePasswordEquals(ConfirmPassword.Password, _gpsSettingsService.Password))
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["LOGINBIOMETRIC_MESSAGE_WRONGPASSWORD"], 5);
            return false;
        }
        return true;
    }
}
