/*
 * Every constant gets its value from nameof of its own identifier, so the key text always equals
 * the name: renaming a constant renames its key. The members are const, so each use compiles into
 * the caller as a literal string, and another assembly sees a changed value only after it is
 * rebuilt. The class holds no state and no logic, only names.
 */
namespace SylaLor.Entities.TranslateKeys
{
    /// <summary>
    /// Localization keys the screens name in code and XAML; each value is its own name.
    /// </summary>
    public static class TranslateKeys
    {
        /// <summary>
        /// Members are kept in case-insensitive alphabetical order across all prefixes, so
        /// upper-case and mixed-case names interleave. A new key goes where its name sorts, which
        /// puts any near-duplicate right beside the existing entry.
        /// </summary>
        public const string ACTIVITYSUMMARIES_DETAIL_ENDTIME = nameof(ACTIVITYSUMMARIES_DETAIL_ENDTIME);
        public const string ACTIVITYSUMMARIES_DETAIL_MINUTEAIRCONDITIONER = nameof(ACTIVITYSUMMARIES_DETAIL_MINUTEAIRCONDITIONER);
        public const string ACTIVITYSUMMARIES_DETAIL_STARTTIME = nameof(ACTIVITYSUMMARIES_DETAIL_STARTTIME);
        public const string ACTIVITYSUMMARIES_LABEL_COUNTPARKING = nameof(ACTIVITYSUMMARIES_LABEL_COUNTPARKING);
        public const string ACTIVITYSUMMARIES_LABEL_DATETIME = nameof(ACTIVITYSUMMARIES_LABEL_DATETIME);
        public const string ACTIVITYSUMMARIES_LABEL_KMAVG = nameof(ACTIVITYSUMMARIES_LABEL_KMAVG);
        public const string ACTIVITYSUMMARIES_LABEL_KMGPS = nameof(ACTIVITYSUMMARIES_LABEL_KMGPS);
        public const string ACTIVITYSUMMARIES_LABEL_KMREAL = nameof(ACTIVITYSUMMARIES_LABEL_KMREAL);
        public const string ACTIVITYSUMMARIES_LABEL_MAXSPEED = nameof(ACTIVITYSUMMARIES_LABEL_MAXSPEED);
        public const string ACTIVITYSUMMARIES_LABEL_STARTRUNTIME = nameof(ACTIVITYSUMMARIES_LABEL_STARTRUNTIME);
        public const string ACTIVITYSUMMARIES_LABEL_TIMEPARKING = nameof(ACTIVITYSUMMARIES_LABEL_TIMEPARKING);
        public const string ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE = nameof(ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE);
        public const string ACTIVITYSUMMARIES_LABEL_VEHICLEPLATE = nameof(ACTIVITYSUMMARIES_LABEL_VEHICLEPLATE);
        public const string BACKGROUND_POWER_AND_BATTERY = nameof(BACKGROUND_POWER_AND_BATTERY);
        /// <summary>
        /// Several keys come as a base name plus a _LABEL variant (BATTERY_BACKUP_SPEED,
        /// POWER_BATTERY, STATUS, VOLTAGE_SPEED_BATTERY). Each variant is a separate key with its
        /// own text, and changing one leaves the other alone.
        /// </summary>
        public const string BATTERY_BACKUP_SPEED = nameof(BATTERY_BACKUP_SPEED);
        public const string BATTERY_BACKUP_SPEED_LABEL = nameof(BATTERY_BACKUP_SPEED_LABEL);
        /// <summary>
        /// COMMON_BUTTON_SAVE and the next constant, Common_Button_Save, are distinct members whose
        /// values differ in letter case only. Default .NET string equality and dictionary lookup
        /// are ordinal and case-sensitive, so they are two different keys unless a lookup compares
        /// without case.
        /// </summary>
        public const string COMMON_BUTTON_SAVE = nameof(COMMON_BUTTON_SAVE);
        public const string Common_Button_Save = nameof(Common_Button_Save);
        /// <summary>
        /// The Common_ keys keep their mixed case in the value. Under a case-sensitive lookup, a
        /// resource entry spelled COMMON_LABEL_FROMDATE would not match Common_Label_FromDate.
        /// </summary>
        public const string Common_Label_FromDate = nameof(Common_Label_FromDate);
        public const string Common_Label_ToDate = nameof(Common_Label_ToDate);
        public const string Common_Label_VehiclePlate = nameof(Common_Label_VehiclePlate);
        public const string Common_Report_RowNumber = nameof(Common_Report_RowNumber);
        public const string CYCLE = nameof(CYCLE);
        public const string DIRECTION_PLACEHOLDER_ENDDATE = nameof(DIRECTION_PLACEHOLDER_ENDDATE);
        public const string DIRECTION_PLACEHOLDER_SEARCHVEHICLETYPE = nameof(DIRECTION_PLACEHOLDER_SEARCHVEHICLETYPE);
        public const string DIRECTION_PLACEHOLDER_STARTDATE = nameof(DIRECTION_PLACEHOLDER_STARTDATE);
        public const string ENGINE_STATUS = nameof(ENGINE_STATUS);
        public const string GSM_SIGNAL = nameof(GSM_SIGNAL);
        /// <summary>
        /// GuideExtract, OpenWifiSetting, PressTurnOnWifiButton, SelectVehicleExtract and
        /// MenuLookup_Title carry no upper-case screen prefix. Their values are exactly these bare
        /// names.
        /// </summary>
        public const string GuideExtract = nameof(GuideExtract);
        public const string MenuLookup_Title = nameof(MenuLookup_Title);
        public const string MILEAGE = nameof(MILEAGE);
        /// <summary>
        /// The MODIFYDRIVER LABEL and PLACEHOLDER sets name mostly the same fields. Only the LABEL
        /// set has _TITLE variants, for GENDER and LICENSETYPE1. Every value is the identifier as
        /// spelled here, letter for letter.
        /// </summary>
        public const string MODIFYDRIVER_LABEL_ADDRESS = nameof(MODIFYDRIVER_LABEL_ADDRESS);
        public const string MODIFYDRIVER_LABEL_BIRRTHDAY = nameof(MODIFYDRIVER_LABEL_BIRRTHDAY);
        public const string MODIFYDRIVER_LABEL_DISPLAYNAME = nameof(MODIFYDRIVER_LABEL_DISPLAYNAME);
        public const string MODIFYDRIVER_LABEL_EXPIREDATE = nameof(MODIFYDRIVER_LABEL_EXPIREDATE);
        public const string MODIFYDRIVER_LABEL_GENDER = nameof(MODIFYDRIVER_LABEL_GENDER);
        public const string MODIFYDRIVER_LABEL_GENDER_TITLE = nameof(MODIFYDRIVER_LABEL_GENDER_TITLE);
        public const string MODIFYDRIVER_LABEL_ID = nameof(MODIFYDRIVER_LABEL_ID);
        public const string MODIFYDRIVER_LABEL_ISSUEDATE = nameof(MODIFYDRIVER_LABEL_ISSUEDATE);
        public const string MODIFYDRIVER_LABEL_LICENSE = nameof(MODIFYDRIVER_LABEL_LICENSE);
        public const string MODIFYDRIVER_LABEL_LICENSETYPE1 = nameof(MODIFYDRIVER_LABEL_LICENSETYPE1);
        public const string MODIFYDRIVER_LABEL_LICENSETYPE1_TITLE = nameof(MODIFYDRIVER_LABEL_LICENSETYPE1_TITLE);
        public const string MODIFYDRIVER_LABEL_PHONE = nameof(MODIFYDRIVER_LABEL_PHONE);
        public const string MODIFYDRIVER_LABEL_VEHICLE = nameof(MODIFYDRIVER_LABEL_VEHICLE);
        public const string MODIFYDRIVER_PLACEHOLDER_ADDRESS = nameof(MODIFYDRIVER_PLACEHOLDER_ADDRESS);
        public const string MODIFYDRIVER_PLACEHOLDER_BIRTHDAY = nameof(MODIFYDRIVER_PLACEHOLDER_BIRTHDAY);
        public const string MODIFYDRIVER_PLACEHOLDER_DISPLAYNAME = nameof(MODIFYDRIVER_PLACEHOLDER_DISPLAYNAME);
        public const string MODIFYDRIVER_PLACEHOLDER_EXPIREDATE = nameof(MODIFYDRIVER_PLACEHOLDER_EXPIREDATE);
        public const string MODIFYDRIVER_PLACEHOLDER_GENDER = nameof(MODIFYDRIVER_PLACEHOLDER_GENDER);
        public const string MODIFYDRIVER_PLACEHOLDER_ID = nameof(MODIFYDRIVER_PLACEHOLDER_ID);
        public const string MODIFYDRIVER_PLACEHOLDER_ISSUEDATE = nameof(MODIFYDRIVER_PLACEHOLDER_ISSUEDATE);
        public const string MODIFYDRIVER_PLACEHOLDER_LICENSE = nameof(MODIFYDRIVER_PLACEHOLDER_LICENSE);
        public const string MODIFYDRIVER_PLACEHOLDER_LICENSETYPE1 = nameof(MODIFYDRIVER_PLACEHOLDER_LICENSETYPE1);
        public const string MODIFYDRIVER_PLACEHOLDER_PHONE = nameof(MODIFYDRIVER_PLACEHOLDER_PHONE);
        public const string MODIFYDRIVER_PLACEHOLDER_VEHICLE = nameof(MODIFYDRIVER_PLACEHOLDER_VEHICLE);
        public const string OpenWifiSetting = nameof(OpenWifiSetting);
        public const string POWER_BATTERY = nameof(POWER_BATTERY);
        public const string POWER_BATTERY_LABEL = nameof(POWER_BATTERY_LABEL);
        public const string PressTurnOnWifiButton = nameof(PressTurnOnWifiButton);
        public const string QCVN31SPEED_LABEL_TITLE = nameof(QCVN31SPEED_LABEL_TITLE);
        public const string SelectVehicleExtract = nameof(SelectVehicleExtract);
        public const string SIGNALLOSS_REPORT_TITLE = nameof(SIGNALLOSS_REPORT_TITLE);
        public const string SPEED = nameof(SPEED);
        public const string STATUS = nameof(STATUS);
        public const string STATUS_LABEL = nameof(STATUS_LABEL);
        public const string STOPPARKING_DETAIL_TITLE = nameof(STOPPARKING_DETAIL_TITLE);
        public const string SUPPORT_LABEL_DELETEREQUEST = nameof(SUPPORT_LABEL_DELETEREQUEST);
        /// <summary>
        /// The SWIPECARD keys include numbered variants (RESULT1 and RESULT2, SWIPECARD1 and
        /// SWIPECARD2) beside the unnumbered SWIPECARD. The digit is part of each key's text, so
        /// each one is a distinct key.
        /// </summary>
        public const string SWIPECARD_LABEL_DATETIME = nameof(SWIPECARD_LABEL_DATETIME);
        public const string SWIPECARD_LABEL_DRIVERNAME = nameof(SWIPECARD_LABEL_DRIVERNAME);
        public const string SWIPECARD_LABEL_INFO = nameof(SWIPECARD_LABEL_INFO);
        public const string SWIPECARD_LABEL_LICENSENUMBER = nameof(SWIPECARD_LABEL_LICENSENUMBER);
        public const string SWIPECARD_LABEL_RESULT1 = nameof(SWIPECARD_LABEL_RESULT1);
        public const string SWIPECARD_LABEL_RESULT2 = nameof(SWIPECARD_LABEL_RESULT2);
        public const string SWIPECARD_LABEL_SWIPECARD = nameof(SWIPECARD_LABEL_SWIPECARD);
        public const string SWIPECARD_LABEL_SWIPECARD1 = nameof(SWIPECARD_LABEL_SWIPECARD1);
        public const string SWIPECARD_LABEL_SWIPECARD2 = nameof(SWIPECARD_LABEL_SWIPECARD2);
        public const string SWIPECARD_LABEL_USER = nameof(SWIPECARD_LABEL_USER);
        public const string SWIPECARD_LABEL_VEHICLE = nameof(SWIPECARD_LABEL_VEHICLE);
        /// <summary>
        /// The TemperatureReport keys join Pascal-cased segments with underscores, a third naming
        /// style besides the upper-case and Common_ ones. As everywhere in this class, the value
        /// keeps the identifier's exact casing.
        /// </summary>
        public const string TemperatureReport_Label_EndAddress = nameof(TemperatureReport_Label_EndAddress);
        public const string TemperatureReport_Label_EndDate = nameof(TemperatureReport_Label_EndDate);
        public const string TemperatureReport_Label_Km = nameof(TemperatureReport_Label_Km);
        public const string TemperatureReport_Label_Sensor = nameof(TemperatureReport_Label_Sensor);
        public const string TemperatureReport_Label_StartAddress = nameof(TemperatureReport_Label_StartAddress);
        public const string TemperatureReport_Label_StartDate = nameof(TemperatureReport_Label_StartDate);
        public const string TemperatureReport_Label_Temperature = nameof(TemperatureReport_Label_Temperature);
        public const string TemperatureReport_Title = nameof(TemperatureReport_Title);
        public const string VOLTAGE = nameof(VOLTAGE);
        public const string VOLTAGE_SPEED_BATTERY = nameof(VOLTAGE_SPEED_BATTERY);
        public const string VOLTAGE_SPEED_BATTERY_LABEL = nameof(VOLTAGE_SPEED_BATTERY_LABEL);
    }
}
