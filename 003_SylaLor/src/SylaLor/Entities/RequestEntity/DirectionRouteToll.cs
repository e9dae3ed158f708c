namespace SylaLor.Entities.RequestEntity
{
    /// <summary>
    /// One toll station passed on a DirectionRouteResponse route.
    /// </summary>
    public class DirectionRouteToll
    {
        public double Tolls { get; set; }
        public string Name { get; set; }
    }
}
