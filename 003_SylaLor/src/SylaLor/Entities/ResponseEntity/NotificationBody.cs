/*
 * Holds a notification's id, title and HTML content, without the list fields of
 * NotificationRespone.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class NotificationBody
    {
        public int Id { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// HTML.
        /// </summary>
        public string Content { get; set; }
    }
}
