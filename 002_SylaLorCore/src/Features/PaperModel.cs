using PelleNix.Localization;
using PelleNix.Utilities;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// A vehicle's current paper as the paper lists show it (filled from PaperResponse).
    /// </summary>
    public class PaperModel
    {
        public Guid Id { get; set; }
        public long FK_VehicleID { get; set; }
        public Guid FK_PaperCategoryID { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public DateTime ExpireDate { get; set; }
        public int PaperCategoryType { get; set; }
        public string PaperCategoryName { get; set; }
        public string PaperNumber { get; set; }
        public DateTime DateOfIssue { get; set; }
        public int DayOfAlertBefore { get; set; }
        public PaperAlertType AlertType { get; set; }

        public string ExpireDateDisplay { get; set; }

        /// <summary>
        /// The days left before the paper expires, or how long ago it expired.
        /// </summary>
        public string RemainDate { get; set; }

        /// <summary>
        /// Fills the texts the lists show: the paper type's name in the app's language, the expiry
        /// date and the days left (for example "12 days left", "Expired 3 days ago").
        /// </summary>
        public void UpdateData()
        {
            if (Enum.IsDefined(typeof(PaperCategoryType), PaperCategoryType))
            {
                PaperCategoryName = LocalizationResourceManager.Current[$"PAPERCATEGORYTYPE_{((PaperCategoryType)PaperCategoryType).ToString().ToUpper()}"];
            }
            ExpireDateDisplay = ExpireDate.FormatOnlyDate();
            var days = (ExpireDate.Date - DateTime.Today).Days;
            RemainDate = days > 0 ? LocalizationResourceManager.Current["PAPERINFO_LABEL_REMAIN_DAYS", days]
                : days == 0 ? LocalizationResourceManager.Current["PAPERINFO_LABEL_EXPIRE_TODAY"]
                : LocalizationResourceManager.Current["PAPERINFO_LABEL_EXPIRED_DAYS", -days];
        }
    }
}
