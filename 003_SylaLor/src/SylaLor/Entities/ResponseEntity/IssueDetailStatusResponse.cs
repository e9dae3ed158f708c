using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// One status change in a support ticket's history.
    /// </summary>
    public class IssueDetailStatusResponse
    {
        public string Status { get; set; }
        public string IssueCode { get; set; }
        public DateTime DateChangeStatus { get; set; }
        public string ContenNotify { get; set; }
        public string Notes { get; set; }
        public IssueStatusType StatusCode { get; set; }
    }
}
