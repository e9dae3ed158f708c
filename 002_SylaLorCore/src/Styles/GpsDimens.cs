/*
 * Fixed layout sizes, corner radii, margins and grid lengths, exposed as static fields and grouped
 * under the screen comments. All values are set once when the class initializes, except the two
 * button sizes at the end, which can still be reassigned. One width depends on the app type read
 * at that moment, so it stays fixed for the rest of the run. Many radii are exactly half their
 * matching size, so changing one value of such a pair without the other changes the shape.
 */
namespace SylaLor.Core.Styles;

public static class GpsDimens
{
	//Common
	public readonly static double LanguageLogoHeightRequest = 16;
	public readonly static double LanguageLogoWidthRequest = 24;
	public readonly static double EVDANORLogoHeightRequest = 60;
	public readonly static double EVDANORLogoWidthRequest = 140;
	public readonly static double EVDANORLogoMarginTop = 50;
	public readonly static double EVDANORLogoMarginBottom = 50;

	//Login
	public readonly static double LoginAreaPaddingLeftRight = 40;

	//Layout titleview
	public readonly static double TitleViewHeight = 50;
	public readonly static double NavigationBarLogoHeight = 40;
	/// <summary>
	/// Evaluated once at type initialization: 70 when App.AppType is 0 or 4, otherwise 90, so
	/// AppType 2 gives 90. AppType must hold its final value before GpsDimens initializes, which
	/// the runtime may do at or before the first field read. A later change to AppType is not
	/// picked up.
	/// </summary>
	public readonly static double NavigationBarLogoWidth = PelleNix.Core.App.AppType == 0 || PelleNix.Core.App.AppType == 4 ? 70 : 90;
	public readonly static double SafeAreaInsetsBottom = 80;

	//Common
	public readonly static double ListViewRowHeight = 30;

	//HomePage/Map
	// search
	public readonly static double SearchEntryIconHeight = 46;
	public readonly static double SearchEntryIconWidth = 46;
	/// <summary>
	/// 23 is half of the 46 height and width above, which gives fully rounded ends, so keep the
	/// pair in step.
	/// </summary>
	public readonly static double SearchEntryCornerRadius = 23;

	//menu item
	public readonly static double MenuItemHeight = 60;
	public readonly static double MenuItemWidth = 60;
	/// <summary>
	/// Half of the 60 item size, so the item draws as a circle.
	/// </summary>
	public readonly static double MenuItemCornerRadius = 30;
	public readonly static double MenuItemIconHeight = 30;
	public readonly static double MenuItemIconWidth = 30;
	public readonly static double MenuItemTextSize = 14;
	public readonly static double MenuItemTextWidth = 80;

	public readonly static double HomePageHeaderBoxHeight = 80;
	public readonly static double iOSHomePageHeaderBoxHeight = 100;
	public readonly static double HomePageFavoriteBoxHeight = 180;
	public readonly static double HomePageBannerBoxHeight = 200;
	public readonly static double MenuItemCardCarouselHeight = 110;
	public readonly static double MenuItemCardHeightSm = 80;

	//HomePage/CameraMonitoring
	public readonly static double ImageMonitoringItemSizeCountTwo = 200;
	/// <summary>
	/// Twice the 200 used for CountTwo.
	/// </summary>
	public readonly static double ImageMonitoringItemSizeCountOne = 400;

	//HomePage/OnlineMonitoring
	public readonly static double SelectTimeSegmentedContainerHeight = 40;
	public readonly static double SelectTimeSegmentedHeight = 30;
	/// <summary>
	/// Declared float, unlike the doubles around it, and half of the 30 segmented height. A double
	/// can't be assigned to it without a cast.
	/// </summary>
	public readonly static float SelectTimeSegmentedCornerRadius = 15;

	//HomePage/BehaviorMonitoring
	public readonly static double EmptyViewWidth = 300;
	public readonly static double BoxCarInfoDetailStatusHeight = 50;
	public readonly static double BoxVehicleInfoHeight = 270;
	public readonly static double IconCarSize = 30;
	public readonly static double RouteBoxInfoWidth = 250;
	public readonly static double RouteBoxInfoMarginTop = 70;
	public readonly static double RouteListStateRowWidth = 120;
	public readonly static double RouteListRpmWidth = 60;
	/// <summary>
	/// Thickness(left, top, right, bottom) gives 8 on the sides and 5 above and below. The address
	/// margin below drops the top to 0.
	/// </summary>
	public readonly static Microsoft.Maui.Thickness RouteListMargin = new (8, 5, 8, 5);
	public readonly static Microsoft.Maui.Thickness RouteListAddressMargin = new (8, 0, 8, 5);

	//Authen
	public readonly static float AuthCornerRadiusXs = 3;
	public readonly static float AuthCornerRadiusSm = 6;

	//Infomation/ChangePassword,UserVehiclesMonitoring,VehicleHelp
	public readonly static double AvatarImageWidthHeightRequest = 80;
	/// <summary>
	/// Half of the 80 avatar size, giving a circular avatar.
	/// </summary>
	public readonly static double AvatarImageCornerRadius = 40;
	public readonly static double IconPushProfileHeightRequest = 10;
	public readonly static double IconTitleWidthHeightRequest = 25;
	/// <summary>
	/// The number converts implicitly to an absolute GridLength, so 150 means a fixed 150-unit row
	/// or column rather than a star or auto size.
	/// </summary>
	public readonly static GridLength BgAccontHeightRequest = 150;
	public readonly static GridLength AvatarColumnDefinition = 90;
	public readonly static double AvatarStrokeThickness = 1;
	public readonly static GridLength IconNextWidthRequest = 15;

	//Infomation/Info
	public readonly static double UserInfoAvatarWidthHeightRequest = 60;
	/// <summary>
	/// 30 is half of the 60 avatar size, the same ratio the driver avatar further down uses.
	/// </summary>
	public readonly static double UserInfoAvatarCornerRadius = 30;

	//Report/Indicator
	public readonly static double IndicatorViewHeightWidthRequest = 30;
	public readonly static double IndicatorSizeFactor = 0.3;

	//Monitoring/CameraMonitoring
	public readonly static double CameraMonitoringAddressHeightRequest = 40;

	//Alert/AlertList
	public readonly static double AlertListAlertItemSize = 110;
	public readonly static double AlertListAlertSwipeOffset = 150;
	/// <summary>
	/// Half of the 20 button size below.
	/// </summary>
	public readonly static double AlertButtonCornerRadius = 10;
	public readonly static double AlertButtonSixe = 20;
	public readonly static double AlertListAlertCornerRadius = 10;
	public readonly static float AlertTimeCornerRadius = 4;

	public readonly static double AlertIconSize = 40;

	//Alert/AlertConfig
	public readonly static double AlertConfigRowActionButtonHeight = 30;
	public readonly static double AlertConfigTimeCornerRadius = 7;
	public readonly static float AlertConfigListTimeCornerRadius = 5;
	public readonly static double AlertConfigIconSize = 30;
	/// <summary>
	/// Half of the 30 icon size above.
	/// </summary>
	public readonly static double AlertConfigIconCornerRadius = 15;
	/// <summary>
	/// An int count, unlike the sizes around it.
	/// </summary>
	public readonly static int AlertConfigListTimeSpanCount = 6;
	public readonly static double AlertConfigTimeSize = 50;

	//Submenu
	public readonly static double SubMenuHeightRequest = 50;
	public readonly static double SubMenuWidthRequest = 70;

	//Report
	public readonly static double STTWidth = 60;

	//Report/FuelChart
	public readonly static double FuelChartFuelInfoHeightRequest = 40;

	//Report/BehaviorChart
	public readonly static double BehaviorDetailImageHeightPortrait = 300;
	public readonly static double BehaviorChartHeightPortrait = 250;
	public readonly static float BehaviorChartLegendCornerRadius = 9;
	public readonly static double BehaviorChartLegendHeightPortrait = 14;

	//VehicleHelp
	public readonly static double ListVehicleHelpPopupLabelWidthRequest = 250;

	//Support
	public readonly static double SupportBoxViewHeightRequest = 2;
	public readonly static float SupportOrderNoCornerRadius = 10;
	public readonly static float SupportGuidesCornerRadius = 10;
	/// <summary>
	/// Double the radius of 10 above.
	/// </summary>
	public readonly static double SupportOrderNoSize = 20;
	public readonly static double SupportReasonCornerRadius = 10;
	public readonly static float SupportInputCornerRadius = 10;
	public readonly static double SupportReasonHeightRequest = 150;
	public readonly static double SupportDescriptionHeightRequest = 150;

	public readonly static float IssueCountTabCornerRadius = 10;
	public readonly static double IssueCountTabSize = 20;
	public readonly static double IssueTabHeightRequest = 40;
	public readonly static double IssueIconFavouriteSize = 18;
	public readonly static double IssueIconTimelineSize = 18;
	public readonly static double IssueIconLineSize = 20;
	/// <summary>
	/// Half of the 20 line icon size.
	/// </summary>
	public readonly static float IssueIconLineCornerRadius = 10;
	public readonly static double IssueLineWidthRequest = 7;

	public readonly static double SupportIssueImageHeightRequest = 100;
	public readonly static double SupportIssueSelectImageHeightRequest = 40;
	public readonly static double SupportIssueSelectImageWidthRequest = 180;
	public readonly static double SupportIssueIconDeleteImageSize = 15;
	public readonly static double SupportIssueIconSelectImageSize = 15;

	public readonly static double IssueImageMinimumHeightRequest = 200;

	//Support/AICam
	public readonly static double ChangeCameraChannelPreviewImageHeightRequest = 80;
	public readonly static double ChangeCameraChannelPopupHeightRequest = 230;
	public readonly static double ChangeCameraChannelCategoryComboboxHeightRequest = 36;
	/// <summary>
	/// Half of the 36 combobox height, so the combobox ends are fully rounded.
	/// </summary>
	public readonly static float ChangeCameraChannelCategoryComboboxCornerRadius = 18;
	public readonly static float ChangeCameraChannelImageVideoChekboxCornerRadius = 16;
	

	//Driver
	public readonly static double DriverAvatarSize = 60;
	public readonly static double DriverAvatarCornerRadius = 30;

	public readonly static double BoxDirectionInfoHeight = 130;
	public readonly static double SwitchTrackHeightRequest = 25;
	public readonly static double SwitchTrackWidthtRequest = 45;

	//BGT
	public readonly static double ListImageSize = 80;
	public readonly static double ListImageUploadSize = 100;
	public readonly static double NextButtomWidthRequest = 150;
	/// <summary>
	/// These two are not readonly, so any code can reassign them. Every later read sees the new
	/// value, while values read earlier are not updated.
	/// </summary>
	public static double ButtonExitHeightRequest = 35;
	public static double ButtonExitWidthRequest = 85;
}
