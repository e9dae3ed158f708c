/*
 * Lets the user pick one of the company's landmarks as a delivery point and returns it to the
 * previous page under the "Location" key. Initialize loads the full landmark list once into an
 * unfiltered origin list, and the bound collection is a filtered copy of it. Each search keystroke
 * cancels the previous pending search and filters again after a 500 ms pause.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SylaLor.Core.Features
{
    public partial class SelectDeliveryOnCompanyPointViewModel : GpsViewModelBase
    {
        private readonly IDirectionService _directionService;
        /// <summary>
        /// Unfiltered source kept so that clearing the search can restore every landmark.
        /// </summary>
        List<LandmarkLocationResponse> ListDeliveryOnCompanyPointOrigin = new List<LandmarkLocationResponse>();
        [ObservableProperty]
        ObservableCollection<LandmarkLocationResponse> listDeliveryOnCompanyPoint = new ObservableCollection<LandmarkLocationResponse>();
        
        DeliveryLocationModel SelectedLocation = new DeliveryLocationModel();
        /// <summary>
        /// Holds the debounce token of the pending search, which is replaced on every keystroke.
        /// </summary>
        CancellationTokenSource cts;
        public SelectDeliveryOnCompanyPointViewModel(ViewModelBaseServices baseServices,
                                                     IDirectionService directionService)
            : base(baseServices)
        {
            _directionService = directionService;
        }
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            GetListDeliveryOnCompanyPoint();
        }

        void GetListDeliveryOnCompanyPoint()
        {
            RunOnBackground(
                async () => await _directionService.GetListLandmarkByCompany(CurrentUserGoto.CompanyID),
                response =>
                {
                    ListDeliveryOnCompanyPointOrigin = response.data;
                    ListDeliveryOnCompanyPoint = ListDeliveryOnCompanyPointOrigin.ToObservableCollection();
                }
            );
        }

        [RelayCommand]
        void SelectDeliveryOnCompanyPoint(ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                // A tapped item that is not a LandmarkLocationResponse becomes null and the tap is
                // ignored.
                var model = args.DataItem as LandmarkLocationResponse;
                if (model != null && model != null)
                {
                    // Address is left unset; the receiving page fills it by reverse geocoding.
                    SelectedLocation = new DeliveryLocationModel()
                    {
                        Lat = (float)model.Latitude,
                        Lng = (float)model.Longitude,
                        PK_LandmarkID = model.PK_LandmarkID,
                        IsLandmarkManagement = model.IsLandmarkManagement,
                        Radius = model.Radius
                    };
                    NavigationParameters navigationParameters = new NavigationParameters();
                    navigationParameters.Add("Location", SelectedLocation);
                    await _navigationService.GoBackAsync(navigationParameters, true, true);
                }
            });
        }

        [RelayCommand]
        void SearchDeliveryOnCompanyPoint(TextChangedEventArgs args)
        {
            // Cancelling the earlier delay means quick typing runs only the last search: typing
            // "abc" within 500 ms filters once, for "abc".
            if (cts != null)
            {
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();

            RunOnBackground(
                async () =>
                {
                    await Task.Delay(500, cts.Token);

                    // Blank text returns a copy of every landmark; otherwise only landmarks whose
                    // Name is non-null and matches through UnSignContains are kept.
                    return string.IsNullOrWhiteSpace(args.NewTextValue)
                        ? ListDeliveryOnCompanyPointOrigin.ToList()
                        : ListDeliveryOnCompanyPointOrigin.FindAll((LandmarkLocationResponse vg) => vg.Name != null && vg.Name.UnSignContains(args.NewTextValue));
                },
                response =>
                {
                    ListDeliveryOnCompanyPoint = response.ToObservableCollection();
                }
            );
        }
    }
}
