namespace SylaLor.Entities.RequestEntity
{
    public class ImagePreviewRequest
    {
        /// <summary>
        /// The vehicles whose newest images are wanted; empty means every camera vehicle of the company.
        /// </summary>
        public List<long> VehicleIDs { get; set; }
        public int CompanyID { get; set; }
        public int XNCode { get; set; }
    }
}
