/*
 * One contract item: its name, value and data type, all as strings.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ContractItemCategory
    {
        public string Value { get; set; }
        public string DataType { get; set; }
        public string Name { get; set; }
    }
}
