/*
 * Names the alert setting Id to delete and the acting user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DeleteAlertUserConfigurationRequest
    {
        public int Id { get; set; }
        public Guid UserID { get; set; }
    }
}
