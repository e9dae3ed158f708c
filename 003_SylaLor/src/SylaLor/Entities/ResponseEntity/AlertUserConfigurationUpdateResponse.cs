/*
 * Reports whether the update of an alert configuration, given by id, succeeded.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class AlertUserConfigurationUpdateResponse
    {
        public int Id { get; set; }
        public bool IsSuccess { get; set; }
    }
}
