using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core
{
    public abstract partial class GpsViewModelBase
    {
        /// <summary>
        /// The title the screen shows (the camera screens and their popups set it).
        /// </summary>
        [ObservableProperty]
        private string title;
    }
}
