// Stands in for the Android implementations of the device services that SylaLor.Core registers.
using SylaLor.Core.Interfaces;

namespace SylaLor.Core.Platforms.Android.DependencyServices
{
    /// <summary>
    /// Records each frame asked for. No video can be decoded here, so no picture is written and
    /// the path of the saved picture is empty.
    /// </summary>
    public class MediaElementScreenshotService : IMediaElementScreenshotService
    {
        public string MediaUrl { get; private set; }

        public long TimeStamp { get; private set; }

        public string TakeScreenShot(string mediaUrl, long timeStamp)
        {
            MediaUrl = mediaUrl;
            TimeStamp = timeStamp;
            return string.Empty;
        }
    }

    /// <summary>
    /// Records the captcha asked for and answers, as a solved challenge does, with a new token for
    /// the server's check.
    /// </summary>
    public class ReCaptchaService : IReCaptchaService
    {
        public string SiteKey { get; private set; }

        public string DomainUrl { get; private set; }

        public Task<string> Verify(string siteKey, string domainUrl)
        {
            SiteKey = siteKey;
            DomainUrl = domainUrl;
            return Task.FromResult(Guid.NewGuid().ToString("N"));
        }
    }

    /// <summary>
    /// Snapshots are kept in a Snapshots folder of the app's data folder; saving one to the
    /// gallery copies it into the Gallery folder beside it.
    /// </summary>
    public class CameraSnapShotServices : ICameraSnapShotServices
    {
        public string GetFolderPath()
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, "Snapshots");
            Directory.CreateDirectory(path);
            return path;
        }

        public bool SaveSnapShotToGalery(string oldPath)
        {
            if (!File.Exists(oldPath)) return false;
            var gallery = Path.Combine(FileSystem.AppDataDirectory, "Gallery");
            Directory.CreateDirectory(gallery);
            File.Copy(oldPath, Path.Combine(gallery, Path.GetFileName(oldPath)), true);
            return true;
        }
    }
}
