/*
 * Asks the user to answer pending support feedback and reports the choice to whoever opened the
 * dialog through a task that resolves to true for view now or false for later.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using System.Threading.Tasks;

namespace SylaLor.Core.Features
{
    public partial class NotifyUserUnansweredFeedbackViewModel : GpsViewModelBase
    {
        [ObservableProperty]
        private string feedbackPlz;
        /// <summary>
        /// Awaited via GetProccess. TrySetResult keeps the first tap, and any later taps are
        /// ignored.
        /// </summary>
        public TaskCompletionSource<bool> Proccess = new TaskCompletionSource<bool>();
        public NotifyUserUnansweredFeedbackViewModel(ViewModelBaseServices baseServices, int count) : base(baseServices)
        {
            // The pending count is inserted into the localized prompt.
            FeedbackPlz = $"{LocalizationResourceManager.Current["SUPPORT_LABEL_NEED_FEEDBACK", count]}";
        }

        [RelayCommand]
        private void ViewUnansweredFeedback()
        {
            SafeExecute(() =>
            {
                Proccess.TrySetResult(true);
            });
        }
        [RelayCommand]
        private void GoBackLater()
        {
            SafeExecute(() =>
            {
                Proccess.TrySetResult(false);
            });
        }
        public Task<bool> GetProccess()
        {
            return Proccess.Task;
        }
    }
} 
