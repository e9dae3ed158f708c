/*
 * Holds an insurance paper's BaseInfo with its cost, contact and warranty company. The category id
 * is nullable, so a request may leave it out.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class InsuranceRequest
    {
        public BaseInfo PaperInfo { get; set; }
        public int? FK_InsuranceCategoryID { get; set; }
        public decimal Cost { get; set; }
        public string Contact { get; set; }
        public string WarrantyCompany { get; set; }
    }
}
