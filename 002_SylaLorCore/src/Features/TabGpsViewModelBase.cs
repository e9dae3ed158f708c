/*
 * Base view model for a GPS tab that opens several pages and reacts to language reload messages.
 * The generated IsActive property drives the IsActiveChanged event and, when it turns on, a
 * user-behaviour record. The constructor registers with the weak-reference messenger and OnDestroy
 * undoes that registration. Receive passes only messages whose Value is true on to the overridable
 * OnChangeLanguage.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using PelleNix.Core.ViewModels;
using SylaLor.Core.Events;
using SylaLor.Entities.RequestEntity;

namespace SylaLor.Core.Features
{
    public partial class TabGpsViewModelBase : GpsViewModelBase, IRecipient<OnReloadLanguageEvent>
    {
        #region [PROPERTIES]

        /// <summary>
        /// The generated IsActive property raises PropertyChanged, which the OnPropertyChanged
        /// override below watches.
        /// </summary>
        [ObservableProperty]
        private bool _isActive;

        #endregion

        #region [CONSTRUCTOR]
        public TabGpsViewModelBase(ViewModelBaseServices baseServices) : base(baseServices)
        {
            // Unregistering first keeps Register from throwing if this recipient is already
            // registered for this message type.
            WeakReferenceMessenger.Default.Unregister<OnReloadLanguageEvent>(this);
            WeakReferenceMessenger.Default.Register<OnReloadLanguageEvent>(this);
        }
        #endregion

        #region [COMMANDS]

        [RelayCommand]
        private void PushToAlertPage()
        {
            SafeExecute(async () =>
            {
                // Each command wraps its target page in a new NavigationPage, so the opened page
                // has its own navigation stack.
                var navPage = new NavigationPage(new AlertOnlinePage());
                await this._navigationService.NavigateAsync(navPage, true, true);
            });
        }

        [RelayCommand]
        private void PushToNoticePage()
        {
            SafeExecute(async () =>
            {
                var navPage = new NavigationPage(new NotificationPage());
                await this._navigationService.NavigateAsync(navPage, true, true);
            });
        }

        [RelayCommand]
        private void PushSupportPage()
        {
            SafeExecute(async () =>
            {
                // Only these three app types get the support issue page. Every other app type
                // calls the hotline instead.
                if (PelleNix.Core.App.AppType == PelleNix.Entities.AppTypeEnum.GPS || PelleNix.Core.App.AppType == PelleNix.Entities.AppTypeEnum.TelvaRio || PelleNix.Core.App.AppType == PelleNix.Entities.AppTypeEnum.PelraNex)
                {
                    var navPage = new NavigationPage(new SupportIssuePage());
                    await this._navigationService.NavigateAsync(navPage, true, true);
                }
                else
                {
                    CallHotLine();
                }
            });
        }

        /// <summary>
        /// This command is protected and virtual, so subclasses can change where the SOS command
        /// leads.
        /// </summary>
        [RelayCommand]
        protected virtual void PushSOSPage()
        {
            SafeExecute(async () =>
            {
                var navPage = new NavigationPage(new SOSPage());
                await this._navigationService.NavigateAsync(navPage, true, true);
            });
        }

        [RelayCommand]
        private void PushToMenuLookupPage()
        {
            SafeExecute(async () =>
            {
                var navPage = new NavigationPage(new MenuLookupPage());
                await this._navigationService.NavigateAsync(navPage, true, true);
            });
        }

        #endregion

        #region [METHODS]
        public event EventHandler IsActiveChanged;

        public override void OnDestroy()
        {
            // Unregistering here stops language messages from reaching a destroyed view model.
            WeakReferenceMessenger.Default.Unregister<OnReloadLanguageEvent>(this);
            base.OnDestroy();
        }

        private void RaiseIsActiveChanged()
        {
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.PropertyName == nameof(IsActive))
            {
                // The event fires on every change, whether IsActive becomes true or false. Only a
                // change to true records the tab-screen behaviour.
                IsActiveChanged?.Invoke(this, EventArgs.Empty);
                if (IsActive)
                {
                    SendUserBehavior(UserActionType.CHANGE_SCREEN_TAB_GPS);
                }
            }
        }

        public void Receive(OnReloadLanguageEvent message)
        {
            // Messages that are null or have a false Value are ignored.
            if (message != null && message.Value)
            {
                OnChangeLanguage();
            }
        }

        /// <summary>
        /// Empty hook that subclasses override to refresh language-dependent content.
        /// </summary>
        public virtual void OnChangeLanguage()
        {

        }
        #endregion
    }
}
