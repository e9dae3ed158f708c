// Stand-in for PelleNix.GoogleMaps (the real library is not available here): pins, lines, areas and their icons.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace PelleNix.GoogleMaps;

/// <summary>A marker on the map.</summary>
public class Pin
{
    public Position Position { get; set; }

    public string Label { get; set; }

    /// <summary>The point of the icon put on Position, as fractions of its size (0.5, 0.5 is the centre).</summary>
    public Point Anchor { get; set; } = new(0.5, 1);

    public BitmapDescriptor Icon { get; set; }

    /// <summary>Any value the app keeps with the pin.</summary>
    public object Tag { get; set; }

    /// <summary>Clockwise rotation of the icon in degrees.</summary>
    public double Rotation { get; set; }
}

public class PinClickedEventArgs : EventArgs
{
    internal PinClickedEventArgs(Pin pin)
    {
        Pin = pin;
    }

    public Pin Pin { get; }

    /// <summary>Set by a handler that took care of the click, so the pin is not selected.</summary>
    public bool Handled { get; set; }
}

/// <summary>A line through Positions.</summary>
public class Polyline
{
    public IList<Position> Positions { get; } = new List<Position>();

    public Color StrokeColor { get; set; } = Colors.Blue;

    public float StrokeWidth { get; set; } = 1;
}

/// <summary>A closed area bounded by Positions.</summary>
public class Polygon
{
    public IList<Position> Positions { get; } = new List<Position>();

    public Color StrokeColor { get; set; } = Colors.Blue;

    public float StrokeWidth { get; set; } = 1;

    public Color FillColor { get; set; } = Colors.Transparent;
}

/// <summary>A pin icon: an image resource or a view drawn as the icon.</summary>
public class BitmapDescriptor
{
    internal BitmapDescriptor(string id, string resourceName, Func<View> viewFactory)
    {
        Id = id;
        ResourceName = resourceName;
        ViewFactory = viewFactory;
    }

    /// <summary>Identifies the icon, so equal icons can share one drawn image; may be null.</summary>
    public string Id { get; }

    public string ResourceName { get; }

    public Func<View> ViewFactory { get; }
}

public static class BitmapDescriptorFactory
{
    public static BitmapDescriptor FromResource(string resourceName)
    {
        return new BitmapDescriptor(resourceName, resourceName, null);
    }

    public static BitmapDescriptor FromView(Func<View> viewFactory, string id = null)
    {
        return new BitmapDescriptor(id, null, viewFactory);
    }
}
