namespace SylaLor.Server;

/// <summary>
/// The users' profile details beyond their sign-in data, and the files uploaded to the server
/// (served under /uploads/).
/// </summary>
public partial class Store
{
    public Dictionary<Guid, UserProfile> Profiles { get; } = [];
    public Dictionary<string, UploadedFile> Uploads { get; } = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The user with that id when the caller may act for them: the caller themself, or any user
    /// for a support user.
    /// </summary>
    public UserData UserAsSeenBy(UserData caller, Guid userId)
    {
        var user = Users.FirstOrDefault(u => u.Id == userId);
        return user is not null && (user == caller || caller.IsSupport) ? user : null;
    }

    /// <summary>
    /// Whether the caller may see the company's data: their own company, or any for a support user.
    /// </summary>
    public bool CompanyOpenTo(UserData caller, int companyId) =>
        caller.CompanyId == companyId || caller.IsSupport && Companies.Any(c => c.Id == companyId);

    public UserProfile ProfileOf(UserData user) => Profiles.TryGetValue(user.Id, out var profile) ? profile : Profiles[user.Id] = new UserProfile();

    private void SeedUser()
    {
        // A 1x1 grey PNG: the default avatar the mobile settings point to.
        Uploads["avatar-default.png"] = new UploadedFile(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGPYCwAAvwC+p6qWKwAAAABJRU5ErkJggg=="), "image/png");

        Users.First(u => u.UserName == "admin").Address = "15 Trần Duy Hưng, Cầu Giấy, Hà Nội";
        ProfileOf(Users.First(u => u.UserName == "admin")).Apply(new DateTime(1985, 4, 12), 1, "Quản lý đội xe", "Quản trị viên", 0, "");
        ProfileOf(Users.First(u => u.UserName == "secure")).Apply(new DateTime(1990, 9, 2), 2, "Điều phối vận tải", "Điều phối viên", 0, "");
        ProfileOf(Users.First(u => u.UserName == "driver")).Apply(new DateTime(1988, 1, 20), 1, "Lái xe", "Lái xe", 1, "");
        ProfileOf(Users.First(u => u.UserName == "saigon")).Apply(new DateTime(1982, 6, 30), 1, "Giám đốc vận hành", "Quản trị viên", 0, "");
    }
}

public class UserProfile
{
    public DateTime? DateOfBirth { get; set; }

    /// <summary>
    /// 1 male, 2 female, 0 not given.
    /// </summary>
    public int GenderId { get; set; }
    public string Career { get; set; }
    public string Role { get; set; }
    public int ReligionId { get; set; }
    public string Facebook { get; set; }
    public string AvatarUrl { get; set; }

    public void Apply(DateTime? dateOfBirth, int genderId, string career, string role, int religionId, string facebook)
    {
        DateOfBirth = dateOfBirth;
        GenderId = genderId;
        Career = career;
        Role = role;
        ReligionId = religionId;
        Facebook = facebook;
    }
}

public record UploadedFile(byte[] Data, string ContentType);
