namespace SylaLor.Core.Features;

/// <summary>
/// The delivery photo list: the search text and date range on top, then each delivery with its
/// photos, edit and delete; the rows' taps reach the view model through the x:Name "root".
/// </summary>
public partial class ListDeliveryPhotoPortrait : ContentView
{
    public ListDeliveryPhotoPortrait()
    {
        InitializeComponent();
    }
}
