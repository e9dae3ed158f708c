/*
 * Pairs a user's Guid id with a user name and full name, and holds nothing else.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class DriverUserResponse
    {
        public Guid Id { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
    }
}
