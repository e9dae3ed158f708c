/*
 * Builds the tab by loading its compiled XAML layout and then attaching a new view model as its
 * binding context.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.ListView;
using Mopups.Services;
using IView = Microsoft.Maui.IView;
using VisualElement = Microsoft.Maui.Controls.VisualElement;

namespace SylaLor.Core.Features;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class KpiDriverMonthRankTab : ContentView
{
    public KpiDriverMonthRankTab()
    {
        InitializeComponent();
        // Each tab instance gets its own view model, assigned after the XAML elements exist so
        // their bindings pick it up.
        BindingContext = new KpiDriverMonthRankViewModel();
    }

    private sealed partial class app
    {
        public app()
        {
        }
    }
}
