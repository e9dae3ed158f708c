/*
 * Declares a MAUI content view whose visual tree comes from its paired XAML, built when
 * constructed.
 */
using Syncfusion.Maui.ListView;
using SylaLor.Entities.Constant;
using SylaLor.Core.Widgets;
using SylaLor.Core.Styles;
using PelleNix.Core.Styles;

namespace SylaLor.Core.Features;

public partial class CompanyPortrait : ContentView
{
    public CompanyPortrait()
    {
        InitializeComponent();
    }
}
