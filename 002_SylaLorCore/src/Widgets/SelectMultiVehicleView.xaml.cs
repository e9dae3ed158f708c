/*
 * Keeps a searchable, multi-select list of vehicles with a select-all checkbox. The first
 * non-empty ItemsSource becomes the full list; the search box filters that list after a 500 ms
 * pause and writes the result back into ItemsSource. Tapping a row toggles its IsSelected,
 * refreshes the select-all box and republishes SelectedItems through the two-way binding.
 */
using System.Threading;
using PelleNix.Core.Extension;
using PelleNix.Utilities.Extensions;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Widgets;

public partial class SelectMultiVehicleView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<VehicleOnline>), typeof(SelectMultiVehicleView), null, BindingMode.OneWay, null, ItemsSourceChanged);

    public static readonly BindableProperty SelectedItemsProperty = BindableProperty.Create(nameof(SelectedItems), typeof(List<VehicleOnline>), typeof(SelectMultiVehicleView), null,
        BindingMode.TwoWay, null, OnSelectedItemChanged);

    private View _actionsPlaceHolder;
    private CancellationTokenSource cts;
    /// <summary>
    /// Filled once, from the first non-empty ItemsSource; filtered results written back later don't
    /// replace it, so every search runs over the full set.
    /// </summary>
    private List<VehicleOnline> ListVehicleOrigin = new List<VehicleOnline>();
    public SelectMultiVehicleView()
    {
        InitializeComponent();
    }

    public IEnumerable<VehicleOnline> ItemsSource
    {
        get => (IEnumerable<VehicleOnline>)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public List<VehicleOnline> SelectedItems
    {
        get => (List<VehicleOnline>)GetValue(SelectedItemsProperty);
        set => SetValue(SelectedItemsProperty, value);
    }

    public View ActionsPlaceHolder
    {
        get => _actionsPlaceHolder;
        // A null value empties the host's content but leaves the stored field as it was; any other
        // new value is stored and shown.
        set
        {
            if (value == null && actionsPlaceHolder != null)
            {
                actionsPlaceHolder.Content = null;
            }
            else if (_actionsPlaceHolder != value)
            {
                _actionsPlaceHolder = value;
                if (actionsPlaceHolder != null) actionsPlaceHolder.Content = value;
            }
        }
    }
    static void ItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not SelectMultiVehicleView self)
            return;
        // An equal new value is skipped, so assigning the same collection again doesn't recompute
        // the select-all box.
        if (newValue == null || newValue.Equals(oldValue))
        {
            return;
        }
        var response = newValue as IEnumerable<VehicleOnline>;
        if (response != null && response.ToList().Count > 0)
        {
            var ress = response.ToList();
            if (self.ListVehicleOrigin == null || self.ListVehicleOrigin.Count == 0)
            {
                self.ListVehicleOrigin = ress;
            }
            // The box reflects only the rows in the new source, so after a search it is ticked
            // when every matching vehicle is selected.
            var checkall = response.All(x => x.IsSelected) == true;
            self.checkboxall.IsChecked = checkall;

        }

    }

    static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
    }

    private void SearchEntry_TextChanged(object sender, TextChangedEventArgs args)
    {
        // Cancelling the previous source makes its pending delay throw, so only the last keystroke
        // within 500 ms yields a result.
        if (cts != null)
            cts.Cancel(true);

        cts = new CancellationTokenSource();
        Task.Run(async () =>
        {
            await Task.Delay(500, cts.Token);
            // Blank or whitespace text restores a copy of the full list.
            if (string.IsNullOrWhiteSpace(args.NewTextValue))
            {
                return ListVehicleOrigin.ToList();
            }
            else
            {
                return ListVehicleOrigin.FindAll(x => x.PrivateCode != null && x.PrivateCode.UnSignContains(args.NewTextValue));
            }
        }, cts.Token).ContinueWith(task =>
        {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Results from a cancelled or faulted run are dropped and the shown list is left
            // unchanged.
            if (task.Status == TaskStatus.RanToCompletion && !task.IsCanceled)
            {
                if (cts == null || !cts.IsCancellationRequested)
                {
                    this.ItemsSource = task.Result.ToObservableCollection();
                }
            }
        });
        });
    }

    private void SfListView_ItemTapped(object sender, Syncfusion.Maui.ListView.ItemTappedEventArgs args)
    {
        if (args.DataItem is VehicleOnline item)
        {
            item.IsSelected = !item.IsSelected;
            // Runs on the main thread because setting the checkbox raises
            // checkboxall_CheckChanged.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                checkboxall.IsChecked = ItemsSource.All(x => x.IsSelected) == true;
                // Built from the full list and the shown rows, so ticked vehicles hidden by a search
                // are kept.
                SelectedItems = ListVehicleOrigin.Union(ItemsSource).Where(x => x.IsSelected).ToList();
            });
        }
    }

    private void checkboxall_CheckChanged(object sender, EventArgs e)
    {
        // With three shown rows all selected, unticking the box gives true and clears them all; if
        // the box was unticked because one row was deselected, not all are selected, so nothing
        // changes.
        var checkall = checkboxall.IsChecked || (!checkboxall.IsChecked && ItemsSource.All(x => x.IsSelected) == true);
        if (checkall)
        {
            foreach (var item in ItemsSource)
            {
                item.IsSelected = this.checkboxall.IsChecked;
            }
            if (!checkboxall.IsChecked)
            {
                SelectedItems = new List<VehicleOnline>();
            }
            else
            {
                // Only the shown rows are published here, unlike the union built when a row is
                // tapped.
                SelectedItems = ItemsSource.ToList();
            }
        }
    }
}
