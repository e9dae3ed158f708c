/*
 * Keeps a speed text box in step with the "Speed" entry of the parent's filter view model: it
 * loads the stored value when the binding context changes, and on the view model's command event
 * either saves the typed number (true) or resets it to 0 (false).
 */
using Microsoft.Maui.Controls;
using Microsoft.VisualBasic;
using System.Data.Common;
using System.Diagnostics.Metrics;
using System.Linq;

namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SpeedOversReportFilter : ContentView
{
    BottomSheetFilterViewModel ViewModel { get; set; }

    public SpeedOversReportFilter()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // The view model comes from the parent's binding context, not this view's own.
        ViewModel = this.Parent.BindingContext as BottomSheetFilterViewModel;
        ViewModel.OnCommandEvent += OnCommandEvent;

        var list = ViewModel.FilterParameter;
        // First throws if no entry has the key "Speed".
        speed.Text = list.First(x => x.Key == "Speed").ValueFilter.ToString();
    }

    void OnCommandEvent(object sender, bool e)
    {
        if(e)
        {
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "Speed")
                {
                    // Text that is not a whole number, such as "12a" or empty, is stored as 0.
                    item.ValueFilter = int.TryParse(speed.Text, out var value) ? value : 0;
                }
            }
        }
        else
        {
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "Speed")
                {
                    item.ValueFilter = 0;
                }
            }
        }
    }
}
