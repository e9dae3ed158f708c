// Stand-in for Mopups' MoveAnimationOptions (the real library is not available here).
namespace Mopups.Enums;

public enum MoveAnimationOptions
{
    Center,
    Bottom,
}
