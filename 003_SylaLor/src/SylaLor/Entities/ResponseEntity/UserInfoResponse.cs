/*
 * Holds a user's profile: full name and user name, phone, email, address, an optional date of
 * birth, career, role, avatar and Facebook link, with gender and religion as integer ids.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class UserInfoResponse
    {
        public string FullName { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string Career { get; set; }
        public string Role { get; set; }
        public string AvatarUrl { get; set; }
        public string Facebook { get; set; }
        public string UserName { get; set; }
        public int GenderId { get; set; }
        public int ReligionId { get; set; }
    }
}
