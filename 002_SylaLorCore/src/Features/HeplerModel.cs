/*
 * One help-list row, holding an icon name, a localized title and the link to open.
 */
namespace SylaLor.Core.Features;

public class HeplerModel
{
    public string Icon { get; set; }
    public string Title { get; set; }
    public string Link { get; set; }
}
