namespace SylaLor.Entities.RequestEntity
{
    public class GetCameraCloudRequest
    {
        /// <summary>
        /// One vehicle, or empty for every camera vehicle of the company.
        /// </summary>
        public string VehiclePlate { get; set; }
        public int? Channel { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int XNCode { get; set; }
        public int LanguageID { get; set; }
    }
}
