/*
 * A MAUI content view whose layout comes from its XAML markup, which the constructor loads.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using SylaLor.Entities.TranslateKeys;
using SylaLor.Core.Features;

namespace SylaLor.Core.Features;

public partial class ActivityDetailsRowPortrait : ContentView
{
    public ActivityDetailsRowPortrait()
    {
        // Elements named in the markup stay null until this call runs.
        InitializeComponent();
    }
}
