using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class LoginResponse
    {
        public string PhoneNumber { get; set; }
        public string UserName { get; set; }
        public Guid UserId { get; set; }
        public int CompanyId { get; set; }
        public int XNCode { get; set; }
        public UserType UserType { get; set; }
        public int CompanyType { get; set; }
        public List<int> Permissions { get; set; }
        public string FullName { get; set; }
        public DateTime TimeServer { get; set; }
        /// <summary>
        /// The session token; with IsTwoFactor it is only good for the OTP check until that passes.
        /// </summary>
        public string SessionID { get; set; }
        public bool IsTwoFactor { get; set; }
    }
}
