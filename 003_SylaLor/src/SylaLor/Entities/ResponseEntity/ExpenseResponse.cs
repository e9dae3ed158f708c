namespace SylaLor.Entities.ResponseEntity
{
    public class ExpenseResponse
    {
    }
}
