/*
 * Lets the user pick vehicles before choosing a reason to hide them. Initialize starts
 * InitVehicleData, which builds the candidate list through RunOnBackground with GetListVehicle and
 * sorts it in the completion callback. ListVehicleOrigin and the bound ListVehicle end up as the
 * same list, so selections made through the view are read back from ListVehicleOrigin.
 * GotoSelectReasonHide requires at least one selection and passes the selected vehicles to the
 * next page.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Utilities.Logger;
using System.Collections.Concurrent;
using System;
using System.Linq;
using System.Threading.Tasks;
using SylaLor.Core.Extension;
using SylaLor.Entities;

namespace SylaLor.Core.Features;

public partial class VehiceHideAddVehicleViewModel : GpsViewModelBase
{
    readonly IMapper _mapper;

    /// <summary>
    /// Holds the sorted vehicles; GotoSelectReasonHide reads selections from this list rather than
    /// from ListVehicle.
    /// </summary>
    List<VehicleOnline> ListVehicleOrigin = new();

    public VehiceHideAddVehicleViewModel(ViewModelBaseServices baseServices, IMapper mapper)
        : base(baseServices)
    {
        _mapper = mapper;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);

        InitVehicleData();
    }
    public override void OnNavigatedTo(NavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
    }
   
    protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
    {
        base.OnPropertyChanged(args);
    }

    [ObservableProperty]
    private List<VehicleOnline> listVehicle = new();

    private async void InitVehicleData()
    {
        RunOnBackground(
            () =>
            {
                return GetListVehicle();
            }, (res) =>
            {
                try
                {
                    // Both lists are emptied first, so a null or empty result leaves nothing to
                    // choose from.
                    ListVehicleOrigin.Clear();
                    ListVehicle.Clear();

                    if (res != null && res.Count > 0)
                    {
                        // Higher SortOrder first, ties broken by PrivateCode ascending: a
                        // SortOrder 2 vehicle precedes a SortOrder 1 vehicle, and between two
                        // SortOrder 1 vehicles, code A01 comes before B02.
                        var lst = res.OrderByDescending(x => x.SortOrder).ThenBy(x => x.PrivateCode).ToList();

                        ListVehicleOrigin = lst;
                        ListVehicle = lst;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                }
            });
    }
    #region get vehicle
    public Task<List<VehicleOnline>> GetListVehicle()
    {
        List<VehicleOnline> lst = new List<VehicleOnline>();
        try
        {
            // Skips vehicles whose flags hide them from all features or from the online page;
            // ToList takes a snapshot of the session list before iterating.
            foreach (var vehicle in SessionStorage.ListVehicleOnline.Where(x => !x.Flags.IsHiddenAllFeature() && !x.Flags.IsHiddenOnlinePage()).ToList())
            {
                lst.Add(vehicle);
                // Every listed vehicle starts unselected, so choices from an earlier visit don't
                // carry over.
                vehicle.IsSelected = false;
            }
        }
        catch (Exception ex)
        {
            Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
        }

        // Distinct drops repeated entries using VehicleOnline's equality; after an error, whatever
        // was collected so far is still returned.
        return Task.FromResult(lst.Distinct().ToList());
    }
    #endregion

    [RelayCommand]
    private void GotoSelectReasonHide()
    {
        SafeExecute(async () =>
        {
            // Stops with a localized error message when no vehicle is selected.
            if (!ListVehicleOrigin.Any(s => s.IsSelected))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], 5);
                return;
            }

            var vehicleSelect = _mapper.MapListProperties<VehicleOnline>(ListVehicleOrigin.Where(s => s.IsSelected).ToList());
            await _navigationService.NavigateAsync("VehicleHideAddPage", new NavigationParameters
            {
                { "ListVehicleSelected", vehicleSelect }
            }, animated: false, modal: true);
        });
    }
}
