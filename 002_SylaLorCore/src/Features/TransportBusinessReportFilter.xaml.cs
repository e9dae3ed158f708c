/*
 * Filter panel for a transport business report that sits inside a bottom sheet and edits a shared
 * list of key/value filter parameters. When its binding context changes, it takes the view model
 * from its parent, subscribes to that model's command event, and fills the two location pickers,
 * the km range fields and the address checkbox from the parameters. The command event then either
 * writes the control values back into those same parameters or resets them to defaults.
 */
using PelleNix.Core.Models;
using PelleNix.Localization;
using System.Collections.Generic;
using System.Linq;

namespace SylaLor.Core.Features;

public partial class TransportBusinessReportFilter : ContentView
{
    /// <summary>
    /// Taken from the parent's binding context rather than this view's own, and used again by
    /// OnCommandEvent to reach the same parameter list.
    /// </summary>
    BottomSheetFilterViewModel ViewModel { get; set; }
    public TransportBusinessReportFilter()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // The `as` cast yields null when the parent's context is a different type.
        ViewModel = ((BindableObject)this.Parent).BindingContext as BottomSheetFilterViewModel;
        ViewModel.OnCommandEvent += OnCommandEvent;

        var FilterParameters = ViewModel.FilterParameter;
        // Both pickers share the single "ListLocations" list; First throws
        // InvalidOperationException if any expected key is absent.
        this.locationStart.ItemsSource = (List<ComboboxModel>)FilterParameters.First(x => x.Key == "ListLocations").ValueFilter;
        this.locationEnd.ItemsSource = (List<ComboboxModel>)FilterParameters.First(x => x.Key == "ListLocations").ValueFilter;
        this.locationStart.SelectedItem = (ComboboxModel)FilterParameters.First(x => x.Key == "SelectedLocationStart").ValueFilter;
        this.locationEnd.SelectedItem = (ComboboxModel)FilterParameters.First(x => x.Key == "SelectedLocationEnd").ValueFilter;
        this.minKm.Text = FilterParameters.First(x => x.Key == "MinKm").ValueFilter.ToString();
        this.maxKm.Text = FilterParameters.First(x => x.Key == "MaxKm").ValueFilter.ToString();
        // A direct cast, so the stored value must be a boxed bool.
        this.checkAddress.IsChecked = (bool)FilterParameters.First(x => x.Key == "IsCheckAddress").ValueFilter;
        
    }

    /// <summary>
    /// When e is true, copies the control values into the matching parameters; when false, restores
    /// the defaults. Entries with other keys are left unchanged.
    /// </summary>
    private void OnCommandEvent(object sender, bool e)
    {
        if (e)
        {
            var filterParameters = ViewModel.FilterParameter;
            foreach (var item in filterParameters)
            {
                if (item.Key == "SelectedLocationStart")
                {
                    item.ValueFilter = locationStart.SelectedItem;
                }
                if (item.Key == "SelectedLocationEnd")
                {
                    item.ValueFilter = locationEnd.SelectedItem;
                }
                if (item.Key == "MinKm")
                {
                    // The text is read with the current culture; empty or non-numeric text
                    // applies the reset value (1 and 1000 km).
                    item.ValueFilter = double.TryParse(minKm.Text, out var min) ? min : 1;
                }
                if (item.Key == "MaxKm")
                {
                    item.ValueFilter = double.TryParse(maxKm.Text, out var max) ? max : 1000;
                }
                if (item.Key == "IsCheckAddress")
                {
                    item.ValueFilter = checkAddress.IsChecked;
                }
            }
        }
        else
        {
            var filterParameters = ViewModel.FilterParameter;
            foreach (var item in filterParameters)
            {
                if (item.Key == "SelectedLocationStart")
                {
                    // The reset entry uses Key -1 with the localized "all" label.
                    item.ValueFilter = new ComboboxModel
                    {
                        Key = -1,
                        Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
                    };
                }
                if (item.Key == "SelectedLocationEnd")
                {
                    item.ValueFilter = new ComboboxModel
                    {
                        Key = -1,
                        Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
                    };
                }
                if (item.Key == "MinKm")
                {
                    // Reset stores boxed ints (1, 1000), while the apply branch stores doubles, so
                    // readers of ValueFilter can see either type.
                    item.ValueFilter = 1;
                }
                if (item.Key == "MaxKm")
                {
                    item.ValueFilter = 1000;
                }
                if (item.Key == "IsCheckAddress")
                {
                    item.ValueFilter = false;
                }
            }
        }
    }
}
