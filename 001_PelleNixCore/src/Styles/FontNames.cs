/*
 * Font name constants; nameof makes each value equal to its identifier, so Mdi is the string
 * "Mdi".
 */
namespace PelleNix.Core.Styles;

public static class FontNames
{
    public const string Mdi = nameof(Mdi);
    public const string FontFamilyMedium = nameof(FontFamilyMedium);
    public const string FontFamilyRegular = nameof(FontFamilyRegular);
    public const string FontFamilyBold = nameof(FontFamilyBold);
    public const string MyIconFont = nameof(MyIconFont);
}
