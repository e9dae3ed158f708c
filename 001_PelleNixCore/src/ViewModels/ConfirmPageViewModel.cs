using PelleNix.Core.Events;
using PelleNix.Core.Models;
using Syncfusion.Maui.Calendar;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PelleNix.Core.ViewModels
{
    public partial class ConfirmPageViewModel : DialogBaseViewModel
    {
        public ConfirmPageViewModel()
        {
         
        }
        [RelayCommand]
        void Agree()
        {
            // Resolves the awaited dialog task with true. A second result after that is ignored.
            Proccess.TrySetResult(true);
        }
    }
}
