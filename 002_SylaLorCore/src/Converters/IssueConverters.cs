using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Converters;

/// <summary>
/// Reads a support ticket's status, given as IssueStatusType or as the server's text (ISSUED,
/// INPROCESS, RESOLVED, CLOSE).
/// </summary>
internal static class TicketStatusReader
{
    public static IssueStatusType? Of(object value) => value switch
    {
        IssueStatusType status => status,
        string text => Enum.TryParse<IssueStatusType>(text, true, out var status) ? status : null,
        _ => null
    };

    public static Color ColorOf(object value) => Of(value) switch
    {
        IssueStatusType.Issued => AppColors.BlueColor,
        IssueStatusType.InProcess => AppColors.WarningColor,
        IssueStatusType.Resolved => AppColors.GreenColor,
        _ => AppColors.TextSecondaryColor
    };
}

/// <summary>
/// Colour of a ticket's status text (Status): blue new, orange in progress, green resolved,
/// grey closed.
/// </summary>
public class StatusIssueColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => TicketStatusReader.ColorOf(value);
}

/// <summary>
/// Colour of a ticket's IssueStatusType (TicketStatus), the same colours as StatusIssueColorConverter.
/// </summary>
public class StatusTypeIssueColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => TicketStatusReader.ColorOf(value);
}

/// <summary>
/// A ticket's status as its label (SUPPORT_LABEL_STATUS_*); an unknown status is blank.
/// </summary>
public class StatusIssueTextConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        TicketStatusReader.Of(value) is IssueStatusType status ? LocalizationResourceManager.Current[$"SUPPORT_LABEL_STATUS_{status.ToString().ToUpperInvariant()}"] : string.Empty;
}

/// <summary>
/// True once a ticket is resolved or closed.
/// </summary>
public class StatusIsCompleteIssueConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        TicketStatusReader.Of(value) is IssueStatusType.Resolved or IssueStatusType.Close;
}

/// <summary>
/// Colour of a ticket's DueDate: red once it has passed, green before; grey without a date.
/// </summary>
public class DueDateIssueColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is DateTime dueDate
        ? dueDate < DateTime.Now ? AppColors.RedColor : AppColors.GreenColor
        : AppColors.TextSecondaryColor;
}

/// <summary>
/// A ticket's DueDate as "Overdue" or "Not due yet"; blank without a date.
/// </summary>
public class DueDateIssueTextConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is DateTime dueDate
        ? LocalizationResourceManager.Current[dueDate < DateTime.Now ? "SUPPORT_LABEL_OVERDUE" : "SUPPORT_LABEL_NODUEYET"]
        : string.Empty;
}

/// <summary>
/// Colour of a paper's ExpireDate: red once expired, orange within 30 days, green later.
/// </summary>
public class RegistrationDateColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not DateTime expireDate) return AppColors.TextSecondaryColor;
        if (expireDate.Date <= DateTime.Today) return AppColors.RedColor;
        return expireDate.Date <= DateTime.Today.AddDays(30) ? AppColors.OrangeColor : AppColors.GreenColor;
    }
}
