/*
 * Lets a user set the category, image flag and video flag for each camera channel of one vehicle.
 * OnNavigatedParameter is the entry point. A "VehicleCamera" parameter sets SelectedVehicle and
 * loads its channel list from the service. A category brought back for one channel is written into
 * the loaded list without saving. Save and reset go to the server after a permission check, and
 * the other commands open lookup, copy, category and photo pages. IsEnabledActionButton is
 * recomputed after every local change, while IsShowCopyButton is recomputed only after a load or a
 * successful save.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static PelleNix.Core.App;
using PelleNix.Service.Utilities;

namespace SylaLor.Core.Features
{
    public partial class VehicleCameraConfigViewModel : GpsViewModelBase
    {
        #region [Fields]
        readonly IChangeCameraChannelService _changeCameraChannelService;
        readonly IGpsSettingsService _gpsSettingsService;
        readonly IMapper _mapper;

        #endregion

        #region [Properties]
        /// <summary>
        /// Supplies VehicleId to every request and is passed on to the copy page; it is set only
        /// from the "VehicleCamera" parameter.
        /// </summary>
        [ObservableProperty]
        VehicleCameraModel selectedVehicle = new();

        /// <summary>
        /// Holds ListConfig plus the CountImageChannel and CountVideoChannel limits that Validate
        /// checks. It is replaced as a whole after each load, but UpdateCameraChannelCategory edits
        /// its entries in place.
        /// </summary>
        [ObservableProperty]
        VehicleCameraConfigResponse listVehicleCameraConfig = new();

        [ObservableProperty]
        bool isEnabledActionButton;

        [ObservableProperty]
        bool isShowCopyButton;

        ObservableCollection<VehicleOnline> listVehicle = new();

        #endregion

        #region [Constructors]

        public VehicleCameraConfigViewModel(ViewModelBaseServices baseServices,
            IChangeCameraChannelService changeCameraChannelService, IGpsSettingsService gpsSettingsService,
            IMapper mapper) : base(baseServices)
        {
            _changeCameraChannelService = changeCameraChannelService;
            _gpsSettingsService = gpsSettingsService;
            _mapper = mapper;
        }
        #endregion

        /// <summary>
        /// The "VehicleCamera" key starts a fresh load. A navigation that carries both
        /// "CameraChannelCategory" and "VehicleCameraConfig" instead applies the chosen category
        /// locally, and nothing is sent to the server until save.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey("VehicleCamera") &&
                parameters.TryGetValue("VehicleCamera", out VehicleCameraModel vehicleCamera))
            {
                SelectedVehicle = vehicleCamera;
                GetListVehicleCameraConfig();

            }
            else if (parameters.ContainsKey("CameraChannelCategory")
                && parameters.TryGetValue("CameraChannelCategory", out CameraChannelCategoryResponse cameraChannelCategory)
                && parameters.ContainsKey("VehicleCameraConfig")
                && parameters.TryGetValue("VehicleCameraConfig", out CameraConfig vehicleCameraConfig))
            {
                UpdateCameraChannelCategory(cameraChannelCategory, vehicleCameraConfig);
            }
        }

        [RelayCommand]
        void ResetVehicleCameraConfig()
        {
            SafeExecute(async () =>
            {
                // Reset needs the same permission check as saving; without it the error is shown
                // and no dialog opens.
                if (!CheckPermision(1420))
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_NO_PERMISSION_EDIT_CONFIG"], 5);
                    return;
                }

                bool confirmResetConfig = await _dialogpopup.ShowConfirmationDialogAsync(
                                              LocalizationResourceManager.Current[key: "COMMON_TITLE_DELETE_CONFIRM"],
                                              LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_CONFIRM_RESET_CONFIG"],
                                              (string)null);

                // Declining the confirmation leaves both the server and the local list untouched.
                if (!confirmResetConfig) return;

                var resetConfigRequest = new DeleteVehicleCameraConfigRequest
                {
                    VehicleId = SelectedVehicle.VehicleId,
                    CompanyID = CurrentUserGoto.CompanyID,
                    XNCode = CurrentUserGoto.XNCode,
                    UserID = CurrentUserGoto.UserID,
                };

                var resetConfigResponse = await _changeCameraChannelService.ResetVehicleCameraConfig(resetConfigRequest);

                // On success the list is reloaded from the server rather than cleared locally, so
                // it shows what the server now holds, and both button flags are recomputed in that
                // load.
                if (resetConfigResponse.data)
                {
                    GetListVehicleCameraConfig();

                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_RESET_SUCCESS"], 5);
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_RESET_FAIL"], 5);
                }
            });
        }

        /// <summary>
        /// Finds the entry by Channel number, so the returned CameraConfig need not be the same
        /// object as the one in the list. If no channel matches, nothing changes and the save flag
        /// is not recomputed.
        /// </summary>
        void UpdateCameraChannelCategory(CameraChannelCategoryResponse selectedCameraChannelCategory, CameraConfig selectedVehicleCameraConfig)
        {
            var cameraConfigToUpdate = ListVehicleCameraConfig.ListConfig.FirstOrDefault(x => x.Channel == selectedVehicleCameraConfig.Channel);
            if (cameraConfigToUpdate != null)
            {
                cameraConfigToUpdate.ChannelCategoryID = selectedCameraChannelCategory.ChannelCategoryID;
                cameraConfigToUpdate.ChannelCategoryName = selectedCameraChannelCategory.Name;

                CalculateSaveButonStatus();
            }
        }

        /// <summary>
        /// Runs the request in the background and applies the result in the callback. If ListConfig
        /// comes back null, the previous list and both flags are kept.
        /// </summary>
        void GetListVehicleCameraConfig()
        {
            RunOnBackground(async () =>
            {
                var body = new VehicleCameraConfigRequest
                {
                    VehicleId = SelectedVehicle.VehicleId,
                    CompanyID = CurrentUserGoto.CompanyID,
                    XNCode = CurrentUserGoto.XNCode,
                    LanguageID = LanguageID,
                    AppID = PelleNix.Core.App.AppType
                };
                return await _changeCameraChannelService.GetListVehicleCameraConfig(body);
            },
          response =>
          {
              if (response.data.ListConfig != null)
              {
                  foreach (var x in response.data.ListConfig)
                  {
                      // Empty or null previews get the default avatar URL, so each loaded entry
                      // has an image for ViewImage to open.
                      x.PreviewImage = string.IsNullOrEmpty(x.PreviewImage) ? MobileSettingHelper.UrlAvatarDefault : x.PreviewImage;
                  }

                  // Sorted ascending before assignment, so channels returned as 3, 1, 2 are shown
                  // as 1, 2, 3.
                  response.data.ListConfig = response.data.ListConfig.OrderBy(x => x.Channel).ToList();

                  ListVehicleCameraConfig = response.data;
                  // The flags are computed after the assignment because they read the new list.
                  CalculateCopyButonStatus();

                  CalculateSaveButonStatus();
              }
          });
        }

        [RelayCommand]
        void SaveVehicleCameraConfig()
        {
            SafeExecute(async () =>
            {
                // The steps run in a fixed order: permission check, then Validate, then the
                // request under a HUD. Validate shows its own error, so a false result needs no
                // message here.
                if (CheckPermision(1420))
                {
                    if (Validate())
                    {
                        using (new HUDService(""))
                        {
                            // The whole list is sent, not only the changed channels. Only Channel,
                            // ChannelCategoryID, IsImage and IsVideo are copied, so names and
                            // preview images stay on the client.
                            var configs = new List<VehicleCameraConfig>();
                            foreach (var config in ListVehicleCameraConfig.ListConfig)
                            {
                                configs.Add(new VehicleCameraConfig
                                {
                                    Channel = config.Channel,
                                    ChannelCategoryID = config.ChannelCategoryID,
                                    IsImage = config.IsImage,
                                    IsVideo = config.IsVideo
                                });
                            }

                            var saveConfigRequest = new AddVehicleCameraConfigRequest
                            {
                                VehicleId = SelectedVehicle.VehicleId,
                                CompanyID = CurrentUserGoto.CompanyID,
                                XNCode = CurrentUserGoto.XNCode,
                                UserID = CurrentUserGoto.UserID,
                                ListConfig = configs
                            };

                            var saveConfigResponse = await _changeCameraChannelService.SaveVehicleCameraConfig(saveConfigRequest);
                            if (saveConfigResponse.data)
                            {
                                // Only the copy flag is recomputed after a save, because the list
                                // just saved is now the server's state.
                                CalculateCopyButonStatus();

                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_SAVE_CONFIG_SUCCESS"], 5);
                            }
                            else
                            {
                                _displayMessage.ShowMessageError(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_SAVE_CONFIG_FAIL"], 5);
                            }
                        }
                    }
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_NO_PERMISSION_EDIT_CONFIG"], 5);
                }
            });
        }

        [RelayCommand]
        void SelectCameraChannelCategory(object obj)
        {
            SafeExecute(async () =>
            {
                if (obj != null && obj is CameraConfig vehicleCameraConfig)
                {
                    if (CheckPermision(1415))
                    {
                        // The tapped channel goes under "VehicleCameraConfig", the same key
                        // OnNavigatedParameter later looks for together with
                        // "CameraChannelCategory".
                        NavigationParameters navigationParameters = new NavigationParameters
                        {
                            { "VehicleCameraConfig", vehicleCameraConfig}
                        };

                        await _navigationService.NavigateAsync("NavigationPage/SelectCameraChannelCategoryPage", navigationParameters, true, true);
                    }
                    else
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_NO_PERMISSION_VIEW"], 5);
                    }
                }
            });
        }

        /// <summary>
        /// A channel's preview tapped: its image in the photo browser.
        /// </summary>
        [RelayCommand]
        void ViewImage(object obj)
        {
            SafeExecute(async () =>
            {
                // Acts only on a CameraConfig whose PreviewImage is non-null and non-empty, and
                // opens the photo browser with that single image.
                if (obj is CameraConfig { PreviewImage: { Length: > 0 } preview })
                {
                    await PelleNix.Core.Helpers.PhotoHelper.ViewPhotoAsync(new List<string>() { preview });
                }
            });
        }

        [RelayCommand]
        void SelectSupportVehicle()
        {
            SafeExecute(async () =>
            {
                await _navigationService.NavigateAsync("NavigationPage/VehicleCameraLookUpPage", null, true, true);
            });
        }

        [RelayCommand]
        void PushCopyVehicleCameraConfigPage()
        {
            SafeExecute(async () =>
            {
                // The current vehicle is passed on, so the copy page receives the vehicle whose
                // configuration is being edited.
                NavigationParameters navigationParameters = new NavigationParameters
                            {
                                { "VehicleCamera", SelectedVehicle}
                            };

                await _navigationService.NavigateAsync("NavigationPage/SelectCopyVehicleCameraConfigPage", navigationParameters, true, true);
            });
        }

        [RelayCommand]
        void CheckImage(object obj)
        {
            // Neither flag on the channel is changed here. An argument that is not a CameraConfig
            // does nothing, and otherwise only the save-button state is recomputed from the list's
            // current values.
            SafeExecute(() =>
            {
                if (obj != null && obj is CameraConfig vehicleCameraConfig)
                {
                    CalculateSaveButonStatus();
                }
            });
        }

        [RelayCommand]
        void CheckVideo(object obj)
        {
            // Same as CheckImage: only the save-button state is recomputed.
            SafeExecute(() =>
            {
                if (obj != null && obj is CameraConfig vehicleCameraConfig)
                {
                    CalculateSaveButonStatus();
                }
            });
        }

        void CalculateSaveButonStatus()
        {
            // True if any channel has a category name other than the empty string, or has image or
            // video set. A channel with name "" and IsImage true is enough, while an empty list
            // gives false. A null name counts as set because only "" is compared.
            IsEnabledActionButton = ListVehicleCameraConfig.ListConfig.Any(x => x.ChannelCategoryName != string.Empty || x.IsImage || x.IsVideo);
        }

        void CalculateCopyButonStatus()
        {
            // Uses the same rule as the save flag but is called only after a load or a successful
            // save, so it follows the server's state rather than unsaved edits.
            IsShowCopyButton = ListVehicleCameraConfig.ListConfig.Any(x => x.ChannelCategoryName != string.Empty || x.IsImage || x.IsVideo);
        }

        bool Validate()
        {
            // With CountImageChannel 2, three ticked image channels give 3 > 2 and fail. Exactly 2
            // passes, and the video limit is checked only after the image limit passes.
            if (ListVehicleCameraConfig.ListConfig.Count(x => x.IsImage) > ListVehicleCameraConfig.CountImageChannel)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_ERROR_MAX_IMAGE_CHANNEL_SELECTED"], 5);
                return false;
            }

            if (ListVehicleCameraConfig.ListConfig.Count(x => x.IsVideo) > ListVehicleCameraConfig.CountVideoChannel)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_MESSAGE_ERROR_MAX_VIDEO_CHANNEL_SELECTED"], 5);
                return false;
            }

            return true;
        }
    }
}
