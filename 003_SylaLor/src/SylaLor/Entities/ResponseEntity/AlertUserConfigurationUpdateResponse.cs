namespace SylaLor.Entities.ResponseEntity
{
    public class AlertUserConfigurationUpdateResponse
    {
    }
}
