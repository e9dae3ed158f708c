/*
 * Code-behind of the portrait login layout, loading its XAML.
 */
namespace SylaLor.Core.Features;

public partial class LoginPortrait : ContentView
{
    public LoginPortrait()
    {
        InitializeComponent();
    }
}
