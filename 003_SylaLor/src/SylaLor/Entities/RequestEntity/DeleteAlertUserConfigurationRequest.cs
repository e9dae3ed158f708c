namespace SylaLor.Entities.RequestEntity
{
    public class DeleteAlertUserConfigurationRequest
    {
    }
}
