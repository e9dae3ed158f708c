/*
 * View model for video playback that adds nothing to its base class and passes the shared services
 * straight to it.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Entities.Models;

namespace SylaLor.Core.Features;

public class PlaybackVideoViewModel : GpsViewModelBase
{
    public PlaybackVideoViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {

    }
}
