namespace SylaLor.Entities.RequestEntity
{
    public class RegisterConsultRequest
    {
    }
}
