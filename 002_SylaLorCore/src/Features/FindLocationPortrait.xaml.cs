/*
 * Code-behind whose constructor builds this view from its XAML markup through the generated
 * InitializeComponent.
 */
namespace SylaLor.Core.Features;

public partial class FindLocationPortrait
{
    public FindLocationPortrait()
    {
        InitializeComponent();
    }
}
