/*
 * Code-behind for a MAUI content view whose layout lives in XAML.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class UserInfoPortrait : ContentView
    {
        public UserInfoPortrait()
        {
            // Loads the paired XAML markup into this view's element tree.
            InitializeComponent();
        }
    }
}
