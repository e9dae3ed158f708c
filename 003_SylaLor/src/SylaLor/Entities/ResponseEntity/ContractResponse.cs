/*
 * Summarizes a contract: its Guid detail id, private code, serial, employee name and contract
 * date.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ContractResponse
    {
        public Guid PK_ContractDetailID { get; set; }
        public string PrivateCode { get; set; }
        public string ContractSerial { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// contractDate starts in lowercase, unlike its siblings, so name-matched access must use
        /// that casing.
        /// </summary>
        public DateTime contractDate { get; set; }
    }
}
