/*
 * Edits two numeric report filters on a parent view model, loading them into text fields when the
 * binding context changes and writing them back when the view model raises its command event. True
 * stores the parsed text; false resets both to zero.
 */
using PelleNix.Localization;
using SylaLor.Core;
using SylaLor.Core.Styles;
using SylaLor.Entities;
using SylaLor.Entities.TranslateKeys;
using Syncfusion.Maui.DataSource.Extensions;

namespace SylaLor.Core.Features;

public partial class StopParkingFilter : ContentView
{
    private BottomSheetFilterViewModel ViewModel { get; set; }
    public StopParkingFilter()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // The view model comes from the parent's binding context, so the parent must already hold
        // a BottomSheetFilterViewModel.
        ViewModel = Parent.BindingContext as BottomSheetFilterViewModel;
        ViewModel.OnCommandEvent += OnCommandEvent;

        var ls = this.ViewModel.FilterParameter;
        // First throws if either key is absent from FilterParameter.
        stopParking.Text = ls.First(x => x.Key == "NumberOfStopParking").ValueFilter.ToString();
        stopRunEngine.Text = ls.First(x => x.Key == "NumberOfStopRunEngine").ValueFilter.ToString();
    }

    private void OnCommandEvent(object sender, bool e)
    {
        if (e)
        {
            foreach (ReportFilterParameter item in ViewModel.FilterParameter)
            {
                if (item.Key == "NumberOfStopParking")
                    item.ValueFilter = int.TryParse(stopParking.Text, out int parking) ? parking : 0;

                if (item.Key == "NumberOfStopRunEngine")
                    item.ValueFilter = int.TryParse(stopRunEngine.Text, out int runEngine) ? runEngine : 0;
            }
            return;
        }
        foreach (ReportFilterParameter item in ViewModel.FilterParameter)
        {
            if (item.Key == "NumberOfStopParking")
                item.ValueFilter = 0;

            if (item.Key == "NumberOfStopRunEngine")
                item.ValueFilter = 0;
        }
    }
}
