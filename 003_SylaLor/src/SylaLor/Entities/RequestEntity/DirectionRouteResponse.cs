namespace SylaLor.Entities.RequestEntity
{
    public class DirectionRouteResponse
    {
        public int Distance { get; set; }
        public List<DirectionRouteSegment> Segments { get; set; }
        public List<DirectionRouteToll> TollList { get; set; }
    }
}
