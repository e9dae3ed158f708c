using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PelleNix.Core.ViewModels
{
    public partial class ActionSheetPageViewModel : DialogBaseViewModel
    {
        [ObservableProperty] private string[] buttons;

        /// <summary>
        /// Answers the sheet with the tapped button's caption.
        /// </summary>
        [RelayCommand]
        void ButtonTap(string button)
        {
            Proccess.TrySetResult(button);
        }

        /// <summary>
        /// Answers the sheet with no choice.
        /// </summary>
        [RelayCommand]
        void DestroyButton()
        {
            Proccess.TrySetResult(null);
        }
    }
}
