/*
 * Code-behind for the landscape code-entry view; it only loads the layout defined in XAML.
 */
using SylaLor.Core.Helper;

namespace SylaLor.Core.Features
{
    public partial class VerifyCodeTwoFactorLandscape : ContentView
    {
        public VerifyCodeTwoFactorLandscape()
        {
            InitializeComponent();
        }
    }
}
