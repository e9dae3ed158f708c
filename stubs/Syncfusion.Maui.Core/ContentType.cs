// Stand-in for Syncfusion.Maui.Core's ContentType (the real library is not available here).
namespace Syncfusion.Maui.Core;

/// <summary>
/// What an <see cref="SfAvatarView"/> shows; both kinds show its image here.
/// </summary>
public enum ContentType
{
    Custom,
    Group,
}
