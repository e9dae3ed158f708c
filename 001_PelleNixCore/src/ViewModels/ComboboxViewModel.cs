/*
 * Backs a single-select picker popup in which DataFull holds every item and DataSearch the shown
 * subset. Text changes filter DataFull by Value after a 500 ms pause that each new keystroke
 * restarts. Tapping an item closes all popups and sends that item through the messenger.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using PelleNix.Core.Events;
using PelleNix.Core.Extension;
using PelleNix.Core.Models;
using PelleNix.Entities.Models;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Mopups.Services;
using Syncfusion.Maui.ListView;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace PelleNix.Core.ViewModels
{
    public partial class ComboboxViewModel : BaseModel
    {
        [ObservableProperty] private bool isBusy;
        public List<ComboboxModel> DataFull = new();
        CancellationTokenSource cts;
        [ObservableProperty]  private ObservableCollection<ComboboxModel> dataSearch;
        public ComboboxViewModel(List<ComboboxModel> itemsSource)
        {
            // With null input DataFull stays an empty list and DataSearch stays null until a
            // search fills it.
            if (itemsSource != null) 
            {
                DataFull = itemsSource;
                DataSearch = DataFull.ToObservableCollection();
            }
        }
        [RelayCommand]
        private void SearchValue(TextChangedEventArgs args)
        {
            // Cancelling the earlier source makes its pending Task.Delay throw, so its
            // continuation sees the task did not run to completion and drops the result.
            cts?.Cancel(true);
            cts = new CancellationTokenSource();
            Task.Run(async () =>
            {
                await Task.Delay(500, cts.Token);
                // Empty or whitespace text returns a copy of the whole list; otherwise only items
                // with a non-null Value matching the text are kept.
                if (string.IsNullOrWhiteSpace(args.NewTextValue)) return DataFull.ToList();
                return DataFull.FindAll(vg => vg.Value != null && vg.Value.UnSignContains(args.NewTextValue));
            }, cts.Token).ContinueWith(task =>
            {
                // The search runs on a pool thread, so its result is applied on the main thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (task.Status != TaskStatus.RanToCompletion || task.IsCanceled || (cts != null && cts.IsCancellationRequested)) return;
                    var items = task.Result;
                    DataSearch = items.ToObservableCollection();
                });
            });
        }
        [RelayCommand]
        private async Task SelectValue(ItemTappedEventArgs args)
        {
            // IsBusy ignores taps while a selection is in progress; tapped items that are not
            // ComboboxModel do nothing.
            if (IsBusy) return;
            IsBusy = true;
            var item = args.DataItem;
            if(item is ComboboxModel selected)
            {
                // Popups close before the event is sent.
                await MopupService.Instance.PopAllAsync();
                WeakReferenceMessenger.Default.Send(new SelectComboboxEvent(selected));
            }
            IsBusy = false;
        }
    }
}
