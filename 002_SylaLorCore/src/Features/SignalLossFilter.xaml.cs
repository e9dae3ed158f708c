/*
 * Binds a bottom-sheet filter panel for signal-loss reports to a shared list of key/value filter
 * parameters. When the binding context is set, it loads the type options, current selection and
 * minimum loss time from the parent's view model into the controls and subscribes to its command
 * event. That event either writes the control values back into the parameters or resets them to
 * defaults.
 */
using PelleNix.Localization;
using PelleNix.Core.Models;
using System.Collections.Generic;
using System.Linq;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;

public partial class SignalLossFilter : ContentView
{
    private BottomSheetFilterViewModel ViewModel { get; set; }

    public SignalLossFilter()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Parent must carry a BottomSheetFilterViewModel; otherwise ViewModel is null and the
        // subscription below throws.
        ViewModel = Parent.BindingContext as BottomSheetFilterViewModel;
        ViewModel.OnCommandEvent += OnCommandEvent;
        List<ReportFilterParameter> list = ViewModel.FilterParameter;
        // First throws if a key is absent, so the parameter list must hold all three keys.
        signalLossType.ItemsSource = (List<ComboboxModel>)list.First((ReportFilterParameter x) => x.Key == "ListSignalLossTypes").ValueFilter;
        signalLossType.SelectedItem = (ComboboxModel)list.First((ReportFilterParameter x) => x.Key == "SelectedSignalLossType").ValueFilter;
        minTimeLoss.Text = list.First((ReportFilterParameter x) => x.Key == "MinTimeLoss").ValueFilter.ToString();
    }

    private void OnCommandEvent(object sender, bool e)
    {
        // True copies the control values into the parameters; false resets the parameters without
        // changing the controls.
        if (e)
        {
            foreach (ReportFilterParameter item in ViewModel.FilterParameter)
            {
                if (item.Key == "SelectedSignalLossType")
                {
                    item.ValueFilter = signalLossType.SelectedItem;
                }

                if (item.Key == "MinTimeLoss")
                {
                    // Unparseable text stores 0, so "15" gives 15 and "abc" gives 0.
                    item.ValueFilter = int.TryParse(minTimeLoss.Text, out int minutes) ? minutes : 0;
                }
            }
        }
        else
        {
            foreach (ReportFilterParameter item in ViewModel.FilterParameter)
            {
                if (item.Key == "SelectedSignalLossType")
                {
                    // The reset selection is a new key-0 item labelled with the localized "all"
                    // text.
                    item.ValueFilter = new ComboboxModel
                    {
                        Key = 0,
                        Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
                    };
                }

                if (item.Key == "MinTimeLoss")
                {
                    item.ValueFilter = 0;
                }
            }
        }
    }
}
