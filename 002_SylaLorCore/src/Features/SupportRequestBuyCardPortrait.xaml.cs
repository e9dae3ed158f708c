/*
 * Code-behind for a content view; its constructor only loads the paired XAML markup.
 */
namespace SylaLor.Core.Features;

public partial class SupportRequestBuyCardPortrait : ContentView
{
    public SupportRequestBuyCardPortrait()
    {
        // Builds the view's XAML-declared elements.
        InitializeComponent();
    }
}
