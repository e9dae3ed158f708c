/*
 * Loads the vehicle types from the direction service when the view model is initialized, keeps the
 * full mapped list as the source, and shows a filtered copy of it. Each text change waits 500 ms
 * before filtering that source, and a newer change restarts the wait. Tapping an item sends it
 * back to the previous page under the "VehicleType" key.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using PelleNix.Service.Utilities;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Extensions;
using PelleNix.Core.Extension;
using PelleNix.Core.ViewModels;

namespace SylaLor.Core.Features;

public partial class SelectVehicleTypeViewModel : GpsViewModelBase
{
    private readonly IDirectionService _directionService;
    private readonly IMapper _mapper;

    /// <summary>
    /// Token source for the pending search; it is replaced on every text change, so only the latest
    /// search can finish its wait.
    /// </summary>
    private CancellationTokenSource cts;

    [ObservableProperty]
    private ObservableCollection<VehicleTypeModel> listVehicleType = new ObservableCollection<VehicleTypeModel>();

    private VehicleTypeModel SelectedVehicleType = new VehicleTypeModel();
    /// <summary>
    /// Unfiltered list from the last load; Search always filters this list, never the shown
    /// collection, so clearing the text brings back every item.
    /// </summary>
    private List<VehicleTypeModel> ListVehicleTypeOrigin = new List<VehicleTypeModel>();

    public SelectVehicleTypeViewModel(ViewModelBaseServices baseServices, IDirectionService directionService, IMapper mapper) : base(baseServices)
    {
        _directionService = directionService;
        _mapper = mapper;
    }

    public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
    {
        base.Initialize(parameters);
        GetListVehicleType();
    }

    private void GetListVehicleType()
    {
        RunOnBackground(async () =>
        {
            return await _directionService.GetListVehicleType();
        },
        (response) =>
        {
            var data = _mapper.MapListProperties<VehicleTypeModel>(response.data);
            ListVehicleTypeOrigin = data;
            // A new collection is assigned rather than the old one edited, so the generated
            // property setter raises its change notification.
            ListVehicleType = ListVehicleTypeOrigin.ToObservableCollection();
        });
    }

    [RelayCommand]
    private void SelectVehicleType(ItemTappedEventArgs args)
    {
        SafeExecute(async () =>
        {
            // Taps on anything that is not a VehicleTypeModel do nothing.
            if (args.DataItem is VehicleTypeModel val)
            {
                var navigationparams = new PelleNix.Core.Interfaces.NavigationParameters();
                navigationparams.Add("VehicleType", val);
                await _navigationService.GoBackAsync(navigationparams);
            }
        });
    }

    [RelayCommand]
    private void Search(TextChangedEventArgs args)
    {
        // Cancelling the earlier source ends its pending delay, so when typing "a", "ab", "abc"
        // within 500 ms, only the "abc" search reaches the filter.
        if (cts != null)
        {
            cts.Cancel(true);
        }
        cts = new CancellationTokenSource();

        RunOnBackground(
            async () =>
            {
                //Wait for user type
                await Task.Delay(500, cts.Token);
                // Empty or whitespace text returns a copy of the whole list.
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                {
                    return ListVehicleTypeOrigin.ToList();
                }
                // Items with a null Name never match.
                return ListVehicleTypeOrigin.FindAll(vg => vg.Name != null && vg.Name.UnSignContains(args.NewTextValue));
            },
            response =>
            {
                ListVehicleType = response.ToObservableCollection();
            }
        );
    }
}
