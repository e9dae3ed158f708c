/*
 * Lets a caller await the popup's outcome: GetProccess returns the task, which a button press
 * completes with true and closing completes with false.
 */
using PelleNix.Entities.Models;

namespace SylaLor.Core.Features
{
    public partial class ListVehicleHelpPopupViewModel : BaseModel
    {
        public TaskCompletionSource<bool> Proccess;
        public ListVehicleHelpPopupViewModel()
        {
            Proccess = new TaskCompletionSource<bool>();
        }

        [RelayCommand]
        private void ButtonPressed(object value)
        {
            
            // TrySetResult keeps only the first outcome, so any later press or close leaves the
            // result unchanged.
            Proccess.TrySetResult(true);
        }

        [RelayCommand]
        private void ClosePopupPage()
        {

            Proccess.TrySetResult(false);
        }

        public Task<bool> GetProccess()
        {
            return Proccess.Task;
        }
    }
}
