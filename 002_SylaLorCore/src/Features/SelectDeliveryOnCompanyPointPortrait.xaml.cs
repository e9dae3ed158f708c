namespace SylaLor.Core.Features;

/// <summary>
/// The company's points to deliver at, searched by name; a tapped point goes back to the
/// delivery form.
/// </summary>
public partial class SelectDeliveryOnCompanyPointPortrait : ContentView
{
    public SelectDeliveryOnCompanyPointPortrait()
    {
        InitializeComponent();
    }
}
