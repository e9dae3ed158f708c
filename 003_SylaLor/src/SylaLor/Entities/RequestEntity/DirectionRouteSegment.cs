namespace SylaLor.Entities.RequestEntity
{
    /// <summary>
    /// One road segment of a DirectionRouteResponse; Distance in metres.
    /// </summary>
    public class DirectionRouteSegment
    {
        public string Name { get; set; }
        public int Distance { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }
    }
}
