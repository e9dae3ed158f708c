namespace SylaLor.Entities.RequestEntity
{
    public class DeleteExpenseRequest
    {
    }
}
