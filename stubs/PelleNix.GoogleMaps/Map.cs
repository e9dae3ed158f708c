// Stand-in for PelleNix.GoogleMaps (the real library is not available here): the map control's model, without a native map.
using System.Collections.ObjectModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace PelleNix.GoogleMaps;

/// <summary>
/// Holds what a map shows (pins, lines, areas, style) and where its camera is. Moving the camera
/// raises CameraIdled; SendPinClicked is how a click on a pin comes in.
/// </summary>
public class Map : ContentView
{
    public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Normal);

    public static readonly BindableProperty MyLocationEnabledProperty = BindableProperty.Create(nameof(MyLocationEnabled), typeof(bool), typeof(Map), false);

    public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Map), default(Thickness));

    public static readonly BindableProperty SelectedPinProperty = BindableProperty.Create(nameof(SelectedPin), typeof(Pin), typeof(Map), null, BindingMode.TwoWay);

    private CameraUpdate initialCameraUpdate;

    public event EventHandler<PinClickedEventArgs> PinClicked;

    public event EventHandler<CameraIdledEventArgs> CameraIdled;

    public MapType MapType
    {
        get => (MapType)GetValue(MapTypeProperty);
        set => SetValue(MapTypeProperty, value);
    }

    /// <summary>Whether the phone's own position is shown.</summary>
    public bool MyLocationEnabled
    {
        get => (bool)GetValue(MyLocationEnabledProperty);
        set => SetValue(MyLocationEnabledProperty, value);
    }

    /// <summary>Space at the map's edges kept free of its controls.</summary>
    public new Thickness Padding
    {
        get => (Thickness)GetValue(PaddingProperty);
        set => SetValue(PaddingProperty, value);
    }

    public Pin SelectedPin
    {
        get => (Pin)GetValue(SelectedPinProperty);
        set => SetValue(SelectedPinProperty, value);
    }

    public bool IsTrafficEnabled { get; set; }

    public bool IsUseCluster { get; set; }

    public UiSettings UiSettings { get; } = new();

    public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();

    public IList<Polyline> Polylines { get; } = new ObservableCollection<Polyline>();

    public IList<Polygon> Polygons { get; } = new ObservableCollection<Polygon>();

    /// <summary>Where the camera is; null until a camera update is applied.</summary>
    public CameraPosition CameraPosition { get; private set; }

    /// <summary>The camera the map opens with.</summary>
    public CameraUpdate InitialCameraUpdate
    {
        get => initialCameraUpdate;
        set
        {
            initialCameraUpdate = value;
            if (value != null)
            {
                CameraPosition = value.Position;
            }
        }
    }

    public void MoveCamera(CameraUpdate cameraUpdate)
    {
        CameraPosition = cameraUpdate.Position;
        CameraIdled?.Invoke(this, new CameraIdledEventArgs(CameraPosition));
    }

    public Task<AnimationStatus> AnimateCamera(CameraUpdate cameraUpdate)
    {
        MoveCamera(cameraUpdate);
        return Task.FromResult(AnimationStatus.Finished);
    }

    /// <summary>Reports a click on a pin: raises PinClicked and, unless a handler handled it, selects the pin.</summary>
    public bool SendPinClicked(Pin pin)
    {
        var args = new PinClickedEventArgs(pin);
        PinClicked?.Invoke(this, args);
        if (!args.Handled)
        {
            SelectedPin = pin;
        }
        return args.Handled;
    }
}

/// <summary>Which of the map's own controls and gestures are on.</summary>
public class UiSettings
{
    public bool ZoomControlsEnabled { get; set; } = true;

    public bool ZoomGesturesEnabled { get; set; } = true;

    public bool RotateGesturesEnabled { get; set; } = true;

    public bool MapToolbarEnabled { get; set; } = true;

    public bool MyLocationButtonEnabled { get; set; } = true;
}
