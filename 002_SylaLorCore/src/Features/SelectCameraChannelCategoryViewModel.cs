/*
 * Backs a page that lists camera channel categories for the current company and language and lets
 * the user pick, search, add, edit or delete them. The full server list is kept in
 * ListCameraChannelCategoryOrigin, and the bound ListCameraChannelCategory holds what is shown,
 * either the whole list or a search result. Add and edit push ModifyCameraChannelCategoryPopup,
 * whose save sends "IsReloadCameraChannelCategory" on success; OnNavigatedParameter reloads the
 * list when that key is present. Tapping an item navigates back with the chosen category and the
 * vehicle camera config the page was opened with. Add, edit and delete are each gated by a
 * permission check, and a denial shows a localized error.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Mopups.Services;
using Syncfusion.Maui.ListView;
using System.Collections.ObjectModel;

namespace SylaLor.Core.Features
{
    public partial class SelectCameraChannelCategoryViewModel : GpsViewModelBase
    {
        private readonly IChangeCameraChannelService _changeCameraChannelService;
        private readonly IGpsSettingsService _gpsSettingsService;
        /// <summary>
        /// Source for the pending search; each new keystroke cancels the previous one and replaces
        /// it.
        /// </summary>
        CancellationTokenSource cts;

        /// <summary>
        /// Received in Initialize and held only to be returned on selection, so the caller gets the
        /// config back together with the chosen category.
        /// </summary>
        CameraConfig SelectedVehicleCameraConfig = new CameraConfig();
        /// <summary>
        /// Unfiltered copy from the last load; Search filters from it, so clearing the search text
        /// restores all items without a server call.
        /// </summary>
        List<CameraChannelCategoryResponse> ListCameraChannelCategoryOrigin = new List<CameraChannelCategoryResponse>();
        [ObservableProperty]
        private ObservableCollection<CameraChannelCategoryResponse> listCameraChannelCategory = new ObservableCollection<CameraChannelCategoryResponse>();


        public SelectCameraChannelCategoryViewModel(ViewModelBaseServices baseServices, IChangeCameraChannelService changeCameraChannelService, IGpsSettingsService gpsSettingsService) :
            base(baseServices)
        {
            _changeCameraChannelService = changeCameraChannelService;
            _gpsSettingsService = gpsSettingsService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Replaces the default only if the key exists and holds a CameraConfig; otherwise the
            // empty CameraConfig stays and is what selection returns.
            if (parameters.ContainsKey("VehicleCameraConfig") && parameters.TryGetValue<CameraConfig>("VehicleCameraConfig", out var CameraConfigCategory))
            {
                SelectedVehicleCameraConfig = CameraConfigCategory;
            }

            GetListCameraChannelCategory();
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Only the key's presence is checked, not its value.
            if (parameters.ContainsKey("IsReloadCameraChannelCategory"))
            {
                GetListCameraChannelCategory();
            }
        }


        [RelayCommand]
        private void DeleteCameraChannelCategory(object obj)
        {
            SafeExecute(async () =>
            {
                // Any command parameter that is null or not a CameraChannelCategoryResponse is
                // ignored without a message.
                if (obj != null)
                {
                    if (obj is CameraChannelCategoryResponse selected)
                    {
                        // A denied permission shows an error before any confirmation dialog
                        // appears.
                        if (CheckPermision(1418))
                        {
                            var result = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_TITLE_DELETE_CONFIRM"], LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_CONFIRM_DELETE_CHANNEL"]);
                            if (result)
                            {
                                var request = new DeleteCameraChannelCategoryRequest
                                {
                                    ChannelId = selected.ChannelCategoryID,
                                    UserID = CurrentUserGoto.UserID,
                                    CompanyID = CurrentUserGoto.CompanyID,
                                };
                                var response = await _changeCameraChannelService.DeleteCameraChannelCategory(request);
                                // On success the list is reloaded from the server instead of
                                // removing the item locally. A category still assigned to a camera
                                // gets its own error message, and the list stays unchanged.
                                if (response.data == CameraChannelCategoryResult.Success)
                                {
                                    GetListCameraChannelCategory();
                                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_DELETE_SUCCESS"]);
                                }
                                else if (response.data == CameraChannelCategoryResult.ChannelIsAssignedToCamera)
                                {
                                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_CHANNEL_ASSIGNED"]);
                                }
                                else
                                {
                                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_DELETE_FAIL"]);
                                }

                            }
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_NO_PERMISSION_DELETE"]);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Loads with a loading indicator and then replaces both the stored and the shown list. Any
        /// search text still in the box stops filtering the shown list until the next keystroke.
        /// </summary>
        private void GetListCameraChannelCategory()
        {
            RunOnBackground(async () =>
            {
                return await _changeCameraChannelService.GetListCameraChannelCategory(CurrentUserGoto.CompanyID, LanguageID);
            }, (response) =>
            {
                ListCameraChannelCategoryOrigin = response.data;
                ListCameraChannelCategory = ListCameraChannelCategoryOrigin.ToObservableCollection();
            },
            isShowLoading: true);
        }

        [RelayCommand]
        private void SelectCameraChannelCategory(ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                // DataItem is the tapped row; taps on anything other than a category do nothing.
                if (args.DataItem is CameraChannelCategoryResponse selected)
                {
                    var param = new NavigationParameters
                    {
                        { "CameraChannelCategory",  selected},
                        { "VehicleCameraConfig",  SelectedVehicleCameraConfig},
                    };

                    await _navigationService.GoBackAsync(param);
                }
            });
        }

        [RelayCommand]
        private void Search(Microsoft.Maui.Controls.TextChangedEventArgs args)
        {
            // Cancelling the previous delay makes it throw, so its filter never runs. If "a" and
            // "b" are typed within 500 ms, only the search for the full text after "b" completes.
            if (cts != null)
            {
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();
            RunOnBackground(async () =>
            {
                await Task.Delay(500, cts.Token);
                // Empty or whitespace text shows a copy of the whole list. Otherwise only items
                // whose Name is non-null and matches through UnSignContains are kept, and Code is
                // not searched.
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                    return ListCameraChannelCategoryOrigin.ToList();
                else
                    return ListCameraChannelCategoryOrigin.FindAll(x => x.Name != null && x.Name.UnSignContains(args.NewTextValue));
            }, (response) =>
            {
                ListCameraChannelCategory = response.ToObservableCollection();
            });

        }

        [RelayCommand]
        private void AddCameraChannelCategory()
        {
            SafeExecute(async () =>
            {
                // Passes a new, empty response where edit passes the tapped item, so the popup
                // opens blank.
                if (CheckPermision(1416))
                {
                    var popup = new ModifyCameraChannelCategoryPopup(new CameraChannelCategoryResponse());
                    await MopupService.Instance.PushAsync(popup);
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_NO_PERMISSION_ADD"]);
                }
            });
        }

        [RelayCommand]
        private void EditCameraChannelCategory(object obj)
        {
            SafeExecute(async () =>
            {
                if (obj != null)
                {
                    if (obj is CameraChannelCategoryResponse selected)
                    {
                        if (CheckPermision(1417))
                        {
                            // Passes the tapped item itself to the popup; the popup's save then
                            // triggers a reload of this list through the reload key.
                            var popup = new ModifyCameraChannelCategoryPopup(selected);
                            await MopupService.Instance.PushAsync(popup);
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_NO_PERMISSION_EDIT"]);
                        }
                    }
                }
            });
        }
    }
}
