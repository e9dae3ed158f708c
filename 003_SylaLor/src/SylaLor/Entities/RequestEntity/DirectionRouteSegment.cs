namespace SylaLor.Entities.RequestEntity
{
    /// <summary>
    /// One road segment of a DirectionRouteResponse; Distance in metres.
    /// </summary>
    public class DirectionRouteSegment
    {
        public string Name { get; set; }
        public int Distance { get; set; }
    }
}
