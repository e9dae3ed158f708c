using System.ComponentModel;
using System.Reflection;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Core.Events;
using SylaLor.Core.Helper;
using Microsoft.Maui.ApplicationModel.Communication;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core
{
    /// <summary>
    /// Base of the app's view models: the signed-in user and the acting company, permission
    /// checks, and the helpers that run work safely, in the background and on the UI thread.
    /// </summary>
    public abstract partial class GpsViewModelBase : ViewModelBase, IRecipient<OnCompanyChangeEvent>
    {
        [ObservableProperty]
        private bool isBusy;

        /// <summary>
        /// The vehicle the screen works on; an empty vehicle (VehicleId 0) until one is chosen.
        /// </summary>
        [ObservableProperty]
        private Vehicle selectedVehicle = new();

        protected GpsViewModelBase(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }

        /// <summary>
        /// The menu item (and permission) of the screen.
        /// </summary>
        public virtual MenuKeyEnums MenuKey { get; set; }

        /// <summary>
        /// The signed-in user as the sign-in answer gave it.
        /// </summary>
        public LoginResponse UserInfo => SessionStorage.User;

        /// <summary>
        /// The user and company the app acts for: the company a support user switched to, otherwise
        /// the signed-in user's own.
        /// </summary>
        public UserGoto CurrentUserGoto => SessionStorage.CurrentCompany is { } company
            ? new UserGoto { UserID = company.UserId, CompanyID = company.FK_CompanyID, XNCode = company.XNCode, UserType = company.UserType, CompanyType = company.CompanyType }
            : new UserGoto { UserID = UserInfo.UserId, CompanyID = UserInfo.CompanyId, XNCode = UserInfo.XNCode, UserType = UserInfo.UserType, CompanyType = UserInfo.CompanyType };

        /// <summary>
        /// The id of the app's language (1 Vietnamese, 2 English).
        /// </summary>
        public int LanguageID => ServiceHelpers.GetService<IGpsSettingsService>()?.CurrentLanguage?.Id ?? 1;

        public bool CheckPermision(int permissionId) => UserInfo?.Permissions?.Contains(permissionId) == true;

        /// <summary>
        /// Whether the device has internet access.
        /// </summary>
        protected bool IsConnected => ServiceHelpers.GetService<INetworkConnectivity>()?.IsConnected == true;

        /// <summary>
        /// Called when the page appears again, with the parameters it was opened with.
        /// </summary>
        public virtual void OnAppearing(NavigationParameters parameters)
        {
        }

        /// <summary>
        /// Called when the page leaves the screen.
        /// </summary>
        public virtual void OnNavigatedFrom()
        {
        }

        protected virtual void OnCompanyChanged(int companyID)
        {
        }

        public void Receive(OnCompanyChangeEvent message) => OnCompanyChanged(message.Value);

        /// <summary>
        /// Closes the page that shows this view model: back within its navigation stack when it was
        /// pushed there, else the modal page.
        /// </summary>
        public virtual void ClosePage(object parameter) => SafeExecute(async () => await _navigationService.GoBackAsync(_navigationService.Navigation?.NavigationStack.Count is not > 1));

        private RelayCommand<object> closePageCommand;

        /// <summary>
        /// The views' close and back buttons.
        /// </summary>
        public RelayCommand<object> ClosePageCommand => closePageCommand ??= new RelayCommand<object>(ClosePage);

        /// <summary>
        /// Ends the session and returns to the sign-in page. The sign-in page replaces the main
        /// tabs first, so the tabs still see the user while they close.
        /// </summary>
        protected void Logout()
        {
            _navigationService.NavigateToMainPageAsync("LoginPage");
            SessionStorage.User = null;
            SessionStorage.SessionID = null;
            SessionStorage.CurrentCompany = null;
            SessionStorage.ListVehicleOnline = [];
            SessionStorage.ListAppMenu = [];
        }

        /// <summary>
        /// Reports the user's action on this screen to the center hub (MainPageViewModel sends it).
        /// </summary>
        protected void SendUserBehavior(UserActionType actionType, int? featureID = null)
        {
            WeakReferenceMessenger.Default.Send(new UserBehaviorEvent(new UserBehavior { Page = MenuKey, ActionType = (int)actionType, FeatureID = featureID }));
        }

        /// <summary>
        /// Calls the hotline: the partner's when the partner has its own contact, otherwise the
        /// app's. Nothing is dialled when the number is empty.
        /// </summary>
        protected void CallHotLine()
        {
            var hotline = MobileSettingHelper.HotlineGps;
            if (GlobalResources.Current.PartnerConfig != null && !string.IsNullOrEmpty(GlobalResources.Current.PartnerConfig.Email))
            {
                hotline = GlobalResources.Current.PartnerConfig.Hotline;
            }
            if (!string.IsNullOrEmpty(hotline))
            {
                PhoneDialer.Open(hotline);
            }
        }

        /// <summary>
        /// Runs the work; a failure is logged and shown to the user as an error message.
        /// </summary>
        protected async void SafeExecute(Func<Task> action)
        {
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        protected void SafeExecute(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Runs the work; a failure is only logged.
        /// </summary>
        protected void TryExecute(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Logger.WriteError(action.Method.Name, ex);
            }
        }

        /// <summary>
        /// The host has no UI thread: a view model's onSuccess callbacks take this in turn, as
        /// they would on that thread.
        /// </summary>
        private readonly object callbackTurn = new();

        /// <summary>
        /// Runs func (a service call) with the loading indicator shown, then hands its result to
        /// onSuccess. A failure goes to exception when given, otherwise it is shown as an error; a
        /// cancelled call is dropped. finallyAction runs in every case.
        /// </summary>
        protected async void RunOnBackground<T>(Func<Task<T>> func, Action<T> onSuccess, Action<Exception> exception = null, Action finallyAction = null,
            CancellationTokenSource cancellationTokenSource = null, bool showLoading = true)
        {
            var hud = showLoading ? new HUDService() : null;
            IsBusy = true;
            try
            {
                var result = await func();
                if (cancellationTokenSource?.IsCancellationRequested == true) return;
                lock (callbackTurn) onSuccess?.Invoke(result);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                if (exception is not null) exception(ex);
                else ShowError(ex);
            }
            finally
            {
                IsBusy = false;
                hud?.Dispose();
                finallyAction?.Invoke();
            }
        }

        /// <inheritdoc cref="RunOnBackground{T}(Func{Task{T}}, Action{T}, Action{Exception}, Action, CancellationTokenSource, bool)"/>
        protected void RunOnBackground<T>(Func<Task<T>> function, Action<T> action) => RunOnBackground(function, action, null, null, null, true);

        /// <inheritdoc cref="RunOnBackground{T}(Func{Task{T}}, Action{T}, Action{Exception}, Action, CancellationTokenSource, bool)"/>
        protected void RunOnBackground<T>(Func<Task<T>> func, Action<T> onSuccess, bool isShowLoading) => RunOnBackground(func, onSuccess, null, null, null, isShowLoading);

        /// <summary>
        /// Runs work that hands back nothing (it sets the screen's properties itself) with the
        /// loading indicator shown; a failure is shown as an error.
        /// </summary>
        protected void RunOnBackground(Func<Task> func) => RunOnBackground(async () => { await func(); return true; }, null, null, null, null, true);

        private void ShowError(Exception ex)
        {
            Logger.WriteError(GetType().Name, ex);
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
        }
    }

    /// <summary>
    /// The user and company the app acts for.
    /// </summary>
    public class UserGoto
    {
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
        public int XNCode { get; set; }
        public UserType UserType { get; set; }
        public int CompanyType { get; set; }
    }
}
