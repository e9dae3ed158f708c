namespace SylaLor.Core.Features;

/// <summary>
/// The live map in landscape: the same map, which fills either width.
/// </summary>
public class OnlineLandscape : OnlinePortrait
{
}
