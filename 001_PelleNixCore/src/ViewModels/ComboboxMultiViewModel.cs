/*
 * Backs a multi-select picker popup that keeps every item in DataFull and the shown, filtered and
 * sorted subset in DataSearch. Taps toggle one item or all items, and OnPropertyChanged keeps the
 * select-all flag and the items in step. Typing filters DataFull after a 500 ms pause. Confirming
 * closes all popups and sends the shown list through the messenger.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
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
    public partial class ComboboxMultiViewModel : BaseModel
    {
        /// <summary>
        /// When true, toggles leave the order unchanged; the constructor still sorts once
        /// regardless.
        /// </summary>
        private bool _disableAutoSort;
        [ObservableProperty] private bool isBusy;
        public List<ComboboxModel> DataFull = new();
        CancellationTokenSource cts;
        [ObservableProperty] private ObservableCollection<ComboboxModel> dataSearch;
        [ObservableProperty] private bool isSelectedAllValue;
        public ComboboxMultiViewModel(List<ComboboxModel> itemsSource, bool disableAutoSort = false)
        {
            // On null input DataFull stays an empty list and DataSearch stays null.
            if (itemsSource == null) return;
            _disableAutoSort = disableAutoSort;
            DataFull = itemsSource;
            DataSearch = DataFull.ToObservableCollection();
            // All on an empty list is true, so an empty source starts with select-all ticked.
            IsSelectedAllValue = DataSearch.All(x => x.IsSelected);
            ReSortValue(DataSearch);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Turning the flag on selects every item. Turning it off clears items only while all
            // are still selected. So if 3 items are selected and one is tapped off, the flag goes
            // false and the other two stay selected, while the select-all toggle clears all three.
            if (e.PropertyName != nameof(IsSelectedAllValue)) return;
            if (IsSelectedAllValue) DataFull.ForEach(d => d.IsSelected = true);
            else if (DataFull.All(s => s.IsSelected)) DataFull.ForEach(f => f.IsSelected = false);
        }
        
        [RelayCommand]
        private void CheckValue(ItemTappedEventArgs args)
        {
            // IsBusy drops taps that arrive while a previous one is still being handled.
            if (IsBusy) return;
            IsBusy = true;
            if (args.DataItem is ComboboxModel item)
            {
                item.IsSelected = !item.IsSelected;
                // This is computed over the full list, and assigning it runs the
                // select-all rule in OnPropertyChanged.
                IsSelectedAllValue = DataFull.All(x => x.IsSelected);
                if (!_disableAutoSort)
                {
                    ReSortValue(DataSearch);
                }
            }
            IsBusy = false;
        }
        /// <summary>
        /// Builds a new collection with selected items first, then ordered by Key. Only the shown
        /// subset is reordered, and assigning DataSearch raises its change notification.
        /// </summary>
        private void ReSortValue(ObservableCollection<ComboboxModel> list)
        {
            DataSearch = list.OrderByDescending(x => x.IsSelected).ThenBy(x => x.Key).ToObservableCollection();
        }
        [RelayCommand]
        private void CheckAllValue()
        {
            if (IsBusy) return;
            IsBusy = true;
            // Flipping the flag applies the select or clear rule in OnPropertyChanged before the
            // list is re-sorted.
            IsSelectedAllValue = !IsSelectedAllValue;
            if (!_disableAutoSort)
            {
                ReSortValue(DataSearch);
            }
            IsBusy = false;
        }
        [RelayCommand]
        private void SearchValue(TextChangedEventArgs args)
        {
            // Cancelling the previous token restarts the 500 ms wait, so only the last keystroke
            // in a burst runs a search.
            cts?.Cancel(true);
            cts = new CancellationTokenSource();
            Task.Run(async () =>
            {
                await Task.Delay(500, cts.Token);
                // Blank text restores the whole list; search results are not re-sorted.
                if (string.IsNullOrWhiteSpace(args.NewTextValue)) return DataFull.ToList();
                return DataFull.FindAll(vg => vg.Value != null && vg.Value.UnSignContains(args.NewTextValue));
            }, cts.Token).ContinueWith(task =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // A cancelled delay leaves the task not run to completion, so a stale search
                    // never overwrites DataSearch.
                    if (task.Status != TaskStatus.RanToCompletion || task.IsCanceled || (cts != null && cts.IsCancellationRequested)) return;
                    var items = task.Result;
                    DataSearch = items.ToObservableCollection();
                });
            });
        }
        [RelayCommand]
        private async Task SelectValue(ItemTappedEventArgs args)
        {
            if (IsBusy) return;
            IsBusy = true;
            await MopupService.Instance.PopAllAsync();
            // The message carries the shown list, which may be filtered, not DataFull.
            WeakReferenceMessenger.Default.Send(new SelectComboboxMultiEvent(DataSearch.ToList()));
            IsBusy = false;
        }
    }
}
