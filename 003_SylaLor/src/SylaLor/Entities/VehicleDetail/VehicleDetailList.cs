/*
 * A plain data row holding a header, icon, text and address fields, two flags that mark
 * gate-sensor or parking rows, and an origin ID.
 */
namespace SylaLor.Entities.VehicleDetail
{
    /// <summary>
    /// One row of a vehicle's detail list.
    /// </summary>
    public class VehicleDetailList
    {
        public string HeaderData { get; set; }
        public string Icon { get; set; }
        public string DataText { get; set; }
        public string AddressOrLandmarkData { get; set; }
        public string LevelOneAddress { get; set; }
        public string LevelTwoAddress { get; set; }
        public bool IsGateSensorTxn { get; set; }
        public bool IsParkingTxn { get; set; }
        public int OriginID { get; set; }
    }
}
