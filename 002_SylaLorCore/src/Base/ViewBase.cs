using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;

namespace SylaLor.Core
{
    /// <summary>
    /// A page bound to its view model: the view model is resolved with the page, learns its page
    /// and navigation, and is initialized with the parameters the page was opened with when the
    /// page first appears.
    /// </summary>
    public abstract class ViewBase<TViewModel> : GpsBaseContentPage where TViewModel : GpsViewModelBase
    {
        private bool isInitialized;

        protected ViewBase()
        {
            BindingContext = ViewModel = ServiceHelpers.GetService<TViewModel>();
            ViewModel._pageService = this;
        }

        protected ViewBase(NavigationParameters parameters) : this()
        {
            ViewModelParameters = parameters;
        }

        /// <summary>
        /// The parameters the page was opened with; NavigationService sets them before the push.
        /// </summary>
        public NavigationParameters ViewModelParameters { get; set; }

        public TViewModel ViewModel { get; }

        protected override void OnAppearing()
        {
            ViewModel._navigationService.Navigation = Navigation;
            if (!isInitialized)
            {
                isInitialized = true;
                ViewModel.Initialize(ViewModelParameters ?? new NavigationParameters());
            }
            else
            {
                ViewModel.OnAppearing(ViewModelParameters);
            }
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.OnNavigatedFrom();
        }
    }
}
