/*
 * Lets the user pick a landmark from the company's list, filtered as they type, and sends the
 * choice back to the root page. Initialize reads the combobox type and starts two background
 * loads: the company's landmarks and the user's bookmarks. Search waits 500 ms after each
 * keystroke, cancelling the previous wait, then filters the unfiltered landmark list by name.
 * Tapping a landmark builds a VehicleAddress and checks it against the bookmarks. It then
 * navigates back to root with the location, the combobox type and the bookmark flag. If the
 * bookmarks have not loaded yet, the list is empty and the flag is false.
 */
using SylaLor.Service.IService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PelleNix.Core;
using PelleNix.Core.ViewModels;
using SylaLor.Entities.ResponseEntity;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;
using SylaLor.Entities.RequestEntity;
using CommunityToolkit.Mvvm.Input;
using PelleNix.Core.Extension;
using Syncfusion.Maui.ListView;
using PelleNix.Utilities.Extensions;

namespace SylaLor.Core.Features
{
    public partial class SelectLandmarkLocationViewModel : GpsViewModelBase
    {
        private readonly IDirectionService _directionService;

        /// <summary>
        /// The generated ListLandmarkLocation property raises change notification on assignment, so
        /// results replace the whole collection rather than editing it.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<LandmarkLocationResponse> listLandmarkLocation = new ObservableCollection<LandmarkLocationResponse>();

        /// <summary>
        /// Stays empty until the bookmark load completes and is read only to compute the bookmark
        /// flag.
        /// </summary>
        List<BookmarkLocationResponse> ListBookmarkLocation = new List<BookmarkLocationResponse>();

        /// <summary>
        /// Belongs to the most recent pending search and is replaced on every text change.
        /// </summary>
        CancellationTokenSource cts;

        VehicleAddress SelectedLocation = new VehicleAddress();

        /// <summary>
        /// Search always filters this full list, so clearing the text brings back every landmark.
        /// </summary>
        List<LandmarkLocationResponse> ListLandmarkLocationOrigin = new List<LandmarkLocationResponse>();

        /// <summary>
        /// Stays 0 unless Initialize receives it, and is passed back unchanged when a landmark is
        /// picked.
        /// </summary>
        int ComboboxType;

        public SelectLandmarkLocationViewModel(ViewModelBaseServices baseServices, IDirectionService directionService) : base(baseServices)
        {
            _directionService = directionService;
        }

        public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
        {
            base.Initialize(parameters);

            if (parameters.ContainsKey("ComboboxType"))
            {
                int value = parameters.GetValue<int>("ComboboxType");

                ComboboxType = value;
            }

            // Both loads run in the background and may finish in either order.
            GetListLandmarkLocation();
            GetListBookmarkLocation();
        }

        private void GetListLandmarkLocation()
        {
            RunOnBackground<ResponseBase<List<LandmarkLocationResponse>>>(async () =>
            {
                return await _directionService.GetListLandmarkByCompany(CurrentUserGoto.CompanyID);
            }, (ResponseBase<List<LandmarkLocationResponse>> response) =>
            {
                ListLandmarkLocationOrigin = response.data;
                // The full list is kept separately so later filters never work on an already
                // filtered copy.
                ListLandmarkLocation = ListLandmarkLocationOrigin.ToObservableCollection();
            }, exception: null, finallyAction: null, cancellationTokenSource: null, showLoading: false);
        }

        void GetListBookmarkLocation()
        {
            RunOnBackground<ResponseBase<List<BookmarkLocationResponse>>>(async () =>
            {
                return await _directionService.GetListBookmarkLocation(CurrentUserGoto.UserID);
            }, (ResponseBase<List<BookmarkLocationResponse>> response) =>
            {
                ListBookmarkLocation = response.data;
            }, exception: null, finallyAction: null, cancellationTokenSource: null, showLoading: false);
        }

        [RelayCommand]
        private void SelectLandmarkLocation(ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                if (args.DataItem is LandmarkLocationResponse item && item != null)
                {
                    SelectedLocation = new VehicleAddress
                    {
                        Lat = (float)item.Latitude,
                        Lng = (float)item.Longitude,
                        Address = item.Name,
                    };

                    // A bookmark counts only if its coordinates equal the float-cast landmark
                    // latitude and longitude under plain equality.
                    bool IsBookmarkLocation = ListBookmarkLocation.Any(x => x.Latitude == SelectedLocation.Lat && x.Longtitude == SelectedLocation.Lng);

                    var navigationParameters = new PelleNix.Core.Interfaces.NavigationParameters();
                    navigationParameters.Add("Location", SelectedLocation);
                    navigationParameters.Add("ComboboxType", ComboboxType);
                    navigationParameters.Add("IsBookmarkLocation", IsBookmarkLocation);

                    // The three parameters go to the root page, which receives the location,
                    // combobox type and bookmark flag.
                    await _navigationService.GoBackToRootAsync(navigationParameters, true);
                }
            });
        }

        [RelayCommand]
        private void Search(TextChangedEventArgs args)
        {
            if (cts != null)
            {
                // Cancelling the earlier token stops its 500 ms delay, so typing "a", "ab", "abc"
                // quickly leaves only the "abc" search to filter.
                cts.Cancel(true);
            }

            cts = new CancellationTokenSource();

            RunOnBackground(async () =>
            {
                await Task.Delay(500, cts.Token);

                // Empty or whitespace text returns a copy of the full list.
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                    return ListLandmarkLocationOrigin.ToList();

                // Landmarks with a null Name are left out whenever search text is present.
                return ListLandmarkLocationOrigin.FindAll(vg => vg.Name != null && vg.Name.UnSignContains(args.NewTextValue));
            }, (response) =>
            {
                ListLandmarkLocation = response.ToObservableCollection();
            }, exception: null, finallyAction: null, cancellationTokenSource: null, showLoading: false);
        }
    }
}
