/*
 * Route result: integer Distance and Duration, the segments and tolls along the route, total fuel
 * and fuel fee, and the default norm and price, both nullable.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DirectionRouteResponse
    {
        public int Distance { get; set; }
        public List<DirectionRouteSegment> Segments { get; set; }
        public List<DirectionRouteToll> TollList { get; set; }
        public int Duration { get; set; }
        public double? DefaulConstantNorms { get; set; }
        public double? DefaulFuelPrice { get; set; }
        public double TotalFuel { get; set; }
        public double TotalFuelFee { get; set; }
    }
}
