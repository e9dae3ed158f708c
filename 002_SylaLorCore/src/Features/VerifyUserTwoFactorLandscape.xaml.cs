/*
 * Code-behind for the landscape user-verification view; it only loads the layout defined in XAML.
 */
using SylaLor.Core.Helper;

namespace SylaLor.Core.Features
{
    public partial class VerifyUserTwoFactorLandscape : ContentView
    {
        public VerifyUserTwoFactorLandscape()
        {
            InitializeComponent();
        }
    }
}
