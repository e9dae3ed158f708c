namespace SylaLor.Entities.RequestEntity
{
    public class UpdateIsReadRequest
    {
    }
}
