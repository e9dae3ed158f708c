/*
 * One expense type's name, with its fee as a double.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ExpensesTypeResponse
    {
        public string Name { get; set; }
        public double Fee { get; set; }
    }
}
