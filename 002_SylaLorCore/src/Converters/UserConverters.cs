using System.Globalization;
using PelleNix.Core.Converters;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Converters;

/// <summary>
/// True for any account but a driver's (UserType), so vehicle-group buttons show for staff only.
/// </summary>
public class IsSpecialUserConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is UserType userType ? userType != UserType.Driver : ConverterValue.ToInt(value) != (int)UserType.Driver;
}

/// <summary>
/// True for a CompanyType above 1: such a company (an agency) manages other companies, so the
/// company switch shows. Type 1 is an ordinary customer company.
/// </summary>
public class IsCompanyConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ConverterValue.ToInt(value) > 1;
}
