namespace SylaLor.Entities.RequestEntity
{
    public class UploadStatusRequest
    {
        /// <summary>
        /// One vehicle, or empty for every camera vehicle of the company.
        /// </summary>
        public string VehiclePlate { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int XNCode { get; set; }
        public int LanguageID { get; set; }
    }
}
