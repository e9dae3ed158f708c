/*
 * Asks for one contract detail by its Guid, in a given language.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ContractDetailRequest
    {
        public Guid PK_ContractDetailID { get; set; }
        public int LanguageId { get; set; }
    }
}
