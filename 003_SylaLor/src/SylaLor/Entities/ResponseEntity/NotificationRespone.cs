/*
 * One entry in a notification list: id, title, a short SubBody, creation date and app icon link.
 * IsRead is the only property whose setter goes through the inherited SetProperty.
 */
using PelleNix.Entities.Models;

namespace SylaLor.Entities.ResponseEntity
{
    public class NotificationRespone : BaseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string SubBody { get; set; }
        public DateTime CreatedDate { get; set; }
        public string LinkIconApp { get; set; }

        private bool _isRead;
        public bool IsRead
        {
            get => _isRead;
            set => SetProperty(ref _isRead, value);
        }
    }
}
