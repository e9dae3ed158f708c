/*
 * Edits the "Temp" entry of the parent's filter view model through the temp text box. Each
 * binding-context change subscribes to the view model's command event and shows the current value,
 * and each event either writes the parsed text back or resets the value.
 */
using PelleNix.Localization;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataSource.Extensions;

namespace SylaLor.Core.Features;

public partial class TemperatureReportFilter : ContentView
{
    private BottomSheetFilterViewModel ViewModel { get; set; }

    public TemperatureReportFilter()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // The view model comes from the parent's binding context, not this view's own.
        ViewModel = Parent.BindingContext as BottomSheetFilterViewModel;
        ViewModel.OnCommandEvent += OnCommandEvent;


        var filterParameter = ViewModel.FilterParameter;
        // FilterParameter must hold a "Temp" entry, because First throws otherwise.
        temp.Text = filterParameter.First(x => x.Key == "Temp")
            .ValueFilter.ToString();
    }

    private void OnCommandEvent(object sender, bool e)
    {
        // True applies the typed value; false clears it to -1000, the same value used when the
        // text doesn't parse.
        if(e)
        {
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "Temp")
                {
                    // Empty or non-numeric text applies the cleared value, -1000.
                    item.ValueFilter = decimal.TryParse(temp.Text, out var value) ? value : -1000;
                }
            }
        }
        else
        {
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "Temp")
                {
                    item.ValueFilter = -1000;
                }
            }
        }
    }
}
