/*
 * Contract to force landscape or portrait screen orientation.
 */
namespace PelleNix.Core.Interfaces;

public interface IScreenOrientServices
{
    void ForceLandscape();

    void ForcePortrait();
}
