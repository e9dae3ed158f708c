// Stand-in for PelleNix.GoogleMaps (the real library is not available here): positions and the camera.
namespace PelleNix.GoogleMaps;

/// <summary>A point on the earth in degrees.</summary>
public readonly struct Position
{
    public Position(double latitude, double longitude)
    {
        Latitude = latitude;
        Longitude = longitude;
    }

    public double Latitude { get; }

    public double Longitude { get; }
}

/// <summary>Where the map's camera looks and how far it is zoomed in.</summary>
public class CameraPosition
{
    public CameraPosition(Position target, double zoom)
    {
        Target = target;
        Zoom = zoom;
    }

    public Position Target { get; }

    public double Zoom { get; }
}

/// <summary>A change of the camera, made by CameraUpdateFactory.</summary>
public class CameraUpdate
{
    internal CameraUpdate(CameraPosition position)
    {
        Position = position;
    }

    internal CameraPosition Position { get; }
}

public static class CameraUpdateFactory
{
    public static CameraUpdate NewPositionZoom(Position position, double zoom)
    {
        return new CameraUpdate(new CameraPosition(position, zoom));
    }
}

public class CameraIdledEventArgs : EventArgs
{
    internal CameraIdledEventArgs(CameraPosition position)
    {
        Position = position;
    }

    public CameraPosition Position { get; }
}

public enum AnimationStatus
{
    Canceled,
    Finished
}
