/*
 * Code-behind whose constructor only builds the view declared in the matching XAML markup.
 */
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using Microsoft.Maui.Controls.Shapes;

namespace SylaLor.Core.Features;

public partial class VerifyCodeTwoFactorPortrait
{
    public VerifyCodeTwoFactorPortrait()
    {
        // Creates the XAML-declared elements; any code using them must run after this call.
        InitializeComponent();
    }
}
