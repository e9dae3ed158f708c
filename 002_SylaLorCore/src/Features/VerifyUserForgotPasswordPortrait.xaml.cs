/*
 * A MAUI content view whose constructor only builds its XAML-declared layout.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class VerifyUserForgotPasswordPortrait: ContentView
    {
        public VerifyUserForgotPasswordPortrait()
        {
            InitializeComponent();
        }
    }
}
