/*
 * A content view whose constructor only builds its layout from the paired markup.
 */
namespace SylaLor.Core.Widgets;

public partial class ImageItemView : ContentView
{
    public ImageItemView()
    {
        InitializeComponent();
    }
}
