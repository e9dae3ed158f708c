namespace PelleNix.Core.Views;

/// <summary>
/// How a page is shown: pushed modally, pushed on the navigation stack, or as a tab.
/// </summary>
public enum PageMode
{
    Modal,
    Navigate,
    Tab
}
