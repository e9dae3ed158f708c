/*
 * Backs the settings screen. Initialize reads the biometric-login flag, checks whether the device
 * supports biometrics, builds the user-setting toggles and route-time choices from
 * MobileUserSettingHelper, and lists the available languages. Edits mark Configuration items as
 * changed through their PropertyChanged events. When the view model is destroyed, SaveSettings
 * writes those items and any route-time change locally, then sends them to the user service.
 * Biometric login is turned off here after a confirmation, while turning it on starts in
 * ConfirmPasswordPopup and is completed in OnNavigatedParameter.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Core.Events;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Mopups.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace SylaLor.Core.Features
{
    public partial class SettingsViewModel : GpsViewModelBase
    {
        readonly ILocalizationResourceManager _resourceManager;
        /// <summary>
        /// Holds the persisted biometric-login flag and the current language; both are written
        /// whenever this class changes them.
        /// </summary>
        readonly IGpsSettingsService _gpsSettingsService;
        readonly IUserService _userService;

        /// <summary>
        /// Mirrors _gpsSettingsService.IsEnableLoginByBiometric; this class always sets both
        /// together.
        /// </summary>
        [ObservableProperty]
        private bool isEnableLoginByBiometric;

        /// <summary>
        /// Stays false unless MobileSettingHelper.UseBiometricAuthentication is on and the device
        /// check reports support.
        /// </summary>
        [ObservableProperty]
        private bool isDeviceSupportBiometric;

        /// <summary>
        /// Each item's Name is the key passed to MobileUserSettingHelper.Set on save, and its Value
        /// holds a bool as text from ToString, such as "True".
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<Configuration> _mobileUserSettings;

        /// <summary>
        /// When false at save time, a stored positive RouteSettingTime is reset to 0.
        /// </summary>
        [ObservableProperty]
        public bool _isEnableRouteSettingTime;

        /// <summary>
        /// Five choices whose ID matches the number stored in
        /// MobileUserSettingHelper.RouteSettingTime; the checked one is saved while
        /// IsEnableRouteSettingTime is true.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<RouteSettingTime> _routeSettingTimes;

        /// <summary>
        /// Starts empty and is replaced by GetAllLanguage only when Locale.All has entries.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<LanguageModel> _listLanguage = new ObservableCollection<LanguageModel>();

        public SettingsViewModel(ViewModelBaseServices baseServices,
                             ILocalizationResourceManager resourceManager,
                             IUserService userService,
                             IGpsSettingsService gpsSettingsService) : base(baseServices)
        {
            _resourceManager = resourceManager;
            _gpsSettingsService = gpsSettingsService;
            _userService = userService;
        }

        /// <summary>
        /// GetBiometricStatusByDevice is async void, so the settings list and languages are built
        /// without waiting for the device check.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            IsEnableLoginByBiometric = _gpsSettingsService.IsEnableLoginByBiometric;
            GetBiometricStatusByDevice();

            GetListSettings();
            GetAllLanguage();
        }

        /// <summary>
        /// Navigation that carries the IsEnableLoginByBiometric key, whatever its value, turns
        /// biometric login on in both the property and the service and shows a success message that
        /// is not awaited.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters != null)
            {
                if (parameters.ContainsKey("IsEnableLoginByBiometric"))
                {
                    IsEnableLoginByBiometric = true;
                    _gpsSettingsService.IsEnableLoginByBiometric = true;

                    _dialogpopup.ShowMessageDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                                                        LocalizationResourceManager.Current["LOGINBIOMETRIC_LABEL_TURNONBIOMETRIC_SUCCESS"]);
                }
            }
        }

        /// <summary>
        /// Settings are persisted only here, when the page is torn down, not on each toggle.
        /// </summary>
        public override void OnDestroy()
        {
            SaveSettings();
        }

        async void GetBiometricStatusByDevice()
        {
            if (MobileSettingHelper.UseBiometricAuthentication)
            {
                IsDeviceSupportBiometric = await BiometricHelper.GetBiometricStatusByDevice();
            }
        }

        /// <summary>
        /// Acts on the current state: when off, it opens ConfirmPasswordPopup and leaves the flag
        /// unchanged; when on, it asks for confirmation and clears the flag in the property and the
        /// service only if the user confirms.
        /// </summary>
        [RelayCommand]
        void ToogleLoginByBiometricSwitch()
        {
            SafeExecute(async () =>
            {
                if (!IsEnableLoginByBiometric)
                {
                    ConfirmPasswordPopup confirmPasswordPopup = new ConfirmPasswordPopup();
                    await MopupService.Instance.PushAsync(confirmPasswordPopup, true);
                }
                else
                {
                    bool isConfirm = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                                                             LocalizationResourceManager.Current["LOGINBIOMETRIC_LABEL_TURNOFFBIOMETRIC_CONFIRM"],
                                                             LocalizationResourceManager.Current["COMMON_LABEL_CONFIRM"]);
                    if (isConfirm)
                    {
                        await _dialogpopup.ShowMessageDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                                                        LocalizationResourceManager.Current["LOGINBIOMETRIC_LABEL_TURNOFFBIOMETRIC_SUCCESS"]);
                        IsEnableLoginByBiometric = false;
                        _gpsSettingsService.IsEnableLoginByBiometric = false;
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilds both collections from the stored values, so each call replaces the items
        /// together with their IsChanged marks.
        /// </summary>
        void GetListSettings()
        {
            MobileUserSettings = new ObservableCollection<Configuration>
            {
                new()
                {
                    Name = "EnableShowCluster",
                    Display = _resourceManager["SETTINGS_LABEL_ENABLESHOWCLUSTER"],
                    Value = MobileUserSettingHelper.EnableShowCluster.ToString()
                },
                new()
                {
                    Name = "ShowNotification",
                    Display = _resourceManager["SETTINGS_LABEL_SHOWNOTIFICATION"],
                    Value = MobileUserSettingHelper.ShowNotification.ToString()
                },
                new()
                {
                    Name = "UseViewAllCar",
                    Display = _resourceManager["SETTINGS_LABEL_USEVIEWALLCAR"],
                    Value = MobileUserSettingHelper.UseViewAllCar.ToString()
                },
                new()
                {
                    Name = "GoogleDirection",
                    Display = _resourceManager["SETTINGS_LABEL_ROUTE_DIRECTION_GGMAP"],
                    Value = MobileUserSettingHelper.GoogleDirection.ToString()
                },
            };

            // IDs 0 to 4 are the numbers stored in RouteSettingTime.
            List<RouteSettingTime> tempList = new List<RouteSettingTime>()
            {
                new() { ID = 0, Name = "1H" },
                new() { ID = 1, Name = "4H" },
                new() { ID = 2, Name = "8H" },
                new() { ID = 3, Name = "24H" },
                new() { ID = 4, Name = "Khác" }
            };
            // A stored value above 0 enables the route time and checks the entry with that ID, for
            // example 2 checks "8H"; a value with no matching ID leaves none checked. Otherwise
            // the last entry is checked.
            if (MobileUserSettingHelper.RouteSettingTime > 0)
            {
                IsEnableRouteSettingTime = true;
                var temp = tempList.FirstOrDefault(x => x.ID == MobileUserSettingHelper.RouteSettingTime);
                if (temp != null)
                {
                    temp.IsChecked = true;
                }
            }
            else
            {
                tempList.Last().IsChecked = true;
            }
            RouteSettingTimes = new ObservableCollection<RouteSettingTime>(tempList);

            // Subscribing before InvokeConfigNameChanged lets later Value edits set IsChanged,
            // which is how SaveSettings finds the item.
            foreach (var item in MobileUserSettings)
            {
                item.PropertyChanged += Item_PropertyChanged;
                item.InvokeConfigNameChanged();
            }
        }

        /// <summary>
        /// Only a change to Value marks an item as changed; other property changes are ignored.
        /// </summary>
        private void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Value"))
            {
                (sender as Configuration).IsChanged = true;
            }
        }

        /// <summary>
        /// Collects the marked items plus a generated RouteSettingTime entry, writes each locally,
        /// then sends the whole list to the user service for CurrentUserGoto.UserID.
        /// </summary>
        private async void SaveSettings()
        {
            List<Configuration> changeList = MobileUserSettings.ToList().ToList().FindAll(s => s.IsChanged);

            // Disabled with a stored positive value adds Value "0"; enabled adds the checked ID
            // only when it differs from the stored one, for example stored 1 and checked 3 adds
            // "3".
            if (!IsEnableRouteSettingTime)
            {
                if (MobileUserSettingHelper.RouteSettingTime > 0)
                {
                    changeList.Add(new Configuration { Name = "RouteSettingTime", Value = "0" });
                }
            }
            else
            {
                RouteSettingTime temp = RouteSettingTimes.FirstOrDefault(x => x.IsChecked);
                if (temp != null && MobileUserSettingHelper.RouteSettingTime != temp.ID)
                {
                    changeList.Add(new Configuration { Name = "RouteSettingTime", Value = temp.ID.ToString() });
                }
            }

            if (changeList != null && changeList.Count > 0)
            {
                bool isRefeshPage = false;
                // Local values are written before the server call, so they stay applied when the
                // request returns false or null.
                foreach (var item in changeList)
                {
                    MobileUserSettingHelper.Set(item.Name, item.Value);
                    // A cluster setting change is the only one that asks for a page reload.
                    if (item.Name == "EnableShowCluster")
                    {
                        isRefeshPage = true;
                    }
                }
                ResponseBase<bool> objUpdateUserSettings = await _userService.SetUserSettings(new UserSettingsRequest()
                {
                    UserID = CurrentUserGoto.UserID,
                    ListUserSettings = changeList,
                    ExecutedByUser = CurrentUserGoto.UserID
                });

                // The reload message is sent only when the server reports success and the cluster
                // setting was among the changes.
                if (objUpdateUserSettings != null && objUpdateUserSettings.data)
                {
                    if (isRefeshPage)
                    {
                        WeakReferenceMessenger.Default.Send(new OnReloadPageEvent(true));
                    }
                }
            }
        }

        /// <summary>
        /// Ignores a null item. Otherwise it switches the UI culture, persists the chosen locale,
        /// selects only languages whose Code matches, and broadcasts a language reload.
        /// </summary>
        [RelayCommand]
        void PushToSettingLanguage(LanguageModel item)
        {
            SafeExecute(() =>
            {
                if (item != null)
                {
                    _resourceManager.CurrentCulture = new CultureInfo(item.Code);
                    _gpsSettingsService.CurrentLanguage = new Locale() { Code = item.Code, Icon = item.Icon, Id = item.Id, Name = item.Name };
                    foreach (var local in ListLanguage)
                    {
                        if (local.Code == item.Code)
                        {
                            local.IsSelected = true;
                        }
                        else
                        {
                            local.IsSelected = false;
                        }
                        local.InvokeLanguageChanged();
                    }
                    WeakReferenceMessenger.Default.Send(new OnReloadLanguageEvent(true));
                    // Rebuilding after the culture switch re-reads the labels in the new language
                    // and re-reads the stored values.
                    GetListSettings();
                }
            });
        }

        [RelayCommand]
        void PushToSettingReceiveAlert()
        {
            SafeExecute(async () =>
            {
                await _navigationService.NavigateAsync("NavigationPage/AlertConfigPage", null, true, true);
            });
        }

        [RelayCommand]
        void PushToSettingDefaultLocation()
        {
            SafeExecute(async () =>
            {
                await _navigationService.NavigateAsync("NavigationPage/SelectDefaultLocationPage", null, true, true);
            });
        }

        /// <summary>
        /// A language is selected when the current culture's Name equals its Code exactly, so
        /// culture "en-US" does not match code "en"; with no current culture none is selected.
        /// </summary>
        public void GetAllLanguage()
        {
            var listLocale = Locale.All.ToObservableCollection();
            if (listLocale != null && listLocale.Count > 0)
            {
                ListLanguage = new ObservableCollection<LanguageModel>();
                foreach (var local in listLocale)
                {
                    ListLanguage.Add(new LanguageModel()
                    {
                        Code = local.Code,
                        Icon = local.Icon,
                        Id = local.Id,
                        Name = local.Name,
                        IsSelected = _resourceManager.CurrentCulture != null && _resourceManager.CurrentCulture.Name == local.Code
                    });
                }
            }
        }
    }
}
