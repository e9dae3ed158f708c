namespace SylaLor.Entities.RequestEntity
{
    public class ExpenseRequest
    {
    }
}
