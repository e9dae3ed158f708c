namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Colour class of a route segment.
    /// </summary>
    public enum ColorRoute
    {
        Normal = 0
    }
}
