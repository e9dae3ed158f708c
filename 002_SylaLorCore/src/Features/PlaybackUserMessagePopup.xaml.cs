/*
 * Popup page that answers with a playback choice, delegating to its bound
 * PlaybackUserMessageViewModel.
 */
using System.Threading.Tasks;
using SylaLor.Core.Features;
using Mopups.Pages;

namespace SylaLor.Core.Features
{
    public partial class PlaybackUserMessagePopup : PopupPage
    {
        public PlaybackUserMessagePopup()
        {
            InitializeComponent();
        }

        public virtual Task<PlayBackVideoOptions> GetResult()
        {
            if (BindingContext is PlaybackUserMessageViewModel viewModel)
            {
                return viewModel.GetProccess();
            }
            // Any other binding context, including null, yields an already-completed Skip.
            return Task.FromResult(PlayBackVideoOptions.Skip);
        }
    }
}
