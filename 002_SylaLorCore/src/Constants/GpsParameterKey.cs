/*
 * Holds shared string key constants so other code can use one spelling per key instead of a typed
 * literal. Most values spell their own field name. ComboboxData, ComboboxTitle, FromDate, ToDate
 * and Feedback differ from their names, so code must use the constant and not a hand-typed copy.
 * These are const fields, so their values are copied into each assembly that reads them at compile
 * time. Changing a value therefore means rebuilding those assemblies as well. The class cannot be
 * created and only groups the keys under one type name.
 */
namespace SylaLor.Core.Constants
{
    public class GpsParameterKey
    {
        /// <summary>
        /// Vehicle keys come first. Each key must keep its own distinct text, because two keys with
        /// the same string would reach the same entry wherever they are used as lookup keys.
        /// </summary>
        public const string Vehicle = "Vehicle";

        public const string VehicleOnlineList = "VehicleOnlineList";

        public const string VehicleRouteList = "VehicleRouteList";

        public const string VehicleLookUpType = "VehicleLookUpType"; // VehicleLookUpType

        /// <summary>
        /// These three selection keys sit together without blank lines. They are separate strings,
        /// so storing under one does not change what the others return.
        /// </summary>
        public const string VehicleGroupsSelected = "VehicleGroupsSelected";
        public const string VehicleStatusSelected = "VehicleStatusSelected";
        public const string CurrentSelectedVehicles = "CurrentSelectedVehicles";

        /// <summary>
        /// VideoUploaded and LstVideoUploaded are different strings even though one contains the
        /// other, so an exact lookup with one never returns the other.
        /// </summary>
        public const string VideoUploaded = "VideoUploaded"; // VideoUploaded

        public const string LstVideoUploaded = "LstVideoUploaded"; // LstVideoUploaded

        public const string UploadVideo = "UploadVideo"; //UploadVideo

        public const string VehicleGroups = "VehicleGroups"; // VehicleGroups

        public const string VehicleCamera = "VehicleCamera"; //VehicleCamera

        public const string Logout = "Logout"; // Logout

        public const string ImageCamera = "ImageCamera"; // ImageCamera

        public const string PlaybackUser = "PlaybackUser"; // PlaybackUser

        public const string Language = "Language"; // Language

        /// <summary>
        /// IsFromAccountTab is one of several IsFrom keys, alongside IsFromListVehicle,
        /// IsFromMainPage and IsFromBehaviorPage further down. Each is its own string, so setting
        /// one does not set the others.
        /// </summary>
        public const string IsFromAccountTab = "IsFromAccountTab"; // IsFromAccountTab

        public const string ImageLocation = "ImageLocation"; // ImageLocation

        public const string Company = "Company"; // Company

        public const string ListVehicleSelected = "ListVehicleSelected"; // ListVehicleSelected

        /// <summary>
        /// SelectDate is separate from the later Date, ReportDate, StartDate and EndDate keys. Each
        /// of these date keys reaches a different entry.
        /// </summary>
        public const string SelectDate = "SelectDate"; // SelectDate

        public const string VehiclePlateCamera = "VehiclePlateCamera"; // VehiclePlateCamera

        /// <summary>
        /// IsReloadAlert, IsReadAllAlert and IsReloadAlertConfig differ by only a word. Pick the
        /// constant rather than rebuilding the string by hand.
        /// </summary>
        public const string IsReloadAlert = "IsReloadAlert"; // IsReloadAlert

        public const string IsReadAllAlert = "IsReadAllAlert"; // IsReadAllAlert

        public const string IsReloadAlertConfig = "IsReloadAlertConfig"; // IsReloadAlertConfig

        public const string AlertConfig = "AlertConfig"; // AlertConfig

        public const string ListAlertConfig = "ListAlertConfig"; // ListAlertConfig

        public const string ListImage = "ListImage"; // ListImage

        public const string GotoMyVideoPage = "GotoMyVideoPage"; // GotoMyVideoPage

        /// <summary>
        /// NotificationKey is a different string from the later Alert and AlertKey, so these three
        /// do not overlap.
        /// </summary>
        public const string NotificationKey = "NotificationKey"; // NotificationKey

        public const string ReportDetail = "ReportDetail";

        public const string KPIRankDriverID = "KPIRankDriverID";

        public const string Expense = "Expense";

        public const string ExpenseDetail = "ExpenseDetail";

        public const string KPIRankPage = "KPIRankPage";

        public const string IssuesKey = "IssuesKey";

        public const string ReportTableTemperature = "ReportTableTemperature";

        public const string SpeedOvers = "SpeedOvers";

        public const string StationDetails = "StationDetails";

        public const string QCVN31Speed = "QCVN31Speed";

        public const string TransportBusiness = "TransportBusiness";

        public const string VehicleChannel = "VehicleChannel";

        public const string IsFromListVehicle = "IsFromListVehicle";

        public const string IsSelectedAll = "IsSelectedAll";

        public const string CardCount = "CardCount";

        /// <summary>
        /// Issue keys: Issue, IssueDetail and ListIssueNoFeedback are distinct from IssuesKey
        /// declared above, which has an extra "s" and "Key".
        /// </summary>
        public const string Issue = "Issue";
        public const string ListIssueNoFeedback = "ListIssueNoFeedback";
        public const string IssueDetail = "IssueDetail";
        public const string VehicleGroupFull = "VehicleGroupFull";

        public const string SupportCategory = "SupportCategory";
        /// <summary>
        /// The value ends with a space, so it is "FromDate " and not "FromDate". A lookup with the
        /// trimmed text would not find an entry stored under this key.
        /// </summary>
        public const string FromDate = "FromDate ";
        /// <summary>
        /// Like FromDate, this value carries a trailing space and only matches "ToDate " exactly.
        /// </summary>
        public const string ToDate = "ToDate ";
        /// <summary>
        /// This value also ends with a space, so it only matches "Feedback " exactly.
        /// </summary>
        public const string Feedback = "Feedback ";
        public const string IsReloadIssue = "IsReloadIssue";

        public const string Support = "Support";
        public const string SupportDetail = "SupportDetail";

        public const string IsFromMainPage = "IsFromMainPage";

        public const string CameraChannelCategory = "CameraChannelCategory";
        public const string VehicleCameraConfig = "VehicleCameraConfig";

        public const string IsReloadCameraChannelCategory = "IsReloadCameraChannelCategory";

        public const string IsAssign = "IsAssign";

        public const string VehicleGroup = "VehicleGroup";
        public const string VehicleGroupList = "VehicleGroupList";

        /// <summary>
        /// IsReloadVehicle and IsReloadVehicleGroup are separate keys. Reloading one does not imply
        /// the other unless code sets both.
        /// </summary>
        public const string IsReloadVehicle = "IsReloadVehicle";
        public const string IsReloadVehicleGroup = "IsReloadVehicleGroup";
        public const string UserAssignedList = "UserAssignedList";
        public const string SelectedUserAssignedList = "SelectedUserAssignedList";

        public const string ReportDate = "ReportDate";
        public const string PhoneNumber = "PhoneNumber";

        /// <summary>
        /// The account and password fields below hold only key names, never a user name or password
        /// value.
        /// </summary>
        public const string UserName = "UserName";
        public const string SecondCountDown = "SecondCountDown";
        public const string ValidateStrength = "ValidateStrength";

        public const string NewPassword = "NewPassword";
        public const string OldPassword = "OldPassword";
        public const string ConfirmNewPassword = "ConfirmNewPassword";

        public const string User = "User";
        public const string OTPZalo = "OTPZalo";
        public const string Rememberme = "Rememberme";
        public const string Password = "Password";
        public const string LoginStatus = "LoginStatus";

        /// <summary>
        /// UserID is distinct from User and UserName above, so each of these reaches a different
        /// entry.
        /// </summary>
        public const string UserID = "UserID";

        public const string Driver = "Driver";

        public const string IsReloadDriver = "IsReloadDriver";

        public const string IsUpdateDriver = "IsUpdateDriver";

        public const string IsGotoMenu = "IsGotoMenu";

        /// <summary>
        /// The paper keys follow the same pattern as the driver keys above: one key for the item,
        /// plus update and reload keys.
        /// </summary>
        public const string Paper = "Paper"; // Paper

        public const string IsUpdatePaper = "IsUpdatePaper"; // IsUpdatePaper

        public const string IsReloadPaper = "IsReloadPaper"; // IsReloadPaper

        public const string PaperType = "PaperType"; // Paper Type

        public const string Location = "Location";

        /// <summary>
        /// StartLocation and EndLocation are a pair, separate from the single Location key above.
        /// </summary>
        public const string StartLocation = "StartLocation";
        public const string EndLocation = "EndLocation";

        public const string DirectionDetail = "DirectionDetail";
        
        public const string ComboboxType = "ComboboxType";
        public const string IsBookmarkLocation = "IsBookmarkLocation";

        public const string VehicleType = "VehicleType";

        public const string ExpensesType = "ExpensesType";
        
        /// <summary>
        /// Unlike the fields around it, the value here is "dataCombobox", not the field name. Code
        /// that uses the literal must spell it that way.
        /// </summary>
        public const string ComboboxData = "dataCombobox";
        /// <summary>
        /// The value is the generic "Title" rather than "ComboboxTitle". Any other key given the
        /// text "Title" would share its entry.
        /// </summary>
        public const string ComboboxTitle = "Title";

        public const string Granularity = "Granularity";
        public const string DataPicker = "DataPicker";

        public const string PickerType = "PickerType";
        /// <summary>
        /// StartDate and EndDate are different strings from FromDate and ToDate above, which also
        /// carry trailing spaces. The two pairs never reach the same entries.
        /// </summary>
        public const string StartDate = "StartDate";
        public const string EndDate = "EndDate";
        public const string Contract = "Contract"; // Contract

        /// <summary>
        /// BGTForward, BGTForwardDetail, ReloadBGTForward and the later IsBGTForward are four
        /// separate keys with a shared prefix.
        /// </summary>
        public const string BGTForward = "BGTForward";

        public const string BGTForwardDetail = "BGTForwardDetail";

        public const string ReloadBGTForward = "ReloadBGTForward";
        public const string IsClosedPopupAfterLogin = "IsClosedPopupAfterLogin";

        /// <summary>
        /// The Behavior keys share a prefix but are each their own string. The date, driver,
        /// filter, vehicle and type entries are kept apart.
        /// </summary>
        public const string BehaviorDate = "BehaviorDate";
        public const string BehaviorDriver = "BehaviorDriver";
        public const string BehaviorFilter = "BehaviorFilter";
        public const string BehaviorVehicle = "BehaviorVehicle";
        public const string BehaviorType = "BehaviorType";

        public const string DetailBehaviorImageIndex = "DetailBehaviorImageIndex";
        public const string DetailBehaviorImage = "DetailBehaviorImage";
        public const string IsFromBehaviorPage = "IsFromBehaviorPage";

        /// <summary>
        /// FilterParams, IsRefreshList and ResetFilter are independent keys. Resetting one has no
        /// effect on the others unless code does it explicitly.
        /// </summary>
        public const string FilterParams = "FilterParams";
        public const string IsRefreshList = "IsRefreshList";
        public const string ResetFilter = "ResetFilter";

        /// <summary>
        /// Show-all and hide-all use two separate keys, not one key holding two values.
        /// </summary>
        public const string IsShowAllVehicle = "IsShowAllVehicle";
        public const string IsHideAllVehicle = "IsHideAllVehicle";

        public const string IsBGTForward = "IsBGTForward";

        /// <summary>
        /// DeliveryPhoto and ReloadDeliveryPhoto follow the same item-plus-reload pairing used for
        /// drivers, papers and issues.
        /// </summary>
        public const string DeliveryPhoto = "DeliveryPhoto";
        public const string ReloadDeliveryPhoto = "ReloadDeliveryPhoto";

        public const string Alert = "Alert";
        public const string AlertKey = "AlertKey";

        public const string Date = "Date";

        public const string SwipeCard = "SwipeCard";

        public const string LandmarkBoundary = "LandmarkBoundary";

        public const string IsEnableLoginByBiometric = "IsEnableLoginByBiometric";

        public const string IsReloadRemoteEngineHistory = "IsReloadRemoteEngineHistory";

        /// <summary>
        /// The app-version keys come as a set: AppVersion holds the item, with separate reload and
        /// update keys beside it.
        /// </summary>
        public const string IsReloadAppVersion = "IsReloadAppVersion";
        public const string AppVersion = "AppVersion";
        public const string IsUpdateAppVersion = "IsUpdateAppVersion";
        public const string IsUpdateExpense = "IsUpdateExpense";

        /// <summary>
        /// The only constructor is private, so the class cannot be created with new from outside.
        /// Every member is a const reached through the type name.
        /// </summary>
        private GpsParameterKey()
        {
        }
    }
}
