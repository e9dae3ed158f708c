/*
 * Shows the current user's company drivers, lets the user filter them by typed text and view an
 * avatar, and opens the add, edit and delete flows. GetListDriver loads the drivers in the
 * background, maps them, puts a default avatar URL in place of empty images, and stores the result
 * both as an unfiltered copy and as the bound list. Search filters only that stored copy, so it
 * reflects the last load. Initialization, a successful delete and returning with the
 * "IsReloadDriver" key each start a fresh load, and add and edit share one modify page told apart
 * by the "IsUpdateDriver" flag.
 */
using PelleNix.Core.Extension;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.ListView;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Helpers;

namespace SylaLor.Core.Features
{
    public partial class ListDriverViewModel : GpsViewModelBase
    {
        #region Fields
        private readonly IDriverService _driverService;
        private readonly IMapper _mapper;
        /// <summary>
        /// Source of the pending search's token; each new keystroke cancels the previous one and
        /// replaces it, so only the latest text is filtered.
        /// </summary>
        CancellationTokenSource cts;
        #endregion Fields

        #region Properties
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.ListDriverPage;
        /// <summary>
        /// Bound to the view and replaced wholesale on each load or search rather than edited in
        /// place.
        /// </summary>
        [ObservableProperty] private ObservableCollection<DriverInfoModel> listDriver = new();
        /// <summary>
        /// Full result of the last load; searches read from it but never change it.
        /// </summary>
        List<DriverInfoModel> ListDriverOrigin = new();
        #endregion Properties

        #region Constructor
        public ListDriverViewModel(ViewModelBaseServices baseServices, IDriverService driverService, IMapper mapper) : base(baseServices)
        {
            _driverService = driverService;
            _mapper = mapper;
        }
        #endregion Constructor

        #region Local Methods
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // First load happens here, before any search can run against the empty starting list.
            GetListDriver();
        }
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // Only the presence of the key matters; its value is never read.
            if (parameters.ContainsKey("IsReloadDriver"))
            {
                GetListDriver();
            }
        }

        [RelayCommand]
        private void ViewAvatar(object obj)
        {
            SafeExecute(async () =>
            {
                if (obj != null)
                {
                    DriverInfoModel item = obj as DriverInfoModel;
                    if (item != null)
                    {
                        string sourceImg = item.DriverImage;
                        // The viewer gets a one-item list and starts at index 0.
                        await PhotoHelper.ViewPhotoAsync(new List<string>() { sourceImg }, 0);
                    }
                }
                return;
            });
        }

        #region Call Api
        private void GetListDriver()
        {
            RunOnBackground(async () =>
            {
                // The request is limited to the logged-in user's company.
                return await _driverService.GetListDriver(CurrentUserGoto.CompanyID);
            }, response =>
            {
                var listAllDrivers = _mapper.MapListProperties<DriverInfoModel>(response.data);
                foreach (var driverObj in listAllDrivers)
                {
                    // A null or empty image becomes the configured default avatar URL; any other
                    // value is kept as it is.
                    driverObj.DriverImage = string.IsNullOrEmpty(driverObj.DriverImage) ? MobileSettingHelper.UrlAvatarDefault : driverObj.DriverImage ?? "";
                }
                // The copy is set before the bound list so later searches filter the new data; any
                // search text still in the box is not reapplied, so the full list shows.
                ListDriverOrigin = listAllDrivers;
                ListDriver = ListDriverOrigin.ToObservableCollection();
            });
        }
        #endregion Call Api

        #region Event Handler
        [RelayCommand]
        private void SearchDriver(TextChangedEventArgs args)
        {
            if (cts != null)
            {
                // Cancelling ends the earlier 500 ms delay early. For example, typing "a" then "b"
                // within 500 ms cancels the wait for "a", so only "ab" is filtered.
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();
            RunOnBackground(async () =>
            {
                await Task.Delay(500, cts.Token);

                // Blank or whitespace text returns a copy of the whole list.
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                {
                    return ListDriverOrigin.ToList();
                }

                // A driver matches if UnSignContains holds for its display name, vehicle plate or
                // private code; the "is true" checks make null fields count as non-matches.
                return ListDriverOrigin.FindAll(x =>
                    x.DisplayName?.UnSignContains(args.NewTextValue) is true ||
                    x.VehiclePlate?.UnSignContains(args.NewTextValue) is true ||
                    x.PrivateCode?.UnSignContains(args.NewTextValue) is true
                );
            }, response =>
            {
                ListDriver = response.ToObservableCollection();
            }, null, null, null, false);
        }

        [RelayCommand]
        private void AddDriver()
        {
            SafeExecute(async () =>
            {
                if (CheckPermision(PermissionEnums.ADD_DRIVER))
                {
                    // An empty DriverInfoModel with IsUpdateDriver false tells the modify page to
                    // create a new driver.
                    NavigationParameters navigationParam = new NavigationParameters()
                    {
                        { "Driver", new DriverInfoModel() },
                        { "IsUpdateDriver", false},
                    };
                    await _navigationService.NavigateAsync("ModifyDriverPage", navigationParam, false, true);
                }
                else
                {
                    // Users without ADD_DRIVER stay on this page and only see the error.
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_ADDDRIVER_NOTPERMISSION"], 5);
                }
                return;
            });
        }

        [RelayCommand]
        private void EditDriver(ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                // Tapped items that are not a DriverInfoModel are ignored.
                var selected = args.DataItem as DriverInfoModel;
                if (selected != null)
                {
                    if (selected != null)
                    {
                        // The selected instance itself is passed, with IsUpdateDriver true to mark
                        // an edit.
                        NavigationParameters navigationParam = new NavigationParameters()
                        {
                            { "Driver", selected },
                            { "IsUpdateDriver", true},
                        };
                        await _navigationService.NavigateAsync("ModifyDriverPage", navigationParam, false, true);
                    }
                }
                return;
            });
        }

        [RelayCommand]
        private void DeleteDriver(object obj)
        {
            SafeExecute(async () =>
            {
                if (obj != null)
                {
                    DriverInfoModel selected = obj as DriverInfoModel;
                    if (selected != null)
                    {
                        // The permission is checked before the dialog, so users without
                        // DELETE_DRIVER are never asked to confirm.
                        if (CheckPermision(PermissionEnums.DELETE_DRIVER))
                        {
                            bool answer = await _dialogpopup.ShowConfirmationDialogAsync(
                                LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                                LocalizationResourceManager.Current["MODIFYDRIVER_LABEL_DELETE_CONFIRM"]);

                            // Declining the confirmation leaves the list and server unchanged.
                            if (answer)
                            {
                                // The request carries the driver's id and RFID key plus the acting
                                // user's id.
                                DriverDeleteRequest request = new DriverDeleteRequest()
                                {
                                    Id = selected.Id,
                                    UpdatedByUser = CurrentUserGoto.UserID,
                                    FK_RFID = selected.FK_RFID
                                };
                                var response = await _driverService.DeleteDriver(request);
                                // Success is judged by the returned employee id matching the
                                // selected driver's id; only then is the list reloaded.
                                if (response.data.PK_EmployeeID == selected.Id)
                                {
                                    GetListDriver();
                                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_DELETE_SUCCESS"], 5);
                                }
                                else
                                {
                                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_DELETE_FAIL"], 5);
                                }
                            }
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_DELETEDRIVER_NOTPERMISSION"], 5);
                        }
                    }
                }
                return;
            });
        }
        #endregion Event Handler

        #endregion Local Methods
    }
}
