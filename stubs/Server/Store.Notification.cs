namespace SylaLor.Server;

/// <summary>
/// Notices to users: for everyone, for one company or for one user. Each user reads and deletes
/// them for themself only; one notice at a time may also pop up after sign-in.
/// </summary>
public partial class Store
{
    public List<NoticeData> Notices { get; } = [];
    public HashSet<(Guid User, int Notice)> NoticesRead { get; } = [];
    public HashSet<(Guid User, int Notice)> NoticesDeleted { get; } = [];
    public List<(Guid User, int Notice, string Content, DateTime At)> NoticeFeedbacks { get; } = [];

    /// <summary>
    /// The notices the user receives and has not deleted, newest first.
    /// </summary>
    public IEnumerable<NoticeData> NoticesOf(UserData user) =>
        Notices.Where(n => (n.CompanyId == 0 || n.CompanyId == user.CompanyId) && (n.UserId is null || n.UserId == user.Id) && !NoticesDeleted.Contains((user.Id, n.Id)))
            .OrderByDescending(n => n.CreatedDate);

    private void SeedNotification()
    {
        var driver = Users.First(u => u.UserName == "driver").Id;
        (int Company, Guid? User, string Icon, string Title, string Sub, string Body, double HoursAgo, bool AfterLogin)[] notices =
        [
            (0, null, "ic_upgrade", "Phiên bản 2.4.1 đã sẵn sàng", "Tải danh sách xe nhanh hơn, sửa lỗi hiển thị bản đồ.",
                "<p>Phiên bản <b>2.4.1</b> đã có trên cửa hàng ứng dụng.</p><ul><li>Tải danh sách xe nhanh hơn.</li><li>Sửa lỗi hiển thị bản đồ khi xoay màn hình.</li></ul>", 14 * 24, false),
            (0, null, "ic_warning", "Bảo trì hệ thống đêm thứ Bảy", "Hệ thống tạm dừng từ 23:00 đến 01:00 để nâng cấp.",
                "<p>Để nâng cấp máy chủ, hệ thống tạm dừng từ <b>23:00 thứ Bảy đến 01:00 Chủ nhật</b>. Dữ liệu hành trình trong thời gian này vẫn được thiết bị lưu và gửi lại sau.</p>", 3 * 24, true),
            (0, null, "ic_book", "Hướng dẫn cấu hình cảnh báo", "Chọn loại cảnh báo, xe và khung giờ nhận cảnh báo.",
                "<p>Vào <b>Tài khoản &gt; Cấu hình cảnh báo</b> để chọn loại cảnh báo, các xe và khung giờ muốn nhận.</p>", 9 * 24, false),
            (1, null, "ic_moneycircle", "Nhắc thanh toán phí dịch vụ", "Một số xe sắp hết hạn phí dịch vụ, vui lòng thanh toán.",
                "<p>Một số xe của quý khách sắp hoặc đã quá hạn phí dịch vụ. Vui lòng xem <b>Phí dịch vụ</b> và thanh toán để dịch vụ không bị gián đoạn.</p>", 26, false),
            (1, null, "ic_sharecircle", "Đăng ký truyền dữ liệu về Bộ GTVT", "Cập nhật loại hình vận tải và tỉnh đăng ký cho các xe.",
                "<p>Theo quy định, xe kinh doanh vận tải phải truyền dữ liệu về Bộ GTVT. Vui lòng cập nhật loại hình vận tải và tỉnh đăng ký tại <b>Truyền dữ liệu Bộ GTVT</b>.</p>", 50, false),
            (2, null, "ic_customersupport", "Tổng đài hỗ trợ phía Nam", "Số tổng đài mới của chi nhánh TP. Hồ Chí Minh: 028 3812 3456.",
                "<p>Chi nhánh TP. Hồ Chí Minh có số tổng đài mới: <b>028 3812 3456</b>, hoạt động 24/7.</p>", 5 * 24, false),
            (0, driver, "ic_ratingstar", "Điểm lái xe an toàn tháng này", "Bạn đang trong nhóm 10 lái xe dẫn đầu của công ty.",
                "<p>Chúc mừng! Điểm lái xe an toàn của bạn trong tháng đang ở nhóm <b>10 lái xe dẫn đầu</b>.</p>", 8, false),
        ];
        for (var i = 0; i < notices.Length; i++)
        {
            var n = notices[i];
            Notices.Add(new NoticeData
            {
                Id = i + 1, CompanyId = n.Company, UserId = n.User, LinkIconApp = n.Icon, Title = n.Title, SubBody = n.Sub, Content = n.Body,
                CreatedDate = Now.AddHours(-n.HoursAgo), IsAfterLogin = n.AfterLogin, ShowUntil = n.AfterLogin ? Now.AddDays(7) : null,
            });
        }
        foreach (var user in Users) NoticesRead.Add((user.Id, 3));
    }
}

public class NoticeData
{
    public int Id { get; set; }

    /// <summary>
    /// 0 for every company.
    /// </summary>
    public int CompanyId { get; set; }

    /// <summary>
    /// Null for every user of the company.
    /// </summary>
    public Guid? UserId { get; set; }
    public string Title { get; set; }
    public string SubBody { get; set; }

    /// <summary>
    /// HTML.
    /// </summary>
    public string Content { get; set; }
    public string LinkIconApp { get; set; }
    public DateTime CreatedDate { get; set; }

    /// <summary>
    /// Pops up after sign-in until ShowUntil; IsAlwayShow makes it pop up every time rather than
    /// once per device.
    /// </summary>
    public bool IsAfterLogin { get; set; }
    public bool IsAlwayShow { get; set; }
    public DateTime? ShowUntil { get; set; }
}
