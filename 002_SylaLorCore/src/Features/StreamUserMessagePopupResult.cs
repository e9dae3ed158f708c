/*
 * Outcomes of a stream message popup. Skip (0) is the default value.
 */
namespace SylaLor.Core.Features
{
    public enum StreamUserMessagePopupResult
    {
        Skip,
        StopStream,
        ToListCameraPage
    }
}
