/*
 * Holds a registration paper's BaseInfo with its cost and warranty company.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class RegistrationRequest
    {
        public BaseInfo PaperInfo { get; set; }
        public decimal Cost { get; set; }
        public string WarrantyCompany { get; set; }
    }
}
