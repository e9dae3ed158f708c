namespace PelleNix.Core.Interfaces;

/// <summary>
/// Plays a sound streamed from an address.
/// </summary>
public interface IStreamingAudioPlayer
{
    bool IsPlaying { get; }

    event EventHandler PlaybackEnded;

    void CreatePlayerFromUri(string uri);

    void Play();
}
