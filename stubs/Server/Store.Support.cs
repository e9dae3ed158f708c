using SylaLor.Entities.Enums;

namespace SylaLor.Server;

/// <summary>
/// Customer support: the request categories with their questions, the tickets with their status
/// history and reviews, and the sign-up (consulting) requests with their lookup lists.
/// </summary>
public partial class Store
{
    /// <summary>
    /// Category flags: the request is about one vehicle, or about driver cards.
    /// </summary>
    public const int SupportNeedsVehicle = 1, SupportNeedsDrivers = 2;

    /// <summary>
    /// A resolved ticket may be reviewed for this many days.
    /// </summary>
    public const int FeedbackDays = 31;

    public List<SupportCategoryData> SupportCategories { get; } = [];
    public List<SupportQuestionData> SupportQuestions { get; } = [];
    public List<IssueData> Issues { get; } = [];
    public List<(int Id, string Name)> ConsultProvinces { get; } = [];
    public List<(int Id, string NameVi, string NameEn)> ConsultTransportTypes { get; } = [];
    public List<ConsultData> Consults { get; } = [];

    public string NewIssueCode(DateTime at) => $"YC{at:yyMMdd}{Issues.Count(i => i.DateRequest.Date == at.Date) + 1:0000}";

    /// <summary>
    /// The category's name in the language (2 is English).
    /// </summary>
    public static string NameIn(int languageId, string vi, string en) => languageId == 2 ? en : vi;

    private void SeedSupport()
    {
        (string Code, string Vi, string En, int Flags, int Days, (string Question, string Guide, string[] Options)[] Questions)[] categories =
        [
            ("CHANGEVEHICLE", "Đổi xe lắp thiết bị", "Move the device to another vehicle", SupportNeedsVehicle, 3,
                [("Biển số xe mới?", "Nhập biển số của xe sẽ lắp thiết bị, ví dụ 29C-12345.", [])]),
            ("STOPVEHICLE", "Tạm dừng dịch vụ xe", "Pause a vehicle's service", SupportNeedsVehicle, 2,
                [("Lý do tạm dừng?", "Xe tạm dừng vẫn giữ dữ liệu hành trình cũ.", ["Xe đã bán", "Xe sửa chữa dài ngày", "Không còn nhu cầu"])]),
            ("UPGRADE4G", "Nâng cấp thiết bị 4G", "Upgrade to a 4G device", SupportNeedsVehicle, 3,
                [("Thời gian thuận tiện để kỹ thuật lắp đặt?", "Việc lắp đặt mất khoảng 30 phút, xe cần dừng tại chỗ.", ["Buổi sáng", "Buổi chiều", "Cuối tuần"])]),
            ("BUYCARD", "Mua thẻ lái xe", "Buy driver cards", SupportNeedsDrivers, 5,
                [("Hình thức nhận thẻ?", "Thẻ được in sẵn tên và số giấy phép lái xe.", ["Nhận tại văn phòng", "Gửi chuyển phát"])]),
            ("DEVICEERROR", "Báo lỗi thiết bị", "Report a device fault", SupportNeedsVehicle, 2,
                [("Thiết bị gặp lỗi gì?", "Kiểm tra nguồn điện và đèn báo của thiết bị trước khi gửi yêu cầu.", ["Xe mất tín hiệu", "Sai vị trí", "Camera không có hình"]),
                 ("Lỗi xảy ra từ khi nào?", "Ghi rõ ngày giờ nếu biết.", [])]),
        ];
        for (var i = 0; i < categories.Length; i++)
        {
            var c = categories[i];
            var category = new SupportCategoryData { Id = new Guid(i + 1, 0, 0, new byte[8]), Code = c.Code, NameVi = c.Vi, NameEn = c.En, Flags = c.Flags, DueDays = c.Days, OrderNo = (byte)(i + 1) };
            SupportCategories.Add(category);
            for (var q = 0; q < c.Questions.Length; q++)
            {
                SupportQuestions.Add(new SupportQuestionData
                {
                    Id = new Guid(i + 1, (short)(q + 1), 0, new byte[8]), CategoryId = category.Id, Question = c.Questions[q].Question, Guide = c.Questions[q].Guide,
                    OrderNo = q + 1, Options = c.Questions[q].Options.ToList(),
                });
            }
        }

        // Tickets of both companies at every stage: new, in progress, resolved and waiting for a
        // review (within and past the review window), reviewed, and closed.
        (string User, string Category, long Vehicle, int DaysAgo, IssueStatusType Status, short Rating, string Content)[] tickets =
        [
            ("admin", "STOPVEHICLE", 107, 0, IssueStatusType.Issued, 0, "Tạm dừng dịch vụ xe XE07 từ tháng sau, lý do: Xe sửa chữa dài ngày"),
            ("admin", "UPGRADE4G", 101, 2, IssueStatusType.InProcess, 0, "Nâng cấp thiết bị 4G cho xe XE01, lắp đặt buổi sáng"),
            ("admin", "DEVICEERROR", 103, 10, IssueStatusType.Resolved, 0, "Xe XE03 mất tín hiệu liên tục khi qua hầm"),
            ("secure", "DEVICEERROR", 104, 6, IssueStatusType.Resolved, 5, "Camera kênh 2 xe XE04 không có hình"),
            ("admin", "BUYCARD", 0, 45, IssueStatusType.Resolved, 0, "Mua 2 thẻ lái xe cho Hoàng Văn Dũng, Vũ Thị Em"),
            ("admin", "CHANGEVEHICLE", 105, 60, IssueStatusType.Close, 4, "Chuyển thiết bị từ xe XE05 sang xe 29C-99999"),
            ("saigon", "DEVICEERROR", 109, 4, IssueStatusType.Resolved, 0, "Xe 51D-54321 báo sai vị trí trên bản đồ"),
            ("saigon", "UPGRADE4G", 110, 1, IssueStatusType.Issued, 0, "Nâng cấp thiết bị 4G cho xe 51D-54432"),
        ];
        foreach (var t in tickets)
        {
            var user = FindUser(t.User);
            var category = SupportCategories.First(c => c.Code == t.Category);
            var requested = Now.Date.AddDays(-t.DaysAgo).AddHours(9).AddMinutes(Issues.Count * 7);
            var issue = new IssueData
            {
                Id = Guid.NewGuid(), IssueCode = NewIssueCode(requested), CompanyId = user.CompanyId, UserId = user.Id, VehicleId = t.Vehicle, CategoryCode = category.Code,
                DateRequest = requested, DueDate = requested.AddDays(category.DueDays), ContentRequest = t.Content, Description = t.Content,
            };
            issue.AddStatus(IssueStatusType.Issued, requested, "Yêu cầu đã được tiếp nhận", null);
            if (t.Status >= IssueStatusType.InProcess) issue.AddStatus(IssueStatusType.InProcess, requested.AddHours(2), "Kỹ thuật viên đang xử lý yêu cầu", "Nguyễn Hữu Phước - 0988111222");
            if (t.Status >= IssueStatusType.Resolved) issue.AddStatus(IssueStatusType.Resolved, requested.AddDays(1), "Yêu cầu đã được xử lý xong", "Đã kiểm tra và khắc phục tại chỗ");
            if (t.Status == IssueStatusType.Close) issue.AddStatus(IssueStatusType.Close, requested.AddDays(FeedbackDays + 1), "Yêu cầu đã đóng", null);
            if (t.Rating > 0) issue.Review = new IssueReviewData { Id = Guid.NewGuid(), Rating = t.Rating, Feedback = t.Rating >= 5 ? "Kỹ thuật hỗ trợ nhanh, nhiệt tình" : "Xử lý tốt nhưng hơi lâu", At = requested.AddDays(2) };
            Issues.Add(issue);
        }

        string[] provinces = ["Hà Nội", "TP Hồ Chí Minh", "Hải Phòng", "Đà Nẵng", "Cần Thơ", "Bắc Ninh", "Hải Dương", "Hưng Yên", "Quảng Ninh", "Thanh Hóa", "Nghệ An", "Khánh Hòa", "Lâm Đồng", "Bình Dương", "Đồng Nai", "Long An"];
        ConsultProvinces.AddRange(provinces.Select((name, i) => (i + 1, name)));
        ConsultTransportTypes.AddRange(
        [
            (1, "Xe khách tuyến cố định", "Fixed-route coach"), (2, "Xe buýt", "Bus"), (3, "Xe taxi", "Taxi"), (4, "Xe hợp đồng, du lịch", "Charter and tourist vehicle"),
            (5, "Xe tải", "Truck"), (6, "Xe container", "Container truck"), (7, "Xe đầu kéo", "Tractor unit"),
        ]);
    }
}

public class SupportCategoryData
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public string NameVi { get; set; }
    public string NameEn { get; set; }
    public int Flags { get; set; }
    public int DueDays { get; set; }
    public byte OrderNo { get; set; }
}

public class SupportQuestionData
{
    public Guid Id { get; set; }
    public Guid CategoryId { get; set; }
    public string Question { get; set; }
    public string Guide { get; set; }
    public int OrderNo { get; set; }
    public List<string> Options { get; set; } = [];
}

/// <summary>
/// A support ticket; its status is the last one in its history.
/// </summary>
public class IssueData
{
    public Guid Id { get; set; }
    public string IssueCode { get; set; }
    public int CompanyId { get; set; }
    public Guid UserId { get; set; }
    public long VehicleId { get; set; }
    public string CategoryCode { get; set; }
    public DateTime DateRequest { get; set; }
    public DateTime? DueDate { get; set; }
    public string ContentRequest { get; set; }
    public string Description { get; set; }
    public List<string> Images { get; set; } = [];
    public List<IssueStatusData> History { get; } = [];
    public IssueReviewData Review { get; set; }
    public IssueStatusType Status => History[^1].Status;
    public DateTime? Resolved => History.LastOrDefault(h => h.Status == IssueStatusType.Resolved)?.At;

    public void AddStatus(IssueStatusType status, DateTime at, string notice, string notes) =>
        History.Add(new IssueStatusData { Status = status, At = at, Notice = notice, Notes = notes });
}

public class IssueStatusData
{
    public IssueStatusType Status { get; set; }
    public DateTime At { get; set; }
    public string Notice { get; set; }
    public string Notes { get; set; }
}

public class IssueReviewData
{
    public Guid Id { get; set; }
    public short Rating { get; set; }
    public string Feedback { get; set; }
    public List<string> Images { get; set; } = [];
    public DateTime At { get; set; }
}

public class ConsultData
{
    public int Id { get; set; }
    public Guid UserId { get; set; }
    public string FullName { get; set; }
    public string PhoneNumber { get; set; }
    public string Email { get; set; }
    public string Content { get; set; }
    public int ProvinceId { get; set; }
    public int TransportTypeId { get; set; }
    public DateTime At { get; set; }
}
