/*
 * Code-behind whose constructor only builds the component from its XAML markup.
 */
namespace SylaLor.Core.Features;

public partial class RemoteEnginePortrait
{
    public RemoteEnginePortrait()
    {
        InitializeComponent();
    }
}
