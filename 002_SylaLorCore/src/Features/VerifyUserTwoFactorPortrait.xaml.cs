/*
 * Portrait content view whose layout comes from its XAML.
 */
namespace SylaLor.Core.Features;

public partial class VerifyUserTwoFactorPortrait : ContentView
{
    public VerifyUserTwoFactorPortrait()
    {
        InitializeComponent();
    }
}
