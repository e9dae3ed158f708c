namespace SylaLor.Core.Features
{
    /// <summary>
    /// A camera message pushed to the user through the center hub.
    /// </summary>
    public class UserCameraMessageEventModel
    {
    }
}
