/*
 * A paged keyword search over companies for a user, which also carries integer codes for the
 * search type and the user type.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class SearchCompanyRequest
    {
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public int CompanySearchType { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string SearchKeyword { get; set; }
        public int UserType { get; set; }
    }
}
