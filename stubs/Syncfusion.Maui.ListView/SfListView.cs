// Stand-in for Syncfusion.Maui.ListView's SfListView (the real library is not available here).
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Syncfusion.Maui.DataSource.Extensions;
using SfDataSource = Syncfusion.Maui.DataSource.DataSource;

namespace Syncfusion.Maui.ListView;

/// <summary>
/// A scrolling list that shows each item of <see cref="ItemsSource"/> through
/// <see cref="ItemTemplate"/>, under <see cref="GroupHeaderTemplate"/> headers when
/// <see cref="DataSource"/> groups the items, or <see cref="EmptyView"/> when there are none.
/// A tap on an item raises <see cref="ItemTapped"/>, runs <see cref="TapCommand"/> and selects it.
/// </summary>
public class SfListView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfListView), propertyChanged: OnItemsSourceChanged);

    public static readonly BindableProperty ItemTemplateProperty =
        BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty GroupHeaderTemplateProperty =
        BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty EmptyViewProperty =
        BindableProperty.Create(nameof(EmptyView), typeof(object), typeof(SfListView), propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty DataSourceProperty =
        BindableProperty.Create(nameof(DataSource), typeof(SfDataSource), typeof(SfListView), propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty ItemsLayoutProperty =
        BindableProperty.Create(nameof(ItemsLayout), typeof(ListViewLayout), typeof(SfListView), propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty AutoFitModeProperty =
        BindableProperty.Create(nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.None, propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty ItemSizeProperty =
        BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfListView), 40d, propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty ItemSpacingProperty =
        BindableProperty.Create(nameof(ItemSpacing), typeof(Thickness), typeof(SfListView), Thickness.Zero, propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty AllowSwipingProperty =
        BindableProperty.Create(nameof(AllowSwiping), typeof(bool), typeof(SfListView), false, propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty SwipeOffsetProperty =
        BindableProperty.Create(nameof(SwipeOffset), typeof(double), typeof(SfListView), 100d, propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty EndSwipeTemplateProperty =
        BindableProperty.Create(nameof(EndSwipeTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty LoadMoreOptionProperty =
        BindableProperty.Create(nameof(LoadMoreOption), typeof(LoadMoreOption), typeof(SfListView), LoadMoreOption.None, propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty LoadMoreTemplateProperty =
        BindableProperty.Create(nameof(LoadMoreTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: OnItemsLayoutChanged);

    public static readonly BindableProperty LoadMoreCommandProperty =
        BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(SfListView), propertyChanged: OnLoadMoreCommandChanged);

    public static readonly BindableProperty LoadMoreCommandParameterProperty =
        BindableProperty.Create(nameof(LoadMoreCommandParameter), typeof(object), typeof(SfListView), propertyChanged: OnLoadMoreStateChanged);

    public static readonly BindableProperty IsBusyProperty =
        BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfListView), false, propertyChanged: OnLoadMoreStateChanged);

    public static readonly BindableProperty TapCommandProperty =
        BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(SfListView));

    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay, propertyChanged: OnSelectionChanged);

    public static readonly BindableProperty SelectionBackgroundProperty =
        BindableProperty.Create(nameof(SelectionBackground), typeof(Brush), typeof(SfListView), propertyChanged: OnSelectionChanged);

    public static readonly BindableProperty IsScrollingEnabledProperty =
        BindableProperty.Create(nameof(IsScrollingEnabled), typeof(bool), typeof(SfListView), true, propertyChanged: OnScrollingChanged);

    public static readonly BindableProperty ScrollBarVisibilityProperty =
        BindableProperty.Create(nameof(ScrollBarVisibility), typeof(ScrollBarVisibility), typeof(SfListView), ScrollBarVisibility.Default, propertyChanged: OnScrollingChanged);

    readonly ScrollView scrollView = new();
    readonly List<(object Item, View Container)> itemViews = [];
    View loadMoreView;

    public SfListView()
    {
        scrollView.Scrolled += OnScrolled;
        Content = scrollView;
    }

    /// <summary>
    /// Raised when an item is tapped, before <see cref="TapCommand"/> runs.
    /// </summary>
    public event EventHandler<ItemTappedEventArgs> ItemTapped;

    public object ItemsSource
    {
        get => GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public DataTemplate ItemTemplate
    {
        get => (DataTemplate)GetValue(ItemTemplateProperty);
        set => SetValue(ItemTemplateProperty, value);
    }

    public DataTemplate GroupHeaderTemplate
    {
        get => (DataTemplate)GetValue(GroupHeaderTemplateProperty);
        set => SetValue(GroupHeaderTemplateProperty, value);
    }

    /// <summary>
    /// Shown instead of the list while it has no items: a view, or any other value as text.
    /// </summary>
    public object EmptyView
    {
        get => GetValue(EmptyViewProperty);
        set => SetValue(EmptyViewProperty, value);
    }

    /// <summary>
    /// Groups the items by the value of its first group descriptor's property.
    /// </summary>
    public SfDataSource DataSource
    {
        get => (SfDataSource)GetValue(DataSourceProperty);
        set => SetValue(DataSourceProperty, value);
    }

    public ListViewLayout ItemsLayout
    {
        get => (ListViewLayout)GetValue(ItemsLayoutProperty);
        set => SetValue(ItemsLayoutProperty, value);
    }

    public AutoFitMode AutoFitMode
    {
        get => (AutoFitMode)GetValue(AutoFitModeProperty);
        set => SetValue(AutoFitModeProperty, value);
    }

    /// <summary>
    /// The height of each item while <see cref="AutoFitMode"/> is None.
    /// </summary>
    public double ItemSize
    {
        get => (double)GetValue(ItemSizeProperty);
        set => SetValue(ItemSizeProperty, value);
    }

    public Thickness ItemSpacing
    {
        get => (Thickness)GetValue(ItemSpacingProperty);
        set => SetValue(ItemSpacingProperty, value);
    }

    public bool AllowSwiping
    {
        get => (bool)GetValue(AllowSwipingProperty);
        set => SetValue(AllowSwipingProperty, value);
    }

    /// <summary>
    /// The width of the <see cref="EndSwipeTemplate"/> view revealed by a swipe.
    /// </summary>
    public double SwipeOffset
    {
        get => (double)GetValue(SwipeOffsetProperty);
        set => SetValue(SwipeOffsetProperty, value);
    }

    public DataTemplate EndSwipeTemplate
    {
        get => (DataTemplate)GetValue(EndSwipeTemplateProperty);
        set => SetValue(EndSwipeTemplateProperty, value);
    }

    public LoadMoreOption LoadMoreOption
    {
        get => (LoadMoreOption)GetValue(LoadMoreOptionProperty);
        set => SetValue(LoadMoreOptionProperty, value);
    }

    public DataTemplate LoadMoreTemplate
    {
        get => (DataTemplate)GetValue(LoadMoreTemplateProperty);
        set => SetValue(LoadMoreTemplateProperty, value);
    }

    public ICommand LoadMoreCommand
    {
        get => (ICommand)GetValue(LoadMoreCommandProperty);
        set => SetValue(LoadMoreCommandProperty, value);
    }

    public object LoadMoreCommandParameter
    {
        get => GetValue(LoadMoreCommandParameterProperty);
        set => SetValue(LoadMoreCommandParameterProperty, value);
    }

    /// <summary>
    /// Set while more items are loading.
    /// </summary>
    public bool IsBusy
    {
        get => (bool)GetValue(IsBusyProperty);
        set => SetValue(IsBusyProperty, value);
    }

    /// <summary>
    /// Runs with the <see cref="ItemTappedEventArgs"/> of a tapped item.
    /// </summary>
    public ICommand TapCommand
    {
        get => (ICommand)GetValue(TapCommandProperty);
        set => SetValue(TapCommandProperty, value);
    }

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    public Brush SelectionBackground
    {
        get => (Brush)GetValue(SelectionBackgroundProperty);
        set => SetValue(SelectionBackgroundProperty, value);
    }

    public bool IsScrollingEnabled
    {
        get => (bool)GetValue(IsScrollingEnabledProperty);
        set => SetValue(IsScrollingEnabledProperty, value);
    }

    public ScrollBarVisibility ScrollBarVisibility
    {
        get => (ScrollBarVisibility)GetValue(ScrollBarVisibilityProperty);
        set => SetValue(ScrollBarVisibilityProperty, value);
    }

    /// <summary>
    /// A tap on the view of <paramref name="dataItem"/>: raises <see cref="ItemTapped"/>, runs
    /// <see cref="TapCommand"/> and selects the item.
    /// </summary>
    public void TapItem(object dataItem)
    {
        var args = new ItemTappedEventArgs(dataItem);
        ItemTapped?.Invoke(this, args);
        if (TapCommand?.CanExecute(args) == true)
        {
            TapCommand.Execute(args);
        }
        SelectedItem = dataItem;
    }

    static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var listView = (SfListView)bindable;
        if (oldValue is INotifyCollectionChanged oldCollection)
        {
            oldCollection.CollectionChanged -= listView.OnCollectionChanged;
        }
        if (newValue is INotifyCollectionChanged newCollection)
        {
            newCollection.CollectionChanged += listView.OnCollectionChanged;
        }
        listView.Refresh();
    }

    static void OnItemsLayoutChanged(BindableObject bindable, object oldValue, object newValue) => ((SfListView)bindable).Refresh();

    static void OnLoadMoreCommandChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var listView = (SfListView)bindable;
        if (oldValue is ICommand oldCommand)
        {
            oldCommand.CanExecuteChanged -= listView.OnLoadMoreCanExecuteChanged;
        }
        if (newValue is ICommand newCommand)
        {
            newCommand.CanExecuteChanged += listView.OnLoadMoreCanExecuteChanged;
        }
        listView.Refresh();
    }

    static void OnLoadMoreStateChanged(BindableObject bindable, object oldValue, object newValue) => ((SfListView)bindable).UpdateLoadMore();

    static void OnSelectionChanged(BindableObject bindable, object oldValue, object newValue) => ((SfListView)bindable).UpdateSelection();

    static void OnScrollingChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var listView = (SfListView)bindable;
        listView.scrollView.Orientation = listView.IsScrollingEnabled ? ScrollOrientation.Vertical : ScrollOrientation.Neither;
        listView.scrollView.VerticalScrollBarVisibility = listView.ScrollBarVisibility;
    }

    void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

    void OnLoadMoreCanExecuteChanged(object sender, EventArgs e) => UpdateLoadMore();

    void OnScrolled(object sender, ScrolledEventArgs e)
    {
        if (LoadMoreOption == LoadMoreOption.Auto && e.ScrollY >= scrollView.ContentSize.Height - scrollView.Height - 1)
        {
            LoadMore();
        }
    }

    /// <summary>
    /// Rebuilds the item views: a grid of one column, or of the span count of a
    /// <see cref="GridLayout"/>, where group headers and the load-more view take a whole row.
    /// </summary>
    void Refresh()
    {
        itemViews.Clear();
        loadMoreView = null;
        var items = ItemsSource is IEnumerable source ? source.Cast<object>().ToList() : [];
        if (items.Count == 0 && EmptyView is not null)
        {
            scrollView.Content = null;
            Content = EmptyView as View ?? new Label { Text = EmptyView.ToString() };
            return;
        }

        var span = ItemsLayout is GridLayout gridLayout ? Math.Max(gridLayout.SpanCount, 1) : 1;
        var panel = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
        for (var i = 0; i < span; i++)
        {
            panel.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        }
        var row = 0;
        var column = 0;
        void Place(View view, bool wholeRow)
        {
            if (wholeRow && column > 0)
            {
                row++;
                column = 0;
            }
            if (column == 0)
            {
                panel.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            }
            panel.Add(view, column, row);
            if (wholeRow)
            {
                Grid.SetColumnSpan(view, span);
            }
            column = wholeRow ? span : column + 1;
            if (column >= span)
            {
                row++;
                column = 0;
            }
        }

        // Only the first group descriptor's PropertyName is read here, by reflection, so a
        // KeySelector, further grouping levels and the DataSource's sorting and filtering have no
        // effect in this stub, unlike Syncfusion's list, which applies them.
        var groupProperty = DataSource?.GroupDescriptors.FirstOrDefault()?.PropertyName;
        if (string.IsNullOrEmpty(groupProperty))
        {
            foreach (var item in items)
            {
                Place(CreateItemView(item), false);
            }
        }
        else
        {
            foreach (var group in items.GroupBy(item => item?.GetType().GetProperty(groupProperty)?.GetValue(item)))
            {
                var groupItems = group.ToList();
                Place(CreateGroupHeader(new GroupResult(group.Key, groupItems)), true);
                foreach (var item in groupItems)
                {
                    Place(CreateItemView(item), false);
                }
            }
        }

        if (LoadMoreOption != LoadMoreOption.None && LoadMoreCommand is not null)
        {
            loadMoreView = LoadMoreTemplate?.CreateContent() as View
                ?? new Label { Text = "Load More", HorizontalTextAlignment = TextAlignment.Center, Padding = 10 };
            loadMoreView.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(LoadMore) });
            Place(loadMoreView, true);
            UpdateLoadMore();
        }

        scrollView.Content = panel;
        Content = scrollView;
        UpdateSelection();
    }

    View CreateItemView(object item)
    {
        var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
        var container = new ContentView
        {
            BindingContext = item,
            Content = template?.CreateContent() as View ?? new Label { Text = item?.ToString() },
            Margin = ItemSpacing,
        };
        if (AutoFitMode == AutoFitMode.None)
        {
            container.HeightRequest = ItemSize;
        }
        container.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => TapItem(item)) });
        itemViews.Add((item, container));

        if (!AllowSwiping || EndSwipeTemplate?.CreateContent() is not View swipeView)
        {
            return container;
        }
        return new SwipeView
        {
            BindingContext = item,
            Content = container,
            RightItems = [new SwipeItemView { Content = swipeView, WidthRequest = SwipeOffset }],
        };
    }

    View CreateGroupHeader(GroupResult group)
    {
        var header = GroupHeaderTemplate?.CreateContent() as View ?? new Label { Text = group.Key?.ToString() };
        header.BindingContext = group;
        return header;
    }

    /// <summary>
    /// The load-more view shows while the command can run (Manual) or while more items are
    /// loading (Auto).
    /// </summary>
    void UpdateLoadMore()
    {
        if (loadMoreView is not null)
        {
            loadMoreView.IsVisible = LoadMoreOption == LoadMoreOption.Auto
                ? IsBusy
                : LoadMoreCommand?.CanExecute(LoadMoreCommandParameter) == true;
        }
    }

    void LoadMore()
    {
        var parameter = LoadMoreCommandParameter;
        if (LoadMoreCommand?.CanExecute(parameter) == true)
        {
            LoadMoreCommand.Execute(parameter);
        }
    }

    void UpdateSelection()
    {
        foreach (var (item, container) in itemViews)
        {
            if (item is not null && Equals(item, SelectedItem))
            {
                container.Background = SelectionBackground;
            }
            else
            {
                container.ClearValue(BackgroundProperty);
            }
        }
    }
}
