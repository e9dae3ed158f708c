/*
 * Single-character texts that the Font Awesome icon font draws as icons; a control shows them as
 * icons only when its FontFamily is that font.
 */
namespace PelleNix.Core.Fonts;

/// <summary>
/// Glyphs of the Font Awesome icon font.
/// </summary>
public static class FontAwesomeIcons
{
    public const string Phone = "\uf095";
    public const string User = "\uf007";
    public const string CircleInfo = "\uf05a";
    public const string Maximize = "\uf31e";
    public const string ShareNodes = "\uf1e0";
    public const string Snapchat = "\uf2ab";
    public const string LocationCrosshair = "\uf601";
    public const string Camera = "\uf030";
}
