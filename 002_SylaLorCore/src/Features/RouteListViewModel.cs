/*
 * Shows a vehicle's route points, which arrive through the navigation parameters, and resolves
 * each point's street address when the user taps it. Initialize hands the received list to
 * GetListVehicleRoute, which sets localized state labels and publishes the points as the bindable
 * ListVehicleRoute. The GetAddress command calls the geocode service in the background and writes
 * the result back to the tapped point on the main thread.
 */
using PelleNix.Localization;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Interfaces;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.Maui.ListView;
using PelleNix.Core.Extension;

namespace SylaLor.Core.Features
{
  public partial class RouteListViewModel : GpsViewModelBase
  {
    [ObservableProperty]
    private ObservableCollection<VehicleRoute> _listVehicleRoute;
    private readonly IGeocodeService _geocodeService;

    public RouteListViewModel(
      ViewModelBaseServices baseServices,
      IGeocodeService geocodeService) : base(baseServices)
    {
      _geocodeService = geocodeService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
      base.Initialize(parameters);
      // When parameters is null or has no "VehicleRouteList" entry, ListVehicleRoute stays unset.
      if (parameters?.TryGetValue("VehicleRouteList", out List<VehicleRoute> list) == true)
      {
        GetListVehicleRoute(list);
      }
    }

    private void GetListVehicleRoute(List<VehicleRoute> list)
    {
      var list_reportroutes = list
                              .GroupBy(x => x.Time)
                              .Select(g => g.First())
                              .ToList();
      foreach (var vehicleRoute in list_reportroutes)
      {
        // Offline and idle points get a localized label; any other state leaves StateText as it
        // was.
        switch ((StateType)vehicleRoute.StateType)
        {
          case Entities.ResponseEntity.StateType.Offline:
            vehicleRoute.StateText = LocalizationResourceManager.Current["ONLINE_LABEL_STATUSCARLOSTGSM"];
            break;
          case Entities.ResponseEntity.StateType.Idle:
            vehicleRoute.StateText = LocalizationResourceManager.Current["ONLINE_LABEL_STATUSCARSTOPING"];
            break;
          default:
            break;
        }

      }
      ListVehicleRoute = list.ToObservableCollection();
    }

    [RelayCommand]
    private void GetAddress(ItemTappedEventArgs args)
    {
      var route = args.DataItem as VehicleRoute;
      // The placeholder below is non-blank, so a second tap while a lookup is running also returns
      // here and starts no second request.
      if (!string.IsNullOrWhiteSpace(route.Address)) return;
      route.Address = LocalizationResourceManager.Current["ONLINE_LABEL_DETERMINING"];
      // Coordinates go to the service as strings, together with the current user's company ID.
      Task.Run(async () => await _geocodeService.GetAddressByLatLng(CurrentUserGoto.CompanyID, route.Lat.ToString(), route.Lng.ToString()))
          .ContinueWith((task) =>
          {
            // Address is a bound property, so it is set on the main thread, not on the
            // continuation's thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
              // If the lookup faulted or was cancelled, the "determining" placeholder stays in
              // place.
              if (task?.Status == TaskStatus.RanToCompletion)
              {
                // An empty or whitespace result shows the localized "undefined" label.
                route.Address = string.IsNullOrWhiteSpace(task?.Result?.data ?? string.Empty) ? LocalizationResourceManager.Current["COMMON_LABEL_UNDEFINED"] : task?.Result?.data;
              }
            });
          });
    }
  }
}
