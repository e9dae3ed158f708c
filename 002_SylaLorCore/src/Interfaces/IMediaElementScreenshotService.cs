/*
 * Takes a screenshot from a media URL at a long timestamp and returns a string.
 */
namespace SylaLor.Core.Interfaces
{
    public interface IMediaElementScreenshotService
    {
        string TakeScreenShot(string mediaUrl,long timeStamp);
    }
}
