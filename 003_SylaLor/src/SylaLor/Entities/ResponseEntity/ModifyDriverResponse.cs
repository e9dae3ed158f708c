/*
 * Carries a single value, the integer PK_EmployeeID of the affected employee.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ModifyDriverResponse
    {
        public int PK_EmployeeID { get; set; }
    }
}
