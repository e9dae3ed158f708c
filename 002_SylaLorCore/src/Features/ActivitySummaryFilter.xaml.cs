/*
 * Keeps a combine-date checkbox in step with the report filter parameters of the parent's
 * bottom-sheet filter view model. When the binding context changes, it reads the "IsCombineDate"
 * entry into the checkbox and subscribes to the model's command event. A true event then writes
 * the checkbox state back into that entry.
 */
using PelleNix.Core.Fonts;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Entities.Models;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;
public partial class ActivitySummaryFilter : ContentView
{
    public ActivitySummaryFilter()
    {
        InitializeComponent();
    }

    private BottomSheetFilterViewModel ViewModel {  get; set; }
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        ViewModel = (this.Parent as BindableObject).BindingContext as BottomSheetFilterViewModel;
        ViewModel.OnCommandEvent += OnCommandEvent;
        var filter = ViewModel.FilterParameter;
        // First throws if no entry has the key "IsCombineDate", and the cast throws unless that
        // entry's ValueFilter holds a bool.
        combineDate.IsChecked = (bool)filter.First(x => x.Key == "IsCombineDate").ValueFilter;
    }

    private void OnCommandEvent(object sender, bool e)
    {
        if (e)
        {
            foreach (ReportFilterParameter item in ViewModel.FilterParameter)
            {
                if (item.Key == "IsCombineDate")
                {
                    item.ValueFilter = combineDate.IsChecked;
                }
            }
        }
        else
        {
            foreach (ReportFilterParameter item in ViewModel.FilterParameter)
            {
                if (item.Key == "EnableCombineDate")
                {
                    item.ValueFilter = false;
                }
            }
        }
    }
}
