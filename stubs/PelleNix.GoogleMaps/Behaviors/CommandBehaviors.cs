// Stand-in for PelleNix.GoogleMaps (the real library is not available here): behaviours that pass map events to a command.
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace PelleNix.GoogleMaps.Behaviors;

/// <summary>Runs Command with the event's arguments each time the map raises the event.</summary>
public abstract class EventToCommandBehaviorBase : BehaviorBase
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehaviorBase), null);

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    protected void Run(object parameter)
    {
        if (Command?.CanExecute(parameter) == true)
        {
            Command.Execute(parameter);
        }
    }
}

/// <summary>Passes each CameraIdledEventArgs to Command.</summary>
public class CameraIdledToCommandBehavior : EventToCommandBehaviorBase
{
    protected override void OnAttachedTo(Map bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.CameraIdled += OnCameraIdled;
    }

    protected override void OnDetachingFrom(Map bindable)
    {
        bindable.CameraIdled -= OnCameraIdled;
        base.OnDetachingFrom(bindable);
    }

    private void OnCameraIdled(object sender, CameraIdledEventArgs e) => Run(e);
}

/// <summary>Passes each PinClickedEventArgs to Command.</summary>
public class PinClickedToCommandBehavior : EventToCommandBehaviorBase
{
    protected override void OnAttachedTo(Map bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.PinClicked += OnPinClicked;
    }

    protected override void OnDetachingFrom(Map bindable)
    {
        bindable.PinClicked -= OnPinClicked;
        base.OnDetachingFrom(bindable);
    }

    private void OnPinClicked(object sender, PinClickedEventArgs e) => Run(e);
}
