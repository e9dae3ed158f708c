/*
 * Backs a popup that creates or edits one camera channel category. The save command first
 * validates the code and name, then branches on ChannelCategoryID: 0 sends an add request and any
 * other value sends an edit request, both stamped with the current user's ID, company ID and
 * language. On success it closes the popup, broadcasts a NavigationParameterEvent carrying
 * "IsReloadCameraChannelCategory" through WeakReferenceMessenger so a listing can refresh, and
 * shows a localized success message. An InvalidNameOrCode result, or any other non-success result,
 * shows an error and leaves the popup open for correction.
 */
using PelleNix.Core.Events;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Mopups.Services;

namespace SylaLor.Core.Features
{
    public partial class ModifyCameraChannelCategoryViewModel : GpsViewModelBase
    {
        private readonly IChangeCameraChannelService _changeCameraChannelService;
        private readonly IGpsSettingsService _gpsSettingsService;


        /// <summary>
        /// Bound to the popup's inputs; the save command reads its Code, Name and
        /// ChannelCategoryID, and an ID of 0 sends it down the add path.
        /// </summary>
        [ObservableProperty]
        private CameraChannelCategoryResponse selectedCameraChannelCategory = new CameraChannelCategoryResponse();

        [ObservableProperty]
        private bool isUpdate;


        public ModifyCameraChannelCategoryViewModel(ViewModelBaseServices baseServices, IChangeCameraChannelService changeCameraChannelService, IGpsSettingsService gpsSettingsService) :
            base(baseServices)
        {
            _changeCameraChannelService = changeCameraChannelService;
            _gpsSettingsService = gpsSettingsService;
        }

        /// <summary>
        /// The RelayCommand attribute generates SaveCameraChannelCategoryCommand for the view to
        /// bind to.
        /// </summary>
        [RelayCommand]
        private void SaveCameraChannelCategory()
        {
            SafeExecute(async () =>
            {
                if (Validate())
                {
                    // The using block disposes the HUD once the request and its result handling
                    // finish, including when validation passes but the server reports a failure.
                    using (var loadingHud = new HUDService(""))
                    {
                        // Built once and shared by both branches, but only sent when the server
                        // reports Success.
                        var param = new NavigationParameters
                        {
                            { "IsReloadCameraChannelCategory",  true}
                        };

                        // Add new channel
                        if (SelectedCameraChannelCategory.ChannelCategoryID == 0)
                        {
                            // The add request carries only code, name and the caller's user,
                            // company and language, because the server assigns the new ID.
                            var request = new AddCameraChannelCategoryRequest
                            {
                                ChannelCategoryCode = SelectedCameraChannelCategory.Code,
                                ChannelCategoryName = SelectedCameraChannelCategory.Name,
                                UserID = CurrentUserGoto.UserID,
                                CompanyID = CurrentUserGoto.CompanyID,
                                LanguageID = LanguageID
                            };
                            var response = await _changeCameraChannelService.AddCameraChannelCategory(request);
                            // The popup is popped before the reload event is sent, so the listing
                            // refreshes after the popup is gone, and the success message comes
                            // last.
                            if (response.data == CameraChannelCategoryResult.Success)
                            {
                                await MopupService.Instance.PopAsync();
                                WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(param));
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ADD_SUCCESS"]);
                            }
                            else if (response.data == CameraChannelCategoryResult.InvalidNameOrCode)
                            {
                                // The server rejected the name or code as already in use; nothing
                                // is closed, so the user can edit the fields and save again.
                                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_NAME_OR_CODE_EXISTS"]);
                            }
                            else
                            {
                                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ADD_FAIL"]);
                            }
                        }
                        // Edit existing channel
                        else
                        {
                            // The category's ID, name and code are copied into the request's
                            // ChannelID, ChannelName and ChannelCode fields.
                            var request = new EditCameraChannelCategoryRequest
                            {
                                ChannelID = SelectedCameraChannelCategory.ChannelCategoryID,
                                UserID = CurrentUserGoto.UserID,
                                CompanyID = CurrentUserGoto.CompanyID,
                                ChannelName = SelectedCameraChannelCategory.Name,
                                ChannelCode = SelectedCameraChannelCategory.Code,
                                LanguageID = LanguageID
                            };
                            var response = await _changeCameraChannelService.EditCameraChannelCategory(request);
                            if (response.data == CameraChannelCategoryResult.Success)
                            {
                                await MopupService.Instance.PopAsync();
                                WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(param));
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_EDIT_SUCCESS"]);
                            }
                            else if (response.data == CameraChannelCategoryResult.InvalidNameOrCode)
                            {
                                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_NAME_OR_CODE_EXISTS"]);
                            }
                            else
                            {
                                // Covers every result other than Success and InvalidNameOrCode.
                                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_EDIT_FAIL"]);
                            }
                        }
                    }
                }

            });
        }

        /// <summary>
        /// Checks run in a fixed order (code empty, code characters, name empty, name characters)
        /// and return at the first failure, so only one message shows. For example, Code "A/1" with
        /// an empty Name reports only the code's invalid character.
        /// </summary>
        private bool Validate()
        {
            // IsNullOrEmpty lets a whitespace-only value such as "  " through; that value then
            // only has to pass the character check.
            if (string.IsNullOrEmpty(SelectedCameraChannelCategory.Code))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_INPUT_CODE"]);
                return false;
            }
            if (CheckDangerousChar(SelectedCameraChannelCategory.Code))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_CODE_INVALID_CHAR"]);
                return false;
            }
            if (string.IsNullOrEmpty(SelectedCameraChannelCategory.Name))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_INPUT_NAME"]);
                return false;
            }
            if (CheckDangerousChar(SelectedCameraChannelCategory.Name))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_NAME_INVALID_CHAR"]);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true if the string contains any of eight characters: square brackets, single or
        /// double quote, angle brackets, slash or ampersand. For example, "Cam&lt;1&gt;" returns
        /// true at "&lt;", while "Cam-1" returns false. Validate calls it only after its empty
        /// check, so str is not null here.
        /// </summary>
        private bool CheckDangerousChar(string str)
        {
            string[] badStrings = { "[", "'", "\"", "<", ">", "/", "&", "]" };
            foreach (string badString in badStrings.Select(x => x.ToString()))
            {
                if (str.Contains(badString))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Closes the popup without sending the reload event, so the listing is not refreshed.
        /// </summary>
        [RelayCommand]
        private void ClosePopup()
        {
            SafeExecute(async () =>
            {
                await MopupService.Instance.PopAsync();
            });
        }
    }
}
