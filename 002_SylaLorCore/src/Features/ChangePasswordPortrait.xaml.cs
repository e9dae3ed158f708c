/*
 * A content view with no logic of its own; its layout comes from the matching XAML.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Core.MarkupExtensions;
using SylaLor.Core.Styles;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public partial class ChangePasswordPortrait : ContentView
{
  public ChangePasswordPortrait()
  {
    // Builds the XAML-declared children, which do not exist before this call.
    InitializeComponent();
  }
}
