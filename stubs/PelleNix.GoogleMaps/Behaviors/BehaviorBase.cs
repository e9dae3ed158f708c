// Stand-in for PelleNix.GoogleMaps (the real library is not available here): the base of the map behaviours.
using Microsoft.Maui.Controls;

namespace PelleNix.GoogleMaps.Behaviors;

/// <summary>A map behaviour that takes its map's BindingContext, so its properties can be bound.</summary>
public abstract class BehaviorBase : Behavior<Map>
{
    protected Map AssociatedObject { get; private set; }

    protected override void OnAttachedTo(Map bindable)
    {
        base.OnAttachedTo(bindable);
        AssociatedObject = bindable;
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnMapBindingContextChanged;
    }

    protected override void OnDetachingFrom(Map bindable)
    {
        bindable.BindingContextChanged -= OnMapBindingContextChanged;
        AssociatedObject = null;
        base.OnDetachingFrom(bindable);
    }

    private void OnMapBindingContextChanged(object sender, EventArgs e)
    {
        BindingContext = AssociatedObject?.BindingContext;
    }
}
