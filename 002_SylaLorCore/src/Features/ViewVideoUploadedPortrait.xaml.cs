/*
 * Code-behind that loads the XAML layout of the cloud video view.
 */
namespace SylaLor.Core.Features;

public partial class ViewVideoUploadedPortrait : ContentView
{
    public ViewVideoUploadedPortrait()
    {
        InitializeComponent();
    }
}
