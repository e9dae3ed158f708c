/*
 * Provides a snapshot folder path, and saves a snapshot at a given path to the gallery, returning
 * bool.
 */
namespace SylaLor.Core.Interfaces
{
    public interface ICameraSnapShotServices
    {
        string GetFolderPath();
        bool SaveSnapShotToGalery(string oldPath);
    }
}
