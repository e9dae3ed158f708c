using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The vehicle papers screen: its two tabs (papers by type, papers by vehicle) and adding a
    /// paper from the toolbar.
    /// </summary>
    public partial class PaperListViewModel : GpsViewModelBase
    {
        [ObservableProperty]
        private ByPaperTypeListViewModel byPaperTypeListViewModel;

        [ObservableProperty]
        private ByVehicleListViewModel byVehicleListViewModel;

        public PaperListViewModel(ViewModelBaseServices baseServices, IMapper mapper, IPaperInfoService paperInfoService) : base(baseServices)
        {
            ByPaperTypeListViewModel = new ByPaperTypeListViewModel(baseServices, mapper, paperInfoService);
            ByVehicleListViewModel = new ByVehicleListViewModel(baseServices, mapper, paperInfoService);
        }

        /// <summary>
        /// The tabs load their lists with the screen; the papers they hand back after a change
        /// reach them through their own navigation messages.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            ByPaperTypeListViewModel.Initialize(parameters);
            ByVehicleListViewModel.Initialize(parameters);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            ByPaperTypeListViewModel.OnDestroy();
            ByVehicleListViewModel.OnDestroy();
        }

        [RelayCommand]
        private void AddPaper()
        {
            SafeExecute(async () =>
            {
                if (!CheckPermision((int)PermissionCommon.UPDATE_PAPERINFO))
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["PAPERINFO_MESSAGE_NO_PERMISSON_EDIT_PAPER"], 5);
                    return;
                }
                await _navigationService.NavigateAsync(nameof(PaperModifyPage), null, false);
            });
        }
    }
}
