/*
 * Links a card number to a nullable employee id, so a card can exist without an employee.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class DriverCardResponse
    {
        public int Id { get; set; }
        public string CardNumber { get; set; }
        public int? FK_EmployeeID { get; set; }
    }
}
