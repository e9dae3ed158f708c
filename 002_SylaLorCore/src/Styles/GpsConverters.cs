/*
 * Exposes one shared instance of each listed converter type as a public static read-only field, so
 * any code can use a converter without constructing one. No conversion logic lives here. Each
 * field only names a converter type and builds it with its parameterless constructor when the
 * class initializes.
 */
using SylaLor.Core.Converters;

namespace SylaLor.Core.Styles;

/// <summary>
/// Every field is static, so one instance of each converter serves every reader. Any per-instance
/// state a converter keeps would be shared across all of those uses.
/// </summary>
public static class GpsConverters
{
	/// <summary>
	/// Static initializers run in declaration order during type initialization. If any constructor
	/// here throws, the type fails to initialize, and every field becomes unreadable with a
	/// TypeInitializationException, not only the one that failed.
	/// </summary>
	public readonly static EngineConverter EngineConverter = new();
	public readonly static DoorOpenConverter DoorOpenConverter = new();
	public readonly static AirConditionerConverter AirConditionerConverter = new();
	public readonly static BenConverter BenConverter = new();
	public readonly static CraneConverter CraneConverter = new();
	public readonly static ConcreteConverter ConcreteConverter = new();
	public readonly static MemoryStickConverter MemoryStickConverter = new();
	/// <summary>
	/// The target-typed new() requires each listed type to have an accessible parameterless
	/// constructor. A type without one will not compile here.
	/// </summary>
	public readonly static UnitConverter UnitConverter = new();
	public readonly static UnitTranslateConverter UnitTranslateConverter = new();
	public readonly static HasDataColorConverter HasDataColorConverter = new();
	public readonly static HasDataIconColorConverter HasDataIconColorConverter = new();
	public readonly static IsSpecialUserConverter IsSpecialUserConverter = new();
	public readonly static MenuFilterConverter MenuFilterConverter = new();
	public readonly static FavMenuFilterConverter FavMenuFilterConverter = new();
	public readonly static FavMenuFilterTopConverter FavMenuFilterTopConverter = new();
    /// <summary>
    /// readonly stops the field from being reassigned, but it does not stop the instance from being
    /// changed through its own members.
    /// </summary>
    public readonly static FavoritesIssueColorConverter FavoritesIssueColorConverter = new();
    public readonly static IsUseRpmConverter IsUseRpmConverter = new();
	public readonly static RpmConverter RpmConverter = new();
	public readonly static CSQIconConverter CSQIconConverter = new();
	public readonly static NetworkTypeConverter NetworkTypeConverter = new();
	public readonly static ReportShowHideColumnConverter ReportShowHideColumnConverter = new();
	public readonly static CameraChannelConverter CameraChannelConverter = new();
	public readonly static AlertStatusColorConverter AlertStatusColorConverter = new();
	public readonly static AlertTimeColorConverter AlertTimeColorConverter = new();
	public readonly static UploadStatusIconConverter UploadStatusIconConverter = new();
	public readonly static UploadStatusIconReplaceConverter UploadStatusIconReplaceConverter = new();
	public readonly static UploadStatusColorConverter UploadStatusColorConverter = new();
	public readonly static UploadStatusColorReplaceConverter UploadStatusColorReplaceConverter = new();
	public readonly static UploadTextStatusConverter UploadTextStatusConverter = new();
	/// <summary>
	/// Other code reads these fields by name, so renaming a field breaks its readers even when the
	/// type stays the same.
	/// </summary>
	public readonly static ValueProgressBarConverter ValueProgressBarConverter = new();
	public readonly static UploadStatusIconUploadConverter UploadStatusIconUploadConverter = new();
	public readonly static UploadStatusColorUploadConverter UploadStatusColorUploadConverter = new();
	public readonly static UploadStatusIsVisibleConverter UploadStatusIsVisibleConverter = new();
	public readonly static UploadStatusIsErrorConverter UploadStatusIsErrorConverter = new();
	public readonly static UploadStatusIsIconReplaceConverter UploadStatusIsIconReplaceConverter = new();
	public readonly static UploadStatusIsUploadingConverter UploadStatusIsUploadingConverter = new();
	public readonly static UploadStatusIsEnableConverter UploadStatusIsEnableConverter = new();
	public readonly static ReportFilterConverter ReportFilterConverter = new();
	public readonly static VehicleDebtMoneyColorConverter VehicleDebtMoneyColorConverter = new();
	public readonly static NoticeIsReadBackgroundConverter NoticeIsReadBackgroundConverter = new();
	public readonly static IsCompanyConverter IsCompanyConverter = new();
	public readonly static PasswordStrengthToColorConverter PasswordStrengthToColorConverter = new();
	public readonly static PasswordStrengthToTextConverter PasswordStrengthToTextConverter = new();
	public readonly static StatusIssueColorConverter StatusIssueColorConverter = new();
	public readonly static StatusIssueTextConverter StatusIssueTextConverter = new();
    public readonly static FavoritesColorConverter FavoritesColorConverter = new();
    public readonly static TextChangedEventArgsConverter TextChangedEventArgsConverter = new();
	public readonly static FavouriteIssueColorConverter FavouriteIssueColorConverter = new();
	public readonly static StatusTypeIssueColorConverter StatusTypeIssueColorConverter = new();
	public readonly static StatusIsCompleteIssueConverter StatusIsCompleteIssueConverter = new();
	public readonly static DueDateIssueColorConverter DueDateIssueColorConverter = new();
	public readonly static DueDateIssueTextConverter DueDateIssueTextConverter = new();
	public readonly static FuelConverter FuelConverter = new();
	/// <summary>
	/// TemperatureConverter here and TempratureConverter further down are separate types with
	/// separate instances. Binding to one in place of the other gives a different conversion.
	/// </summary>
	public readonly static TemperatureConverter TemperatureConverter = new();
	public readonly static CameraPlayStopIconConverter CameraPlayStopIconConverter = new();
	public readonly static RegistrationDateColorConverter RegistrationDateColorConverter = new();
	public readonly static SelectionChangingEventArgsConverter SelectionChangingEventArgsConverter = new();
	public readonly static SignalStrengthIconConverter SignalStrengthIconConverter = new();
	public readonly static BackgroundColorCameraChannelConverter BackgroundColorCameraChannelConverter = new();
	public readonly static TextColorCameraChannelConverter TextColorCameraChannelConverter = new();
		/// <summary>
		/// These fields are declared like the rest despite the deeper indentation. Indentation has
		/// no effect on their initialization order or access.
		/// </summary>
		public readonly static BookmarkLocationConverter BookmarkLocationConverter = new();
		public readonly static BGTIsForwardConverter BGTIsForwardConverter = new();
		public readonly static BGTIsForwardIconConverter BGTIsForwardIconConverter = new();
		public readonly static BGTPayloadOrSeatConverter BGTPayloadOrSeatConverter = new();
		public readonly static BGTTransportTypeOrProvinceConverter BGTTransportTypeOrProvinceConverter = new();
		public readonly static BGTHasDataColorConverter BGTHasDataColorConverter = new();
		public readonly static AICamVerifyStatusConverter AICamVerifyStatusConverter = new();
		public readonly static AICamVerifyStatusNameConverter AICamVerifyStatusNameConverter = new();
		public readonly static AICamBehaviorConverter AICamBehaviorConverter = new();
	/// <summary>
	/// Every converter is built eagerly with the class. The first access to any field therefore
	/// constructs all the converters listed here, not only the one being read.
	/// </summary>
	public readonly static TrackballEventArgsConverter TrackballEventArgsConverter = new();
	public readonly static KpiDriverRankColorConverter KpiDriverRankColorConverter = new();
	public readonly static KpiDriverScoreSymbolConverter KpiDriverScoreSymbolConverter = new();
	public readonly static KpiDriverScoreConverter KpiDriverScoreConverter = new();
	public readonly static KpiDriverSpeakerIconConverter KpiDriverSpeakerIconConverter = new();
	public readonly static KpiDriverTutorialColorConverter KpiDriverTutorialColorConverter = new();
	public readonly static EnumConverter EnumConverter = new();
	public readonly static EnumColorConverter EnumColorConverter = new();
	public readonly static SignalStatusColorConverter SignalStatusColorConverter = new();
	public readonly static ShowHideValueBySimTypeConverter ShowHideValueBySimTypeConverter = new();
	public readonly static IsShowTemperatureOnline IsShowTemperatureOnline = new();
    public readonly static TempratureConverter TempratureConverter = new();
    public readonly static ConvertPersonCountToIconConverter ConvertPersonCountToIconConverter = new();
    public readonly static DeviceStatusColorConverter DeviceStatusColorConverter = new();
    public readonly static DeviceStatusTextConverter DeviceStatusTextConverter = new();
    public readonly static DeviceTextColorConverter DeviceTextColorConverter = new();
    public readonly static VehicleStatusColorConverter VehicleStatusColorConverter = new();
    /// <summary>
    /// Each field name matches its type name throughout. A new converter added as another field in
    /// this form keeps that lookup by type name working.
    /// </summary>
    public readonly static VehicleCountConverter VehicleCountConverter = new();
}
