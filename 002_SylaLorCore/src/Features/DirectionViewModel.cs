using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.Input;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The directions page: its two tabs, by points and by a vehicle's route, each with its own
    /// view model that navigates through this page.
    /// </summary>
    public partial class DirectionViewModel : GpsViewModelBase
    {
        public DirectionViewModel(ViewModelBaseServices baseServices, FindByPointViewModel findByPointViewModel, FindByRouteViewModel findByRouteViewModel) : base(baseServices)
        {
            FindByPointViewModel = findByPointViewModel;
            FindByRouteViewModel = findByRouteViewModel;
        }

        public FindByPointViewModel FindByPointViewModel { get; }

        public FindByRouteViewModel FindByRouteViewModel { get; }

        /// <summary>
        /// The tabs navigate from this page and close with it.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            foreach (GpsViewModelBase tab in new GpsViewModelBase[] { FindByPointViewModel, FindByRouteViewModel })
            {
                tab._navigationService = _navigationService;
                tab._pageService = _pageService;
                tab.Initialize(parameters);
            }
        }

        [RelayCommand]
        private void DateSelected(object date)
        {
            FindByRouteViewModel.ValidateDates();
        }
    }
}
