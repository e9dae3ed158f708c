/*
 * Files a support request for a user, company and vehicle under a category code. It carries the
 * request text and a description, a card count with driver ids, a contact name, phone and address,
 * images as Base64 strings, and the app id.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class SupportRequestRequest
    {
        public Guid FK_UserID { get; set; }
        public int FK_CompanyID { get; set; }
        public string SupportCategoryCode { get; set; }
        public long FK_VehicleID { get; set; }
        public string ContentRequest { get; set; }
        public string Description { get; set; }
        public int CardCount { get; set; }
        public List<int> DriverIDs { get; set; }
        public string Address { get; set; }
        public string FullName { get; set; }
        public string PhoneNumber { get; set; }
        public List<string> ListOfBase64Img { get; set; }
        public int AppID { get; set; }
    }
}
