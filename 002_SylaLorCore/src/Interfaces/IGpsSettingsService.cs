using PelleNix.Core.Interfaces;
using PelleNix.Localization;

namespace SylaLor.Core.Interfaces
{
    /// <summary>
    /// Extends ISettingService with values specific to this app. Only ShowViewVehicleImage has its
    /// accepted range (0 to 3) given in its summary.
    /// </summary>
    public interface IGpsSettingsService : ISettingService
    {
        int MapType { get; set; }
        int RouteSettingTime { get; set; }
        int SortOrder { get; set; }

        /// <summary>
        /// Xe yêu thích trên ảnh
        /// </summary>
        string FavoritesVehicleImage { get; set; }

        /// <summary>
        /// Chế độ hiển thị xe yêu thích trên ảnh
        /// 0: ẩn
        /// 1: hiện biển số xe
        /// 2: hiện tên chủ xe
        /// 3: hiện tên lái xe
        /// </summary>
        int ShowViewVehicleImage { get; set; }

        /// <summary>
        /// Xe yêu thích
        /// </summary>
        string FavoritesVehicleOnline { get; set; }

        /// <summary>
        /// Xe yêu thích Cảnh báo
        /// </summary>
        string FavoritesIssue { get; set; }

        /// <summary>
        /// Ngôn ngữ hiện tại
        /// </summary>
        Locale CurrentLanguage { get; set; }
   
        /// <summary>
        /// Hiển thị trang giao hàng thượng nguồn
        /// </summary>
        bool IsShowBGTForwardPage { get; set; }
   
        int NoticeIdAfterLogin { get; set; }
        int CurrentTheme { get; set; }
        /// <summary>
        /// Dates are stored as strings, and no format or parsing rule is declared for them here.
        /// </summary>
        string LastSeenWarningHideVehicleDebtDate { get; set; }
        string LastSeenWarningIssueFeedBack { get; set; }
        bool IsEnableLoginByBiometric { get; set; }
    }
}
