/*
 * Shows the online vehicles and lets the user pick one, using its coordinates as a location.
 * Initialize reads an optional ComboboxType, copies the session's vehicle list minus some message
 * IDs into a master list and the shown list, and loads bookmarks in the background. Search filters
 * the master list by PrivateCode after a short wait and replaces the shown collection with the
 * result. Tapping a vehicle sends its coordinates, the ComboboxType and a bookmark-match flag back
 * to the root page.
 */
using System.Collections.ObjectModel;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Core;
using PelleNix.Core.Extension;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Constant;
using SylaLor.Service.IService;
using Syncfusion.Maui.ListView;
using PelleNix.Core.Interfaces;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Extensions;

namespace SylaLor.Core.Features
{
    public partial class SelectVehicleLocationViewModel : GpsViewModelBase
    {
        private readonly IDirectionService _directionService;
        
        [ObservableProperty] 
        private ObservableCollection<VehicleOnline> listVehicleLocation = new ObservableCollection<VehicleOnline>();
        
        List<BookmarkLocationResponse> ListBookmarkLocation = new List<BookmarkLocationResponse>();
        
        VehicleAddress SelectedLocation = new VehicleAddress();
        
        private int ComboboxType;
        
        /// <summary>
        /// The full list that each search filters from, so clearing the search text brings every
        /// vehicle back.
        /// </summary>
        public List<VehicleOnline> ListVehicleLocationOrigin = new List<VehicleOnline>();
        
        public SelectVehicleLocationViewModel(ViewModelBaseServices baseServices, IDirectionService directionService) : base(baseServices)
        {
            _directionService = directionService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters.ContainsKey("ComboboxType"))
            {
                var value = parameters.GetValue<int>("ComboboxType");
                ComboboxType = value;
            }
            
            GetListVehicleLocation();

            GetListBookmarkLocation();
        }
        
        /// <summary>
        /// Each new keystroke cancels the previous source, which stops the earlier search while it
        /// waits, so only the last input within 500 ms is used.
        /// </summary>
        CancellationTokenSource cts;
        [RelayCommand]
        void Search(Microsoft.Maui.Controls.TextChangedEventArgs args)
        {
            if (cts != null)
            {
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();

            RunOnBackground(async () =>
            {
                await Task.Delay(500, cts.Token);
                // Empty or whitespace text returns a copy of the whole master list.
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                {
                    return ListVehicleLocationOrigin.ToList();
                }
                else
                {
                    // Vehicles with a null PrivateCode never match; the others are tested with
                    // UnSignContains against the typed text.
                    List<VehicleOnline> result = ListVehicleLocationOrigin.FindAll(vg => vg.PrivateCode != null && vg.PrivateCode.UnSignContains(args.NewTextValue));
                    return result;
                }
            }, response =>
            {
                ListVehicleLocation = response.ToObservableCollection();
            });
        }

        private void GetListVehicleLocation()
        {
            // If the session list is null or empty, both lists stay empty and the page shows no
            // vehicles.
            if(SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
            {
                // Vehicles whose MessageId is 65, 254 or 128 are left out of the list and so
                // cannot be found by search.
                ListVehicleLocationOrigin = SessionStorage.ListVehicleOnline
                                .Where(x => x.MessageId != 65 && x.MessageId != 254 && x.MessageId != 128)
                                .ToList();

                ListVehicleLocation = ListVehicleLocationOrigin.ToObservableCollection();
            }
        }

        private void GetListBookmarkLocation()
        {
            RunOnBackground(async () =>
            {
                var response = await _directionService.GetListBookmarkLocation(CurrentUserGoto.UserID);

                return response;
            }, response =>
            {
                // Until this finishes the bookmark list is empty, so a quick tap reports no
                // bookmark match.
                ListBookmarkLocation = response.data;
            });
        }
        
        [RelayCommand]
        private void SelectVehicleLocation(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                // Taps on items that are not VehicleOnline are ignored and the page stays open.
                if (args.DataItem is VehicleOnline data)
                {
                    if (data != null)
                    {
                        SelectedLocation = new VehicleAddress()
                        {
                            Lat = data.Lat,
                            Lng = data.Lng
                        };

                        // Counts as a bookmark only when the vehicle's Lat and Lng exactly equal a
                        // bookmark's Latitude and Longtitude.
                        bool IsBookmarkLocation = ListBookmarkLocation.Any(x => x.Latitude == SelectedLocation.Lat && x.Longtitude == SelectedLocation.Lng);
                                                
                        var paramaters = new NavigationParameters
                        {
                            { "Location", SelectedLocation },
                            { "ComboboxType", ComboboxType },
                            { "IsBookmarkLocation", IsBookmarkLocation }
                        };
                        
                        await _navigationService.GoBackToRootAsync(paramaters);
                    }
                }
            });
        }
    }
}
