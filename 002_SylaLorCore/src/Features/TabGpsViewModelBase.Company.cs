using CommunityToolkit.Mvvm.Input;

namespace SylaLor.Core.Features
{
    public partial class TabGpsViewModelBase
    {
        /// <summary>
        /// The header's company button (shown to support users): opens the company a support user
        /// works for.
        /// </summary>
        [RelayCommand]
        private void SelectCompany()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/CompanyPage", null, true, true));
        }
    }
}
