/*
 * Backs a location search screen: typed text is sent to the direction service after a pause, the
 * results fill ListLocation, and tapping a result returns it to the root page. Initialize stores
 * the optional ComboboxType parameter and loads the current user's bookmarks into
 * ListBookmarkLocation. SelectLocation later reads that list to flag whether the chosen point is
 * bookmarked. The cts field is shared across keystrokes so that each new search can cancel the one
 * still pending.
 */
using PelleNix.Core.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PelleNix.Core.Interfaces;
using Microsoft.Maui.Controls;
using System.Threading;
using PelleNix.Core.Extension;

namespace SylaLor.Core.Features;

public partial class FindLocationViewModel : GpsViewModelBase
{
    readonly IDirectionService _directionService;

    /// <summary>
    /// Stays 0 when the navigation parameters carry no "ComboboxType", and is passed back unchanged
    /// on selection.
    /// </summary>
    int ComboboxType;
    /// <summary>
    /// Replaced on every text change, after the previous instance has been cancelled.
    /// </summary>
    CancellationTokenSource cts;

    [ObservableProperty]
    ObservableCollection<LocationSearchResponse> listLocation = new();

    VehicleAddress SelectedLocation = new();

    /// <summary>
    /// Empty until the bookmark request completes, so a location selected before then is reported
    /// as not bookmarked.
    /// </summary>
    List<BookmarkLocationResponse> ListBookmarkLocation = new List<BookmarkLocationResponse>();

    public FindLocationViewModel(ViewModelBaseServices baseServices, IDirectionService directionService) : base(baseServices)
    {
        _directionService = directionService;
    }

    #region lifecyclemethod
    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters.ContainsKey("ComboboxType"))
        {
            var comboBoxType = parameters.GetValue<int>("ComboboxType");
            ComboboxType = comboBoxType;

        }
        GetListBookmarkLocation();
    }
    #endregion

    #region Command
    [RelayCommand]
    void FindLocation(TextChangedEventArgs args)
    {
        // Cancelling the earlier token makes its pending 500 ms delay throw, so within a burst of
        // typing only the latest text reaches FindAddress.
        if (cts != null)
        {
            cts.Cancel(true);
        }
        cts = new CancellationTokenSource();
        RunOnBackground(async () =>
        {
            await Task.Delay(500, cts.Token);
            var request = new LocationSearchRequest
            {
                Keyword = args.NewTextValue
            };
            return await _directionService.FindAddress(request);
        }, (response) =>
        {
            ListLocation = response.data.ToObservableCollection();
        });
    }

    void GetListBookmarkLocation()
    {
        RunOnBackground(async () =>
        {
            return await _directionService.GetListBookmarkLocation(CurrentUserGoto.UserID);
        }, (response) =>
        {
            ListBookmarkLocation = response.data;
        });
    }

    [RelayCommand]
    void SelectLocation(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
    {
        SafeExecute(async () =>
        {
            var selected = args.DataItem as LocationSearchResponse;
            if (selected != null && selected != null)
            {
                SelectedLocation = new VehicleAddress
                {
                    Lat = (float)selected.Lat,
                    Lng = (float)selected.Lng,
                    Address = selected.RoadName,
                };
                // Compares coordinates by exact equality, so a bookmark matches only when its
                // stored latitude and longitude equal the selected values.
                var IsBookmarkLocation = ListBookmarkLocation.Any(x => x.Latitude == SelectedLocation.Lat && x.Longtitude == SelectedLocation.Lng);
                var param = new NavigationParameters();
                param.Add("Location", SelectedLocation);
                param.Add("ComboboxType", ComboboxType);
                param.Add("IsBookmarkLocation", IsBookmarkLocation);
                // Carries the location, the original ComboboxType and the bookmark flag back to
                // the root page.
                await _navigationService.GoBackToRootAsync(param, true);
            }
        });
    }
    #endregion
}
