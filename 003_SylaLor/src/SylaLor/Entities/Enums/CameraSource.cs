namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Where a camera stream request comes from.
    /// </summary>
    public enum CameraSource
    {
        WEB = 1,
        APP = 2
    }
}
