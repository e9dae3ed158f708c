/*
 * A reusable content view whose constructor builds its layout from the paired XAML markup.
 */
namespace SylaLor.Core.Features;

public partial class BrandCompanyPortrait : ContentView
{
    public BrandCompanyPortrait()
    {
        InitializeComponent();
    }
}
