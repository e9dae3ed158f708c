/*
 * Route request between a start and an end coordinate, carrying vehicle type, ConstantNorms and
 * FuelPrice alongside the company and user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DirectionRouteByPointRequest
    {
        public double StartLat { get; set; }
        public double StartLng { get; set; }
        public double EndLat { get; set; }
        public double EndLng { get; set; }
        public int VehicleTypeID { get; set; }
        public double ConstantNorms { get; set; }
        public double FuelPrice { get; set; }
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
    }
}
