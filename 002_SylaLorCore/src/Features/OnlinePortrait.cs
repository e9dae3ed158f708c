/*
 * Builds a map with three behaviors bound by path to "Pins", "MoveCameraRequest" and
 * "PinClickedCommand", so whatever is bound to this view supplies the pins and camera moves and
 * receives pin taps.
 */
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using Map = PelleNix.GoogleMaps.Map;

namespace SylaLor.Core.Features;

/// <summary>
/// The live map: the view model's pins, its camera requests and its pin command.
/// </summary>
public class OnlinePortrait : ContentView
{
    public OnlinePortrait()
    {
        var map = new Map();
        var pins = new BindingPinsBehavior();
        pins.SetBinding(BindingPinsBehavior.ValueProperty, "Pins");
        var camera = new MoveCameraBehavior();
        camera.SetBinding(MoveCameraBehavior.RequestProperty, "MoveCameraRequest");
        var pinClicked = new PinClickedToCommandBehavior();
        // The binding goes through the base behavior's CommandProperty, which is where this tap
        // behavior takes its command from.
        pinClicked.SetBinding(EventToCommandBehaviorBase.CommandProperty, "PinClickedCommand");
        map.Behaviors.Add(pins);
        map.Behaviors.Add(camera);
        map.Behaviors.Add(pinClicked);
        Content = map;
    }
}
