/*
 * Code-behind whose constructor loads the portrait layout's controls from the XAML markup.
 */
namespace SylaLor.Core.Features;

public partial class UploadVideoPortrait : ContentView
{
    public UploadVideoPortrait()
    {
        InitializeComponent();
    }
}
