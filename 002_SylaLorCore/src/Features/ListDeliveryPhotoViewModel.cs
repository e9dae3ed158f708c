/*
 * Loads delivery photo records for the current company within a date window and shows them in a
 * list that can be searched, filtered by date, viewed, added to, edited and deleted.
 * GetListDeliveryPhoto fetches records from the delivery photo service for SelectedStartDate to
 * SelectedEndDate, maps them into ListDeliveryPhotoOrigin, and publishes a copy filtered by the
 * current text to ListDeliveryPhoto. Text search only filters that cached list and never calls the
 * service. Add and edit navigate to ModifyDeliveryPhotoPage with a model under the key
 * "DeliveryPhoto", and a later navigation carrying "ReloadDeliveryPhoto" triggers a refetch.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Syncfusion.Maui.ListView;
using A = Microsoft.Maui.Controls.PlatformConfiguration.Android;
using I = Microsoft.Maui.Controls.PlatformConfiguration.iOS;
using SylaLor.Core.Helper;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SylaLor.Core.Features
{
    public partial class ListDeliveryPhotoViewModel : GpsViewModelBase
    {
        private readonly IDeliveryPhotoService _deliveryPhotoService;
        private readonly IMapper _mapper;
        [ObservableProperty]
        private DateTime selectedStartDate =DateTime.Now.AddDays(- CompanyConfigurationHelper.AllowedDayView_DeliveryHistories);
        [ObservableProperty]
        private DateTime selectedEndDate = DateTime.Now;
        [ObservableProperty]
        private string searchText;
        /// <summary>
        /// Token source for the latest pending search; each keystroke cancels the previous one so
        /// an earlier search stops during its delay.
        /// </summary>
        private CancellationTokenSource cts;
        [ObservableProperty]
        private ObservableCollection<DeliveryHistoryModel> listDeliveryPhoto = new ObservableCollection<DeliveryHistoryModel>();
        /// <summary>
        /// Unfiltered results of the last successful fetch; searches filter this list locally, and
        /// each successful fetch replaces it.
        /// </summary>
        private List<DeliveryHistoryModel> ListDeliveryPhotoOrigin = new List<DeliveryHistoryModel>();
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.DeliveryPhoto;
        public ListDeliveryPhotoViewModel(ViewModelBaseServices baseServices, IDeliveryPhotoService deliveryPhotoService, IMapper mapper) : base(baseServices)
        {
            _deliveryPhotoService = deliveryPhotoService;
            _mapper = mapper;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // The first load uses the default date window and whatever SearchText already holds.
            GetListDeliveryPhoto();

        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // The mere presence of the "ReloadDeliveryPhoto" key triggers a refetch; its value is
            // never read.
            if (parameters != null && parameters.ContainsKey("ReloadDeliveryPhoto"))
                GetListDeliveryPhoto();
        }

        [RelayCommand]
        private void AddDeliveryPhoto()
        {
            SafeExecute(async () =>
            {
                // The numeric code passed to CheckPermision gates adding; without that permission
                // only an error message is shown.
                if (CheckPermision(10016))
                {
                    NavigationParameters parameters = new();
                    // Same key EditDeliveryPhoto uses, but carrying a fresh empty model instead of
                    // an existing record.
                    parameters.Add("DeliveryPhoto", new DeliveryHistoryModel());
                    await _navigationService.NavigateAsync("ModifyDeliveryPhotoPage", parameters, false, true);
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_ADD_NOTPERMISSION"], 5);
                }

            });
        }

        [RelayCommand]
        private void SearchDeliveryPhoto(TextChangedEventArgs args)
        {
            // The 500 ms delay below acts as a debounce: typing "abc" quickly cancels the searches
            // for "a" and "ab" during their delay, so only "abc" goes on to filter the list.
            if (cts != null)
            {
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();
            RunOnBackground(async () =>
            {
                await Task.Delay(500, cts.Token);
                // Blank or whitespace text yields a copy of the whole cache; otherwise a record
                // matches when its Address or Note satisfies UnSignContains, and a null field
                // never matches.
                return string.IsNullOrWhiteSpace(args.NewTextValue)
                       ? ListDeliveryPhotoOrigin.ToList()
                       : ListDeliveryPhotoOrigin.FindAll(x => (x.Address != null && x.Address.UnSignContains(args.NewTextValue))
                                    || (x.Note != null && x.Note.UnSignContains(args.NewTextValue)));
            }, response =>
            {
                // The result replaces the bound collection as a whole instead of editing it in
                // place.
                ListDeliveryPhoto = response.ToObservableCollection();
            });
        }

        private bool Validate()
        {
            // TimeSpan.Days counts whole days, so with a 30-day limit a range of 30 days 23 hours
            // counts as 30 and passes, while 31 days fails.
            if ((SelectedEndDate - SelectedStartDate).Days > CompanyConfigurationHelper.AllowedDayView_DeliveryHistories)
            {
                _displayMessage.ShowMessageError(string.Format(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_DATELIMIT"], CompanyConfigurationHelper.AllowedDayView_DeliveryHistories), 5);
                return false;
            }
            return true;
        }

        private void GetListDeliveryPhoto()
        {
            RunOnBackground(async () =>
            {
                // The request is scoped to the current user's company and the selected date range.
                var request = new DeliveryHistoryRequest()
                {
                    CompanyID = CurrentUserGoto.CompanyID,
                    FromDate = SelectedStartDate,
                    ToDate = SelectedEndDate
                };
                var response = await _deliveryPhotoService.GetListDeliveryPhoto(request);
                // A null response leaves both the cache and the visible list unchanged.
                if (response != null)
                {
                    ListDeliveryPhotoOrigin = _mapper.MapListProperties<DeliveryHistoryModel>(response.data);
                    // Reapplies SearchText so a reload keeps the user's filter; unlike the search
                    // command, only null or empty text shows everything here.
                    ListDeliveryPhoto = string.IsNullOrEmpty(SearchText) ? ListDeliveryPhotoOrigin.ToObservableCollection()
                    : ListDeliveryPhotoOrigin.FindAll(x => (x.Address != null && x.Address.UnSignContains(SearchText)) || (x.Note != null && x.Note.UnSignContains(SearchText))).ToObservableCollection();
                }
            });
        }

        [RelayCommand]
        private void FilterDeliveryPhoto()
        {
            SafeExecute(() =>
            {
                // The fetch runs only when the date range passes Validate, which shows its own
                // error otherwise.
                if (Validate())
                {
                    using (new HUDService())
                    {
                        GetListDeliveryPhoto();
                    }
                }
            });
        }

        [RelayCommand]
        private void ViewMultiImage(object obj)
        {
            SafeExecute(async () =>
            {
                if (obj != null)
                {
                    // Only a string parameter, treated as an image URL, is handled; any other
                    // value does nothing.
                    var selected = obj as string;
                    if (selected != null)
                    {
                        // The first visible record whose ListImageUrl contains that exact URL is
                        // opened at the URL's index, so tapping the second of three images starts
                        // the viewer at index 1.
                        DeliveryHistoryModel selectedItem = ListDeliveryPhoto.Where(x => x.ListImageUrl.Contains(selected)).FirstOrDefault();
                        if (selectedItem != null)
                        {
                            List<string> images = selectedItem.ListImageUrl;
                            await PhotoHelper.ViewPhotoAsync(images, images.IndexOf(selected));
                        }

                    }
                }
            });
        }

        [RelayCommand]
        private void DeleteDeliveryPhoto(DeliveryHistoryModel selected)
        {
            SafeExecute(async () =>
            {
                // Deleting is gated by its own permission code, separate from adding and editing.
                if(CheckPermision(10018))
                {
                    bool attempt = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["DELIVERYPHOTO_LABEL_DELETE_DELIVERY"]);
                    // Declining the confirmation leaves the record and the list untouched.
                    if (attempt)
                        using (new HUDService())
                        {
                            // The record is identified by PK_DeliveryHistoryID, and the acting
                            // user's ID travels with the request.
                            var request = new DeliveryHistoryDeleteRequest()
                            {
                                CompanyID = CurrentUserGoto.CompanyID,
                                PK_DeliveryHistoryID = selected.PK_DeliveryHistoryID,
                                UserID = CurrentUserGoto.UserID
                            };
                            var response = await _deliveryPhotoService.DeleteDeliveryPhoto(request);
                            if (response.data)
                            {
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_DELETE_SUCCESS"], 5);
                                // The refresh goes through FilterDeliveryPhoto, so the date range
                                // is validated again and the current search text is reapplied.
                                FilterDeliveryPhoto();
                            }
                                
                            else
                                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_DELETE_FAIL"], 5);
                        }
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_DELETE_NOTPERMISSION"], 5);
                }
                
            });
        }

        [RelayCommand]
        private void EditDeliveryPhoto(DeliveryHistoryModel selected)
        {
            SafeExecute(async () =>
            {
                if (CheckPermision(10017))
                {
                    NavigationParameters parameters = new();
                    // The selected record itself is passed under "DeliveryPhoto", the key
                    // AddDeliveryPhoto fills with an empty model.
                    parameters.Add("DeliveryPhoto", selected);
                    await _navigationService.NavigateAsync("ModifyDeliveryPhotoPage", parameters, false, true);
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_EDIT_NOTPERMISSION"], 5);
                }
               
            });
        }
    }
}
