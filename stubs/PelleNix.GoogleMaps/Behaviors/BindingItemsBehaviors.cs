// Stand-in for PelleNix.GoogleMaps (the real library is not available here): behaviours that keep the map's pins, lines and areas equal to a bound collection.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui.Controls;

namespace PelleNix.GoogleMaps.Behaviors;

/// <summary>Keeps one of the map's lists equal to the bound Value collection, following its changes.</summary>
public abstract class BindingItemsBehavior<T> : BehaviorBase
{
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(ObservableCollection<T>), typeof(BindingItemsBehavior<T>), null, propertyChanged: OnValueChanged);

    public ObservableCollection<T> Value
    {
        get => (ObservableCollection<T>)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    protected abstract IList<T> Target(Map map);

    protected override void OnAttachedTo(Map bindable)
    {
        base.OnAttachedTo(bindable);
        Sync();
    }

    protected override void OnDetachingFrom(Map bindable)
    {
        Target(bindable).Clear();
        base.OnDetachingFrom(bindable);
    }

    private void Sync()
    {
        if (AssociatedObject == null)
        {
            return;
        }
        var target = Target(AssociatedObject);
        target.Clear();
        foreach (var item in Value ?? Enumerable.Empty<T>())
        {
            target.Add(item);
        }
    }

    private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        Sync();
    }

    private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var behavior = (BindingItemsBehavior<T>)bindable;
        if (oldValue is ObservableCollection<T> oldItems)
        {
            oldItems.CollectionChanged -= behavior.OnItemsChanged;
        }
        if (newValue is ObservableCollection<T> newItems)
        {
            newItems.CollectionChanged += behavior.OnItemsChanged;
        }
        behavior.Sync();
    }
}

public class BindingPinsBehavior : BindingItemsBehavior<Pin>
{
    protected override IList<Pin> Target(Map map) => map.Pins;
}

public class BindingPolylinesBehavior : BindingItemsBehavior<Polyline>
{
    protected override IList<Polyline> Target(Map map) => map.Polylines;
}

public class BindingPolygonsBehavior : BindingItemsBehavior<Polygon>
{
    protected override IList<Polygon> Target(Map map) => map.Polygons;
}
