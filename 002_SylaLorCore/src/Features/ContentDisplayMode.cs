/*
 * Chooses whether content shows a navigation bar. NoNavigationBar (0) is the default.
 */
namespace SylaLor.Core.Features
{
    public enum ContentDisplayMode
    {
        NoNavigationBar,
        NavigationBar
    }
}
