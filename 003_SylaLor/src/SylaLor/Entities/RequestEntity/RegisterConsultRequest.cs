/*
 * Carries a consultation sign-up: contact name, phone, email and message, plus province, transport
 * type and app ids.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class RegisterConsultRequest
    {
        public string FullName { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Content { get; set; }
        public int FK_ProvinceID { get; set; }
        public int FK_TransportTypeID { get; set; }
        public int AppID { get; set; }
    }
}
