// Stand-in for PanCardView's CarouselView (the real library is not available here).
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

namespace PanCardView;

/// <summary>
/// Shows the item at <see cref="SelectedIndex"/> of <see cref="ItemsSource"/> through
/// <see cref="ItemTemplate"/>. A swipe or an arrow control moves to the next or previous item;
/// child views such as the arrows lie over the item.
/// </summary>
public class CarouselView : Grid
{
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(CarouselView), propertyChanged: OnItemsSourceChanged);

    public static readonly BindableProperty ItemTemplateProperty =
        BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselView), propertyChanged: (b, o, n) => ((CarouselView)b).ShowSelectedItem());

    public static readonly BindableProperty SelectedIndexProperty =
        BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CarouselView), -1, BindingMode.TwoWay, propertyChanged: OnSelectedIndexChanged);

    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CarouselView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

    public static readonly BindableProperty IndicatorViewProperty =
        BindableProperty.Create(nameof(IndicatorView), typeof(IndicatorView), typeof(CarouselView), propertyChanged: (b, o, n) => ((CarouselView)b).UpdateIndicator());

    readonly ContentView itemHost = new();

    public CarouselView()
    {
        Children.Add(itemHost);
        GestureRecognizers.Add(new SwipeGestureRecognizer { Direction = SwipeDirection.Left, Command = new Command(() => Move(1)) });
        GestureRecognizers.Add(new SwipeGestureRecognizer { Direction = SwipeDirection.Right, Command = new Command(() => Move(-1)) });
    }

    public IList ItemsSource
    {
        get => (IList)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public DataTemplate ItemTemplate
    {
        get => (DataTemplate)GetValue(ItemTemplateProperty);
        set => SetValue(ItemTemplateProperty, value);
    }

    public int SelectedIndex
    {
        get => (int)GetValue(SelectedIndexProperty);
        set => SetValue(SelectedIndexProperty, value);
    }

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    [TypeConverter(typeof(ReferenceTypeConverter))]
    public IndicatorView IndicatorView
    {
        get => (IndicatorView)GetValue(IndicatorViewProperty);
        set => SetValue(IndicatorViewProperty, value);
    }

    internal int ItemsCount => ItemsSource?.Count ?? 0;

    /// <summary>
    /// Moves the selection by <paramref name="step"/> items when that stays inside the list.
    /// </summary>
    internal void Move(int step)
    {
        var index = SelectedIndex + step;
        if (index >= 0 && index < ItemsCount)
        {
            SelectedIndex = index;
        }
    }

    static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var carousel = (CarouselView)bindable;
        if (oldValue is INotifyCollectionChanged oldCollection)
        {
            oldCollection.CollectionChanged -= carousel.OnCollectionChanged;
        }
        if (newValue is INotifyCollectionChanged newCollection)
        {
            newCollection.CollectionChanged += carousel.OnCollectionChanged;
        }
        carousel.OnItemsChanged();
    }

    void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => OnItemsChanged();

    void OnItemsChanged()
    {
        var count = ItemsCount;
        var index = count == 0 ? -1 : Math.Clamp(SelectedIndex, 0, count - 1);
        if (index != SelectedIndex)
        {
            SelectedIndex = index;
        }
        else
        {
            OnSelectionChanged();
        }
    }

    static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        => ((CarouselView)bindable).OnSelectionChanged();

    static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var carousel = (CarouselView)bindable;
        var index = carousel.ItemsSource?.IndexOf(newValue) ?? -1;
        if (index >= 0)
        {
            carousel.SelectedIndex = index;
        }
    }

    void OnSelectionChanged()
    {
        var index = SelectedIndex;
        SelectedItem = index >= 0 && index < ItemsCount ? ItemsSource[index] : null;
        ShowSelectedItem();
        UpdateIndicator();
    }

    void ShowSelectedItem()
    {
        var item = SelectedItem;
        if (item is null)
        {
            itemHost.Content = null;
            return;
        }

        var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
        var view = template?.CreateContent() as View ?? new Label { Text = item.ToString() };
        view.BindingContext = item;
        // The new view replaces the old one at once. PanCardView's CarouselView instead slides
        // between items with a pan animation that follows the finger.
        itemHost.Content = view;
    }

    void UpdateIndicator()
    {
        if (IndicatorView is { } indicator)
        {
            indicator.Count = ItemsCount;
            indicator.Position = Math.Max(SelectedIndex, 0);
        }
    }
}
