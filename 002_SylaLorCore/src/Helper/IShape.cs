namespace SylaLor.Core.Helper
{
    /// <summary>
    /// A shape on the map in longitude/latitude: a point or a polygon.
    /// </summary>
    public interface IShape
    {
    }
}
