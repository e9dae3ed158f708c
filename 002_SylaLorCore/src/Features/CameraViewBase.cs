/*
 * Gives a page a view model that is resolved from the service container on its first appearance
 * and kept after that. On that first appearance it hands the view model the page's Navigation and
 * the page itself, raises ViewModelInitialized, then calls Initialize with the navigation
 * parameters. Every appearance passes the same parameters to the view model's OnAppearing, and
 * every disappearance calls OnNavigatedFrom.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Views;
using SylaLor.Core.Features;
using PelleNix.Localization.Resources;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Platform;

namespace SylaLor.Core.Features
{
    public class CameraViewBase : GpsBaseContentPage
    {
        /// <summary>
        /// Set once setup has run, so later appearances reuse the same view model.
        /// </summary>
        protected bool _isLoaded = false;

        protected MonitorVideoListViewModel ViewModel { get; set; }

        public NavigationParameters ViewModelParameters { get; set; }


        protected event EventHandler ViewModelInitialized;

        public CameraViewBase() : base()
        {
        }

        public CameraViewBase(NavigationParameters parameters) : base()
        {
            ViewModelParameters = parameters;
        }


        protected override void OnAppearing()
        {
            if (!_isLoaded)
            {
                base.OnAppearing();
                BindingContext = ViewModel = ServiceHelpers.GetService<MonitorVideoListViewModel>();
                var navigationService = ViewModel._navigationService;
                if (navigationService != null)
                {
                    navigationService.Navigation = Navigation;
                }
                ViewModel._pageService = this;
                // Raised before Initialize, so handlers see the view model before it is
                // initialized.
                ViewModelInitialized?.Invoke(this, new EventArgs());
                ViewModel.Initialize(ViewModelParameters);
                _isLoaded = true;
            }
            ViewModel?.OnAppearing(ViewModelParameters);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel?.OnNavigatedFrom();
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the hardware back press as handled, so it does not pop this
            // page.
            return true;
        }
    }
}
