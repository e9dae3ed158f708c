using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Helpers;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Mopups.Services;
using SylaLor.Core.Features;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core
{
    /// <summary>
    /// Base of the view models that show the app menu (the home grid, the vehicle's menu popups):
    /// the menu items the user may open, and a tap that opens an item for CarInfo's vehicle. The
    /// home grid is a tab under the header toolbar, so this is a tab view model.
    /// </summary>
    public abstract partial class MenuNavigatePageBase : TabGpsViewModelBase
    {
        /// <summary>
        /// Every menu item of the user, as signing in loaded them.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<MenuItemRespone> listAppMenu = [];

        /// <summary>
        /// The short menu a popup shows before it is expanded.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<MenuItemRespone> listMenu = [];

        [ObservableProperty]
        private bool isExpandMoreMenu;

        /// <summary>
        /// The vehicle the menu acts on; null opens items without a vehicle.
        /// </summary>
        [ObservableProperty]
        private Vehicle carInfo;

        protected MenuNavigatePageBase(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }

        protected void GetListAppMenu()
        {
            ListAppMenu = (SessionStorage.ListAppMenu ?? []).ToObservableCollection();
        }

        [RelayCommand]
        private void TapItemMenu(MenuItemRespone item)
        {
            if (item is null || item.IsDisable) return;
            SafeExecute(async () =>
            {
                // A vehicle's menu popup closes first, or it would stay over the page it opens.
                if (_pageService is Mopups.Pages.PopupPage) await MopupService.Instance.PopAsync();
                await ServiceHelpers.GetService<INavigateMenuService>().OnTapMenu(item.MenuKey, CarInfo);
            });
        }

        [RelayCommand]
        private void ExpandMenu()
        {
            IsExpandMoreMenu = !IsExpandMoreMenu;
        }

        [RelayCommand]
        protected void ClosePopup()
        {
            SafeExecute(async () => await MopupService.Instance.PopAsync());
        }
    }
}
