/*
 * Page presentation kinds. None is 0 and so the default value.
 */
namespace SylaLor.Core.Features
{
    public enum PageMode
    {
        None,
        Tab,
        Navigate,
        Modal
    }
}
