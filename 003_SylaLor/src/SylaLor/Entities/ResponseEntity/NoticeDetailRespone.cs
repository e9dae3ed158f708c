/*
 * Describes one notice: its id, name, HTML content, creation date and an IsAlwayShow flag, all as
 * plain settable properties.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class NoticeDetailRespone
    {
        public int Id { get; set; }
        public bool IsAlwayShow { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// HTML.
        /// </summary>
        public string Content { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
