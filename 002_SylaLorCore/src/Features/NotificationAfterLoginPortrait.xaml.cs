/*
 * Portrait content view whose constructor makes its close element tappable, so that a tap pops the
 * topmost Mopups popup with animation.
 */
namespace SylaLor.Core.Features;

using PelleNix.Core.MarkupExtensions;
using PelleNix.Localization;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using SylaLor.Entities.TranslateKeys;
using Microsoft.Maui.Controls.Shapes;
using Mopups.Services;
using Syncfusion.Maui.ListView;
using PelleNix.Core.Widgets;

/// <summary>
/// Notification after login portrait.
/// </summary>
public partial class NotificationAfterLoginPortrait : ContentView
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NotificationAfterLoginPortrait"/> class.
    /// </summary>
    public NotificationAfterLoginPortrait()
    {
        this.InitializeComponent();
        var tapGestureRecognizer = new TapGestureRecognizer();
        tapGestureRecognizer.Tapped += this.ClosePopup;
        // The close field is created by InitializeComponent from the XAML, so this must run after
        // that call.
        this.close.GestureRecognizers.Add(tapGestureRecognizer);
    }

    private async void ClosePopup(object sender, TappedEventArgs e)
    {
        // Pops whichever popup is currently on top of the Mopups stack; true animates the removal.
        await MopupService.Instance.PopAsync(true);
    }
}
