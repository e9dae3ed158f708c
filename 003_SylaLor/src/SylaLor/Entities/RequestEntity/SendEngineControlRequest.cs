namespace SylaLor.Entities.RequestEntity
{
    public class SendEngineControlRequest
    {
    }
}
