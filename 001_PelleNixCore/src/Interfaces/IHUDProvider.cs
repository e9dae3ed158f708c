/*
 * Contract for showing a progress indicator with a message and then dismissing it.
 */
namespace PelleNix.Core.Interfaces
{
    public interface IHUDProvider
    {
        void DisplayProgress(string message);
        void Dismiss();
    }
}
