/*
 * Three choices after a playback prompt. Skip (0) is the default value.
 */
namespace SylaLor.Core.Features
{
    public enum PlayBackVideoOptions
    {
        Skip,
        StopPlayback,
        GotoImages
    }
}
