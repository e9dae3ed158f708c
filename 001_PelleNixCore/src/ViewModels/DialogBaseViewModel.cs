/*
 * Base for dialog view models: each instance creates a TaskCompletionSource whose task callers
 * await through GetProccess, and Destroy resolves it with false.
 */
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Diagnostics.CodeAnalysis;

namespace PelleNix.Core.ViewModels
{
    public partial class DialogBaseViewModel : BaseModel
    {
        public TaskCompletionSource<object>? Proccess;
        [ObservableProperty] private string? title;
        [ObservableProperty] private string? message;
        public DialogBaseViewModel()
        {
            Proccess = new();
        }
        [RelayCommand]
        void Destroy()
        {
            // If a result is already set, this call does not throw.
            Proccess.TrySetResult(false);
        }
        public Task<object> GetProccess()
        {
            return Proccess.Task;
        }
    }
}
