namespace PelleNix.Core.Fonts;

/// <summary>
/// Glyphs of the Font Awesome icon font.
/// </summary>
public static class FontAwesomeIcons
{
    public const string Phone = "\uf095";
}
