/*
 * Deletes several expenses at once by Guid, for one company and user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DeleteExpenseRequest
    {
        public List<Guid> IDs { get; set; }
        public int FK_CompanyID { get; set; }
        public Guid User { get; set; }
    }
}
