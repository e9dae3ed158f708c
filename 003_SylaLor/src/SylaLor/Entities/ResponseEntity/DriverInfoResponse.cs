/*
 * Carries a driver's profile: identity and contact data, license details with optional issue and
 * expiry dates, an image, and the user and vehicle the driver is linked to. Both of those links
 * may be null.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class DriverInfoResponse
    {
        public int Id { get; set; }
        public int? FK_RFID { get; set; }
        public string DisplayName { get; set; }
        public string EmployeeCode { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public DateTime? Birthday { get; set; }
        public string IdentityNumber { get; set; }
        public string DriverLicense { get; set; }
        public DateTime? IssueLicenseDate { get; set; }
        public DateTime? ExpireLicenseDate { get; set; }
        public string DriverImage { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public string LicenseType { get; set; }
        /// <summary>
        /// EmployeeType is a non-nullable int while Gender is nullable, so an unset employee type
        /// reads as 0.
        /// </summary>
        public int EmployeeType { get; set; }
        public int? Gender { get; set; }
        public Guid? FK_UserID { get; set; }
        public long? FK_VehicleID { get; set; }
    }
}
