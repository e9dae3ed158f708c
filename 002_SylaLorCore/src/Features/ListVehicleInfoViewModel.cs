/*
 * Backs a popup for one online vehicle: Initialize reads it from the "OnlineCar" parameter, keeps
 * it with a mapped Vehicle, then builds the menu list. The menu starts with a detail entry, then
 * app-menu items from the default home-menu IDs or marked favorite. Commands toggle and broadcast
 * the favorite flag, or close the popup and open favorites configuration.
 */
namespace SylaLor.Core.Features
{
	public partial class ListVehicleInfoViewModel : MenuNavigatePageBase
    {
        private readonly IGeocodeService _geocodeService;
        private readonly IMapper _mapper;
        #region [ Property ]
        [ObservableProperty]
        VehicleOnlineModel _carActive;

        public event EventHandler<bool> Dismissed;
        #endregion [ Property ]
        public ListVehicleInfoViewModel(ViewModelBaseServices baseServices, IGeocodeService geocodeService, IMapper mapper) : base(baseServices) 
        {
            _geocodeService = geocodeService;
            _mapper = mapper;
        }

        #region [ Method Override ]
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Without an "OnlineCar" vehicle nothing is loaded, so CarActive and the menus keep
            // their previous values.
            if (parameters != null && parameters.ContainsKey("OnlineCar") && parameters.TryGetValue<VehicleOnlineModel>("OnlineCar", out var vehicle))
            {
                UpdateViewCar(vehicle);
                GetListMenu();
                GetListAppMenu();
            }
        }



        public override void OnDestroy()
        {
            base.OnDestroy();
        }
        #endregion [ Method Override ]

        #region[ Relay Commands ]
        [RelayCommand]
        void NavigateToFavourite()
        {
            SafeExecute(() =>
            {
                ClosePopup();
                // Navigation is deferred 200 ms after ClosePopup and then run on the UI thread.
                _platformService.DispatcherTimmer(TimeSpan.FromMilliseconds(200), () =>
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        await _navigationService.NavigateAsync("NavigationPage/FavoritesConfigurationsPage", new NavigationParameters { { "IsFromListVehicle", true } }, true, true);
                    });
                    return false;
                });


            });
        }

        [RelayCommand]
        private void CheckFavorites()
        {
            SafeExecute(() =>
            {
                if (CarActive != null)
                {
                    // The flag is flipped after the helper call and before the message, so
                    // subscribers receive the vehicle with its new favorite state.
                    FavoritesVehicleHelper.UpdateFavoritesVehicleOnline(CarActive.VehiclePlate);
                    CarActive.IsFavorite = !CarActive.IsFavorite;
                    WeakReferenceMessenger.Default.Send(new OnFavoritesVehicleEvent(CarActive));
                }
            });
        }

        #endregion

        #region[ Method ]
        private void UpdateViewCar(VehicleOnlineModel vehicle)
        {
            CarActive = vehicle;
            // CarInfo holds the Vehicle the mapper builds from the online model, while CarActive
            // keeps the model itself for CheckFavorites.
            CarInfo = _mapper.MapProperties<Vehicle>(vehicle);
        }

        private void GetListMenu()
        {
            // With no app menus loaded, ListMenu is left as it was.
            if (SessionStorage.ListAppMenu != null && SessionStorage.ListAppMenu.Count > 0)
            {
                ListMenu = new ObservableCollection<MenuItemRespone>();
                List<MenuItemRespone> menuList = new List<MenuItemRespone>();
                menuList.Add(new MenuItemRespone()
                {
                    PK_MenuItemID = 0,
                    NameByCulture = LocalizationResourceManager.Current["ONLINE_LABEL_DETAIL_VEHICLE"],
                    IconMobile = "ic_infocircle",
                    MenuKey = "VehicleDetailPage"
                });
                // A setting of "3,7" becomes [3,7] and, after the insert, [0,3,7]; any non-numeric
                // entry makes int.Parse throw.
                var defaultMenuID = MobileSettingHelper.HomeMenuDefault.Split(',').Select(int.Parse).ToList();
                defaultMenuID.Insert(0, 0);
                // An app-menu item is kept if its ID is in that list, so ID 0 also passes, or if
                // it is favorited; kept items follow ListAppMenu order after the detail entry.
                var list = SessionStorage.ListAppMenu
                    .Where(s => defaultMenuID.Any(id => id == s.PK_MenuItemID) || s.IsFavorited == true);

                menuList.AddRange(list);
                ListMenu = menuList.ToObservableCollection();
            }
        }
        #endregion [ Method ]
    }
}
