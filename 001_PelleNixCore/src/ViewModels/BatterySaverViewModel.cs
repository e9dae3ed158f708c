using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using CommunityToolkit.Mvvm.Input;

namespace PelleNix.Core.ViewModels
{
    /// <summary>
    /// Behind the popup that asks the user to lift the battery restriction on the app.
    /// </summary>
    public partial class BatterySaverViewModel : ViewModelBase
    {
        private readonly ISettingService _settingService;

        public BatterySaverViewModel(ViewModelBaseServices baseServices, ISettingService settingService) : base(baseServices)
        {
            _settingService = settingService;
        }

        [RelayCommand]
        void OpenBatterySaverSettings()
        {
            ServiceHelpers.GetService<IPlatformSettingsService>().OpenAppSettings();
        }

        /// <summary>
        /// Once the user ticks "read", the popup is no longer shown.
        /// </summary>
        [RelayCommand]
        void Read(object isChecked)
        {
            _settingService.IsShowPopupWhenAppUseBatteryRestricted = isChecked is not true;
        }
    }
}
