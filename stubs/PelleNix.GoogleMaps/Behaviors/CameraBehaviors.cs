// Stand-in for PelleNix.GoogleMaps (the real library is not available here): moving the camera from a view model.
using Microsoft.Maui.Controls;

namespace PelleNix.GoogleMaps.Behaviors;

/// <summary>Held by a view model; its AnimateCamera moves the camera of the map it is bound to.</summary>
public class AnimateCameraRequest
{
    internal Map Map { get; set; }

    /// <summary>Moves the camera; Canceled when the request is bound to no map.</summary>
    public Task<AnimationStatus> AnimateCamera(CameraUpdate cameraUpdate)
    {
        return Map?.AnimateCamera(cameraUpdate) ?? Task.FromResult(AnimationStatus.Canceled);
    }
}

/// <summary>Held by a view model; its MoveCamera moves the camera of the map it is bound to at once.</summary>
public class MoveCameraRequest
{
    internal Map Map { get; set; }

    public void MoveCamera(CameraUpdate cameraUpdate)
    {
        Map?.MoveCamera(cameraUpdate);
    }
}

/// <summary>Connects a bound AnimateCameraRequest to the map.</summary>
public class AnimateCameraBehavior : BehaviorBase
{
    public static readonly BindableProperty RequestProperty = BindableProperty.Create(nameof(Request), typeof(AnimateCameraRequest), typeof(AnimateCameraBehavior), null,
        propertyChanged: (bindable, oldValue, newValue) => ((AnimateCameraBehavior)bindable).Connect(oldValue as AnimateCameraRequest));

    public AnimateCameraRequest Request
    {
        get => (AnimateCameraRequest)GetValue(RequestProperty);
        set => SetValue(RequestProperty, value);
    }

    protected override void OnAttachedTo(Map bindable)
    {
        base.OnAttachedTo(bindable);
        Connect(null);
    }

    protected override void OnDetachingFrom(Map bindable)
    {
        base.OnDetachingFrom(bindable);
        Connect(null);
    }

    private void Connect(AnimateCameraRequest oldRequest)
    {
        if (oldRequest != null)
        {
            oldRequest.Map = null;
        }
        if (Request != null)
        {
            Request.Map = AssociatedObject;
        }
    }
}

/// <summary>Connects a bound MoveCameraRequest to the map.</summary>
public class MoveCameraBehavior : BehaviorBase
{
    public static readonly BindableProperty RequestProperty = BindableProperty.Create(nameof(Request), typeof(MoveCameraRequest), typeof(MoveCameraBehavior), null,
        propertyChanged: (bindable, oldValue, newValue) => ((MoveCameraBehavior)bindable).Connect(oldValue as MoveCameraRequest));

    public MoveCameraRequest Request
    {
        get => (MoveCameraRequest)GetValue(RequestProperty);
        set => SetValue(RequestProperty, value);
    }

    protected override void OnAttachedTo(Map bindable)
    {
        base.OnAttachedTo(bindable);
        Connect(null);
    }

    protected override void OnDetachingFrom(Map bindable)
    {
        base.OnDetachingFrom(bindable);
        Connect(null);
    }

    private void Connect(MoveCameraRequest oldRequest)
    {
        if (oldRequest != null)
        {
            oldRequest.Map = null;
        }
        if (Request != null)
        {
            Request.Map = AssociatedObject;
        }
    }
}
