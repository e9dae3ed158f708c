/*
 * Holds the lowercase string keys for the app's images, grouped by name prefix: IC_ for icons, BG_
 * for backgrounds, CAR_ and CAR2_ for coloured car pictures, FLAG_ for flags, and *_TUTORIAL for
 * tutorial pictures. Each key is a public const on a static class, so it can be used in switch
 * cases, attribute arguments and default parameter values. The C# compiler copies a const value
 * into every assembly that reads it. After a value changes here, any other assembly that uses it
 * must be rebuilt to see the new string.
 */
namespace SylaLor.Core.Constants
{
    /// <summary>
    /// Being static, the class cannot be instantiated, and members are read as
    /// ImageConstants.IC_EDIT and so on.
    /// </summary>
    public static class ImageConstants
    {
        /// <summary>
        /// Most names are their value in upper case: IC_EDIT holds ic_edit, so lowercasing a name
        /// usually gives its value. Some entries, such as IC_READALL, do not follow this.
        /// </summary>
        public const string IC_EDIT = "ic_edit";
        public const string IC_READ = "ic_read";
        /// <summary>
        /// The value ends in alert, which the name omits, so search for ic_readallalert when
        /// tracing this image.
        /// </summary>
        public const string IC_READALL = "ic_readallalert";
        public const string IC_GREENCAMERA = "ic_greencamera";
        public const string IC_IMAGELAYOUT = "ic_imagelayout";
        public const string IC_MULTIPHOTO = "ic_multiphoto";
        public const string IC_ZOOM = "ic_zoom";
        public const string IC_DOWNLOAD = "ic_download";
        public const string IC_VOLUME = "ic_volume";
        public const string IC_UPLOADVIDEO = "ic_uploadvideo";
        public const string IC_VIDEO = "ic_video";
        public const string IC_CAMERA = "ic_camera";
        /// <summary>
        /// These uploading and uploaded keys are separate from IC_CLOUD, IC_CLOUDFAIL and
        /// IC_CLOUDOK further down. All five are distinct strings.
        /// </summary>
        public const string IC_CLOUDUPLOADING = "ic_clouduploading";
        public const string IC_CLOUDUPLOADED = "ic_clouduploaded";
        public const string IC_CLOCKSIMPLE = "ic_clocksimple";
        public const string IC_MUTE = "ic_mute";
        public const string IC_FULLSCREEN = "ic_fullscreen";
        /// <summary>
        /// The value has no ic_ prefix even though the name does, so it is nophoto, not ic_nophoto.
        /// </summary>
        public const string IC_NOPHOTO = "nophoto";
        public const string IC_CAMERA_CHART = "ic_camera_chart";
        public const string IC_CLOUD = "ic_cloud";
        public const string IC_CLOUDFAIL = "ic_cloudfail";
        public const string IC_CLOUDOK = "ic_cloudok";
        /// <summary>
        /// Pairs by name with IC_CHEVRONDOWN, which is declared much further down. The two are
        /// independent strings.
        /// </summary>
        public const string IC_CHEVRONUP = "ic_chevronup";
        public const string IC_FILTER = "ic_filter";
        public const string IC_REFRESH = "ic_refresh";
        public const string IC_RELOAD = "ic_reload";
        public const string IC_EMAIL = "ic_email";
        public const string IC_FAQ = "ic_faq";
        public const string IC_LOCK = "ic_lock";
        public const string IC_MOREMENU = "ic_moremenu";
        public const string IC_PHONE = "ic_phone";
        public const string IC_USERFULL = "ic_userfull";
        public const string IC_WEBSITE = "ic_website";
        public const string IC_FB = "ic_fb";
        public const string IC_TIKTOK = "ic_tiktok";
        public const string IC_ZALO = "ic_zalo";
        public const string IC_YOUTUBE = "ic_youtube";
        public const string IC_NETWORK = "ic_network";
        public const string IC_FACE = "ic_face";
        public const string IC_FINGERPRINT = "ic_fingerprint";
        public const string IC_BIOMETRIC = "ic_biometric";
        public const string IC_BELL = "ic_bell";
        public const string IC_COMPANY = "ic_company";
        public const string IC_CONFIG = "ic_config";
        public const string IC_DOUBLECAR = "ic_doublecar";
        public const string IC_LAYER = "ic_layer";
        public const string IC_POSITION = "ic_position";
        public const string IC_DIRECTION = "ic_direction";
        public const string IC_GOTO = "ic_goto";
        public const string IC_HEART = "ic_heart";
        public const string IC_ZALOQR = "ic_zaloqr";
        public const string IC_SPEED = "ic_speed";
        public const string IC_HEARTRATE = "ic_heartrate";
        public const string IC_FACEVERIFY = "ic_faceverify";
        public const string IC_DRIVERCOLOR = "ic_drivercolor";
        public const string IC_CLOSE = "ic_close";
        public const string IC_BACK = "ic_back";
        public const string IC_CHEVRONDOWN = "ic_chevrondown";
        /// <summary>
        /// IMAGE_ERROR and EMPTRY carry no ic_ prefix, so their values are image_error and empty.
        /// </summary>
        public const string IMAGE_ERROR = "image_error";

        public const string EMPTRY = "empty";

        /// <summary>
        /// Flag keys are flag_ followed by a two-letter code. Another flag would need its own
        /// constant in the same pattern.
        /// </summary>
        public const string FLAG_US = "flag_us";
        public const string FLAG_VN = "flag_vn";
        public const string IC_CIRCLE = "ic_circle";
        public const string IC_ADDCAMERA = "ic_addcamera";
        public const string IC_ADDVEHICLE = "ic_addvehicle";
        public const string IC_CALLSUPPORT = "ic_callsupport";
        public const string IC_CHECKCIRCLE = "ic_checkcircle";
        public const string IC_UNTICK = "ic_untick";
        public const string IC_CLASSICALBUILDING = "ic_classicalbuilding";
        public const string IC_COLORCLOCK = "ic_colorclock";
        public const string IC_CONTRACT = "ic_contract";
        public const string IC_DATEADD = "ic_dateadd";
        public const string IC_DATEEDIT = "ic_dateedit";
        /// <summary>
        /// Visible and hidden states are two separate keys, not one key with a state flag.
        /// </summary>
        public const string IC_EYE = "ic_eye";
        public const string IC_HIDDEN_EYE = "ic_hidden_eye";
        /// <summary>
        /// The fill state is part of the string: ic_gaspumpfill and ic_gaspumpnofill, with plain
        /// ic_gaspump declared separately later. IC_LOCATIONDOTFILL/NOFILL work the same way.
        /// IC_CAMCORDER_NOFILL puts an underscore before nofill.
        /// </summary>
        public const string IC_GASPUMPFILL = "ic_gaspumpfill";
        public const string IC_GASPUMPNOFILL = "ic_gaspumpnofill";
        public const string IC_GOTOMAP = "ic_gotomap";
        public const string IC_LOCATIONRED = "ic_locationred";
        public const string IC_PEOPLE = "ic_people";
        public const string IC_PROTECTIONMARK = "ic_protectionmark";
        public const string IC_SOS = "ic_sos";
        public const string IC_STAR = "ic_star";
        public const string IC_TRASHCAN = "ic_trashcan";
        public const string IC_USERDISTANCE = "ic_userdistance";
        public const string IC_WARNING = "ic_warning";
        public const string IC_MORNITORING = "ic_mornitoring";
        public const string IC_ACCOUNT = "ic_account";
        /// <summary>
        /// Background keys use the bg_ prefix. BG_ACCOUNT is declared further down among the
        /// account entries.
        /// </summary>
        public const string BG_HEADER = "bg_header";
        public const string BG_TITLE = "bg_title";
        public const string BG_LOGIN = "bg_login";
        public const string IC_LOGO = "ic_logo";
        public const string IC_ERRORGPS = "ic_errorgps";
        /// <summary>
        /// Shares the car_ prefix with the coloured car keys below but is not part of that colour
        /// series.
        /// </summary>
        public const string CAR_WARNTURNOFF = "car_warnturnoff";
        public const string IC_HANDLING = "ic_handling";
        public const string IC_ROTATION = "ic_rotation";
        public const string IC_PLUS = "ic_plus";
        public const string IC_VEHICLE = "ic_vehicle";
        public const string IC_CHECK = "ic_check";
        public const string IC_ENGINE = "ic_engine";
        public const string IC_ALARMCLOCK = "ic_alarmclock";
        public const string IC_DETAILH = "ic_detailh";
        public const string IC_EXCEL = "ic_excel";
        public const string IC_GEAR = "ic_gear";
        public const string IC_GOTODETAIL = "ic_gotodetail";
        public const string IC_IN = "ic_in";
        public const string IC_LOCATIONDOTFILL = "ic_locationdotfill";
        public const string IC_LOCATIONDOTNOFILL = "ic_locationdotnofill";
        public const string IC_OUT = "ic_out";
        public const string IC_PHOTO = "ic_photo";
        public const string IC_PICTURE = "ic_picture";
        public const string IC_ROAD = "ic_road";
        public const string IC_SEARCH = "ic_search";
        public const string IC_VALVE = "ic_valve";
        public const string IC_PAUSE = "ic_pause";
        public const string IC_PLAY = "ic_play";
        public const string IC_QUESTIONMARK = "ic_questionmark";
        public const string IC_STACKMENU = "ic_stackmenu";

        public const string IC_VEHICLEPROCESS = "ic_vehicleprocess";
        public const string IC_LOCKVIEWVEHICLE = "ic_lockviewvehicle";

        public const string IC_ROUTE = "ic_route";
        public const string IC_ONLINE = "ic_online";
        public const string IC_USER = "ic_user";

        /// <summary>
        /// Tab keys are distinct from IC_HOME, IC_ONLINE, IC_ROUTE, IC_ACCOUNT and IC_VEHICLE.
        /// Changing a tab key leaves the matching plain key's value untouched.
        /// </summary>
        public const string IC_HOMETAB = "ic_hometab";
        public const string IC_ONLINETAB = "ic_onlinetab";
        public const string IC_ROUTETAB = "ic_routetab";
        public const string IC_ACCOUNTTAB = "ic_accounttab";
        public const string IC_VEHICLETAB = "ic_vehicletab";

        public const string IC_AIRCONDITIONER = "ic_airconditioner";
        public const string IC_CALENDAR = "ic_calendar";
        public const string IC_CAMCORDER = "ic_camcorder";
        public const string IC_CAMCORDER_NOFILL = "ic_camcorder_nofill";
        public const string IC_CAPACITY = "ic_capacity";
        public const string IC_CARDFRONT = "ic_cardfront";
        public const string IC_CARONOFF = "ic_caronoff";
        public const string IC_CELLTOWER = "ic_celltower";
        public const string IC_CERT = "ic_cert";
        public const string IC_CLOCK24 = "ic_clock24";
        public const string IC_CROSSHAIR = "ic_crosshair";
        public const string IC_DISTANCE = "ic_distance";
        public const string IC_DRIVER = "ic_driver";
        public const string IC_EDITFULL = "ic_editfull";
        public const string IC_GASPUMP = "ic_gaspump";
        public const string IC_INFO = "ic_info";
        public const string IC_INFOCIRCLE = "ic_infocircle";
        public const string IC_LISTNUMBER = "ic_listnumber";
        public const string IC_LOCATION = "ic_location";
        public const string IC_MONEYCIRCLE = "ic_moneycircle";
        public const string IC_PARKING = "ic_parking";
        public const string IC_RPM = "ic_rpm";
        public const string IC_SIGNAL = "ic_signal";
        public const string IC_SORTASC = "ic_sortasc";
        public const string IC_SPEEDGAUSE = "ic_speedgause";
        public const string IC_SPEEDGAUSEMAX = "ic_speedgausemax";
        public const string IC_TEMPERATURE = "ic_temperature";
        public const string IC_TIMER = "ic_timer";
        public const string IC_VEHICLEPLATE = "ic_vehicleplate";
        public const string IC_ANGELRIGHT = "ic_angelright";
        public const string IC_DOOROPEN = "ic_dooropen";
        public const string IC_CRANE = "ic_crane";
        public const string IC_CONCRETE_MOVING = "ic_concrete_moving";
        public const string IC_FLOPPYDISK = "ic_floppydisk";

        /// <summary>
        /// IC_LTESIGNAL is followed by four numbered keys, with the digit placed directly after the
        /// base. So "ic_ltesignal" + 3 gives ic_ltesignal3, the value of IC_LTESIGNAL3, while 0 or
        /// 5 would give a string with no constant here.
        /// </summary>
        public const string IC_LTESIGNAL = "ic_ltesignal";
        public const string IC_LTESIGNAL1 = "ic_ltesignal1";
        public const string IC_LTESIGNAL2 = "ic_ltesignal2";
        public const string IC_LTESIGNAL3 = "ic_ltesignal3";
        public const string IC_LTESIGNAL4 = "ic_ltesignal4";
        public const string IC_WIFI = "ic_wifi";
        public const string IC_SUB = "ic_sub";
        public const string IC_SIM = "ic_sim";
        public const string IC_GPS = "ic_gps";
        public const string IC_BATTERY = "ic_battery";
        public const string IC_POWER = "ic_power";
        public const string IC_IDCARD = "ic_idcard";
        public const string IC_ARROWTURNDOWN = "ic_arrowturndown";
        public const string IC_SWAP = "ic_swap";
        public const string IC_PDF = "ic_pdf";
        public const string IC_DOLLAR = "ic_dollar";
        public const string IC_ADDPAPER = "ic_addpaper";
        public const string IC_FAVOURITE = "ic_favourite";
        public const string IC_BOOK = "ic_book";
        public const string IC_HOME = "ic_home";
        public const string IC_DRIVERAVATAR = "ic_driveravatar";
        /// <summary>
        /// Rank keys run from 1 to 3, with the digit directly after ic_rank. There is no ic_rank0
        /// or ic_rank4.
        /// </summary>
        public const string IC_RANK1 = "ic_rank1";
        public const string IC_RANK2 = "ic_rank2";
        public const string IC_RANK3 = "ic_rank3";
        public const string IC_ODO = "ic_odo";
        public const string IC_TWOPLAY = "ic_twoplay";
        public const string IC_GENERAL = "ic_general";
        public const string IC_MONTH = "ic_month";
        public const string IC_DAY = "ic_day";

        /// <summary>
        /// Tutorial keys drop the ic_ prefix and end in _tutorial. SWIPECARD_TUTORIAL further down
        /// follows the same pattern.
        /// </summary>
        public const string BRAKE_TUTORIAL = "brake_tutorial";
        public const string RPM_TUTORIAL = "rpm_tutorial";
        public const string GARANTI_TUTORIAL = "garanti_tutorial";

        /// <summary>
        /// Five keys numbered 0 to 4, with an underscore before the digit, so "ic_botvehicletype_"
        /// + 2 gives ic_botvehicletype_2. The LTE signal keys above have no such underscore, so the
        /// two series are not built the same way.
        /// </summary>
        public const string IC_BOTVEHICLETYPE_0 = "ic_botvehicletype_0";
        public const string IC_BOTVEHICLETYPE_1 = "ic_botvehicletype_1";
        public const string IC_BOTVEHICLETYPE_2 = "ic_botvehicletype_2";
        public const string IC_BOTVEHICLETYPE_3 = "ic_botvehicletype_3";
        public const string IC_BOTVEHICLETYPE_4 = "ic_botvehicletype_4";

        /// <summary>
        /// These are distinct from IC_START and IC_END further down, which lack the _direction
        /// suffix.
        /// </summary>
        public const string IC_START_DIRECTION = "ic_start_direction";
        public const string IC_END_DIRECTION = "ic_end_direction";
        public const string IC_BOT_DIRECTION = "ic_bot_direction";

        public const string IC_LOST_GPS = "ic_lost_gps";

        /// <summary>
        /// Five coloured car keys. CAR2_ below repeats the same five suffixes (blue, grey,
        /// blue_grey, red and warn) under the car2_ prefix, so swapping the prefix switches sets
        /// while keeping the suffix.
        /// </summary>
        public const string CAR_BLUE = "car_blue";
        public const string CAR_GREY = "car_grey";
        public const string CAR_BLUE_GREY = "car_blue_grey";
        public const string CAR_RED = "car_red";
        public const string CAR_WARN = "car_warn";

        public const string CAR2_BLUE = "car2_blue";
        public const string CAR2_GREY = "car2_grey";
        public const string CAR2_BLUE_GREY = "car2_blue_grey";
        public const string CAR2_RED = "car2_red";
        public const string CAR2_WARN = "car2_warn";

        public const string IC_STOP = "ic_stop";
        public const string IC_ARROW_TRACKING = "ic_arrow_tracking";

        public const string IC_START = "ic_start";
        public const string IC_END = "ic_end";

        /// <summary>
        /// Four keys combine before or after with 4h or 10h. Each value reads as drive, then
        /// before/after, then the hours.
        /// </summary>
        public const string DRIVEBEFORE4H = "drivebefore4h";
        public const string DRIVEBEFORE10H = "drivebefore10h";
        public const string DRIVEAFTER4H = "driveafter4h";
        public const string DRIVEAFTER10H = "driveafter10h";

        /// <summary>
        /// Each value is car_blue_ joined to one DRIVE* value above, e.g. car_blue_ + driveafter4h
        /// = car_blue_driveafter4h. All four combinations exist, though in a different order, and
        /// no other colour has them.
        /// </summary>
        public const string CAR_BLUE_DRIVEBEFORE10H = "car_blue_drivebefore10h";
        public const string CAR_BLUE_DRIVEAFTER4H = "car_blue_driveafter4h";
        public const string CAR_BLUE_DRIVEAFTER10H = "car_blue_driveafter10h";
        public const string CAR_BLUE_DRIVEBEFORE4H = "car_blue_drivebefore4h";

        public const string IC_POINT_FREEWAY = "ic_point_freeway.png"; // Điểm dịch vụ
        public const string IC_CHANGEPASSWORD = "ic_changepassword";
        public const string IC_BRANDLOOKUP = "ic_brandlookup"; //Thương hiệu
        public const string IC_CUSTOMERSUPPORT = "ic_customersupport"; //Chăm sóc khách hàng
        public const string IC_DEVICEMANUAL = "ic_devicemanual"; //Hướng dẫn sử dụng đầu GPS
        public const string IC_SHORTLOGO = "ic_shortlogo";
        public const string IC_SHARECIRCLE = "ic_sharecircle";
        public const string IC_RATINGSTAR = "ic_ratingstar";
        public const string IC_SETTINGS = "ic_settings";
        public const string IC_UPGRADE = "ic_upgrade";
        public const string IC_MAIL = "ic_mail";
        public const string IC_LOGOUT = "ic_logout";
        public const string BG_ACCOUNT = "bg_account";
        /// <summary>
        /// The value is avatar_default: its word order is reversed from the name and it has no ic_
        /// prefix, so lowercasing the name does not give it.
        /// </summary>
        public const string DEFAULT_AVATAR_NAME = "avatar_default";
        public const string IC_BOX = "ic_box";
        public const string IC_ADDPHOTO = "ic_addphoto";
        public const string IC_CHECKYES = "ic_checkyes";

        public const string IC_HISTORY = "ic_history";
        /// <summary>
        /// The swipe card keys mix prefixes. The tutorial and success images use swipecard_, and
        /// the history icon is ic_history_swipecard, which is distinct from IC_HISTORY.
        /// </summary>
        public const string SWIPECARD_TUTORIAL = "swipecard_tutorial";
        public const string SWIPECARD_SUCCESS = "swipecard_success";
        public const string IC_HISTORY_SWIPECARD = "ic_history_swipecard";
        /// <summary>
        /// The passenger count is spelled out in the key as no, one or multi, alongside plain
        /// IC_PASSENGER. There is no numeric suffix to build from a count.
        /// </summary>
        public const string IC_ONEPASSENGER = "ic_onepassenger";
        public const string IC_NOPASSENGER = "ic_nopassenger";
        public const string IC_MULTIPASSENGER = "ic_multipassenger";
        public const string IC_PASSENGER = "ic_passenger";
    }
}
