/*
 * Implements a multi-select combo box: a searchable list whose items are ticked by tapping, plus a
 * "check all" box, with the number of ticked items capped by MaxItemSelected. The first non-empty
 * ItemsSource is kept as the unfiltered list, and search results replace ItemsSource without
 * touching it. Selection lives in each item's IsSelected flag and is reported through
 * SelectedItems. The updatingCheckAll flag guards every change the code makes to checkboxall, so
 * that its CheckChanged handler does not tick or untick every item. When a tap or the check-all
 * box would exceed the cap, ItemCheckMaxCommand runs instead, if it is set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using PelleNix.Core.Models;
using PelleNix.Utilities.Extensions;
using Microsoft.Maui.ApplicationModel;
using Syncfusion.Maui.ListView;
using PelleNix.Core.Widgets;
using System.Threading;
using PelleNix.Core.Extension;
using PelleNix.Localization;

namespace SylaLor.Core.Widgets;

public partial class ComboboxMultiView : ContentView
{
    /// <summary>
    /// Unfiltered list that every search starts from; it is assigned only while empty, so filtered
    /// lists assigned to ItemsSource later leave it unchanged.
    /// </summary>
    List<ComboboxModel> ItemsSourceOrigin = new List<ComboboxModel>();
    /// <summary>
    /// Belongs to the latest keystroke; each new keystroke cancels the previous pending search.
    /// </summary>
    CancellationTokenSource cts;
    /// <summary>
    /// True while code sets checkboxall itself, so checkboxall_CheckChanged returns without
    /// changing items or SelectedItems.
    /// </summary>
    bool updatingCheckAll;

    public ComboboxMultiView()
    {
        InitializeComponent();
    }

    #region "properties"
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
        "ItemsSource",
        typeof(IEnumerable<ComboboxModel>),
        typeof(ComboboxMultiView),
        defaultValue: null,
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: ItemsSourceChanged);

    public IEnumerable<ComboboxModel> ItemsSource
    {
        get { return (IEnumerable<ComboboxModel>)GetValue(ItemsSourceProperty); }
        set { SetValue(ItemsSourceProperty, value); }
    }

    public static readonly BindableProperty SelectedItemsProperty = BindableProperty.Create(
        "SelectedItems",
        typeof(List<ComboboxModel>),
        typeof(ComboboxMultiView),
        defaultValue: null,
        defaultBindingMode: BindingMode.OneWayToSource,
        propertyChanged: OnSelectedItemChanged);

    public List<ComboboxModel> SelectedItems
    {
        get { return (List<ComboboxModel>)GetValue(SelectedItemsProperty); }
        set { SetValue(SelectedItemsProperty, value); }
    }

    public static readonly BindableProperty MaxItemSelectedProperty = BindableProperty.Create(
        "MaxItemSelected",
        typeof(int),
        typeof(ComboboxMultiView),
        defaultValue: 0,
        defaultBindingMode: BindingMode.OneWayToSource,
        propertyChanged: (bo, ov, nv) => (bo as ComboboxMultiView).MaxItemSelected = (int)nv
        );
    public int MaxItemSelected
    {
        get { return (int)GetValue(MaxItemSelectedProperty); }
        set { SetValue(MaxItemSelectedProperty, value); }
    }
    
    public ICommand ItemCheckMaxCommand {get;set;}
    public static readonly BindableProperty ItemCheckMaxCommandProperty = BindableProperty.Create(
        "ItemCheckMaxCommand",
        typeof(ICommand),
        typeof(ComboboxMultiView),
        defaultValue: null,
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: (bo, ov, nv) => (bo as ComboboxMultiView).ItemCheckMaxCommand = (ICommand)nv
        );
    private View _actionsPlaceHolder;
    /// <summary>
    /// A new non-null view is stored and shown inside the actionsPlaceHolder control when that
    /// control exists; setting null empties that control's content.
    /// </summary>
    public View ActionsPlaceHolder
    {
        get
        {
            return _actionsPlaceHolder;
        }
        set
        {
            if (value == null && actionsPlaceHolder != null)
            {
                actionsPlaceHolder.Content = null;
            }
            else if (_actionsPlaceHolder != value)
            {
                _actionsPlaceHolder = value;
                if (actionsPlaceHolder != null)
                {
                    actionsPlaceHolder.Content = value;
                }
            }
        }
    }

    #endregion

    #region "private methods"
    /// <summary>
    /// Null or equal new values are ignored, and an empty list changes nothing. A non-empty list
    /// becomes the origin only if none is stored yet.
    /// </summary>
    private static void ItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (!(bindable is ComboboxMultiView combobox))
            return;
        if (newValue == null || newValue.Equals(oldValue))
            return;

        var newList = ((IEnumerable<ComboboxModel>)newValue).ToList();
        if (newList != null && newList.Count > 0)
        {
            if (combobox.ItemsSourceOrigin == null || combobox.ItemsSourceOrigin.Count == 0)
            {
                combobox.ItemsSourceOrigin = newList;
            }
            // The box only shows the new list's state; its handler would tick or untick every item.
            combobox.updatingCheckAll = true;
            combobox.checkboxall.IsChecked = newList.All(x => x.IsSelected);
            combobox.updatingCheckAll = false;
        }
    }
    /// <summary>
    /// Copies each incoming item's IsSelected onto the ItemsSource item with the same Key, compared
    /// as int. Incoming items with no match are skipped, and nothing happens when either list is
    /// null or empty.
    /// </summary>
    private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (!(bindable is ComboboxMultiView combobox))
            return;

        var list = ((IEnumerable<ComboboxModel>)newValue)?.ToList();
        if (list != null && list.Count > 0 && combobox.ItemsSource != null && combobox.ItemsSource.Count() > 0)
        {
            foreach (var child_item in list)
            {
                var child_item_setitemsource = combobox.ItemsSource.FirstOrDefault(x => (int)x.Key == (int)child_item.Key);
                if (child_item_setitemsource != null)
                {
                    child_item_setitemsource.IsSelected = child_item.IsSelected;
                }
            }
            combobox.updatingCheckAll = true;
            combobox.checkboxall.IsChecked = combobox.ItemsSource.All(x => x.IsSelected);
            combobox.updatingCheckAll = false;
        }
    }
    /// <summary>
    /// Debounces the search. For example, typing "ab" quickly cancels the search for "a" during its
    /// 500 ms delay, so only "ab" filters the list.
    /// </summary>
    private void SearchEntry_TextChanged(object sender, TextChangedEventArgs args)
    {
        if (cts != null)
        {
            cts.Cancel(true);
        }
        cts = new CancellationTokenSource();

        Task.Run(async () =>
        {
            // Cancelling the token ends this delay with an exception, which leaves the task
            // Canceled rather than RanToCompletion.
            await Task.Delay(500, cts.Token);
            if (string.IsNullOrWhiteSpace(args.NewTextValue))
            {
                return ItemsSourceOrigin.ToList();
            }
            // Blank text restores a copy of the whole origin; otherwise only items whose non-null
            // Value passes UnSignContains for the text are kept.
            return ItemsSourceOrigin.FindAll(x => x.Value != null && x.Value.UnSignContains(args.NewTextValue));

        }, cts.Token).ContinueWith(task =>
        {
            // The continuation runs whatever the task's outcome; results are applied on the main
            // thread only when the task completed and the current token has not been cancelled by
            // a newer keystroke.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (task.Status == TaskStatus.RanToCompletion)
                {
                    if (!task.IsCanceled && (cts == null || !cts.IsCancellationRequested))
                    {
                        // Assigning here raises ItemsSourceChanged, which refreshes the check-all
                        // box but keeps the stored origin.
                        ItemsSource = task.Result.ToObservableCollection();
                    }
                }
            });
        });
    }
    /// <summary>
    /// A ticked item can always be unticked. An unticked one can be ticked only while fewer than
    /// MaxItemSelected items are selected, with a null SelectedItems counted as 0. With a cap of 3
    /// and three items already selected, tapping a fourth runs ItemCheckMaxCommand.
    /// </summary>
    private void SfListView_ItemTapped(object sender, ItemTappedEventArgs args)
    {
        if (args.DataItem is ComboboxModel item)
        {
            if(item.IsSelected || (SelectedItems?.Count ?? 0) < MaxItemSelected)
            {
                item.IsSelected = !item.IsSelected;

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    updatingCheckAll = true;
                    checkboxall.IsChecked = ItemsSource.All(x => x.IsSelected);
                    updatingCheckAll = false;
                    // Built from the unfiltered list as well, so items hidden by a search are still
                    // counted.
                    SelectedItems = ItemsSourceOrigin.Where(x => x.IsSelected).Union(ItemsSource.Where(x => x.IsSelected)).ToList();
                });
            }
            else if(ItemCheckMaxCommand != null)
            {
                ItemCheckMaxCommand.Execute(null);
            }
        }
    }
    private void checkboxall_CheckChanged(object sender, EventArgs e)
    {
        if (updatingCheckAll)
            return;
        // Ticking all is allowed only when the visible list has no more items than the cap. With 5
        // visible items and a cap of 3 it falls through to the else branch, and with the default
        // cap of 0 only an empty list passes.
        if(!checkboxall.IsChecked || ItemsSource.Count() <= MaxItemSelected)
        {
            // Only visible items change, so items hidden by a search keep their flags.
            foreach (var item in ItemsSource)
            {
                item.IsSelected = checkboxall.IsChecked;
            }
            if (!checkboxall.IsChecked)
            {
                SelectedItems = [];
            }
            else
            {
                SelectedItems = ItemsSource.ToList();
            }
        }
        else
        {
            if(ItemCheckMaxCommand != null)
            {
                ItemCheckMaxCommand.Execute(null);
            }
            // The guard keeps this reset from calling this handler again with the box unticked,
            // which would untick every item.
            updatingCheckAll = true;
            checkboxall.IsChecked = false;
            updatingCheckAll = false;
        }
    }
    #endregion
}
