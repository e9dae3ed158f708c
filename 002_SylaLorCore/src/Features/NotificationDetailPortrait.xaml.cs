namespace SylaLor.Core.Features;

/// <summary>
/// Notification detail portrait.
/// </summary>
public partial class NotificationDetailPortrait : ContentView
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NotificationDetailPortrait"/> class.
    /// </summary>
    public NotificationDetailPortrait()
    {
        // No bindings are set here; the WebView's Html comes from Content on an inherited
        // BindingContext.
        this.InitializeComponent();
    }
}
