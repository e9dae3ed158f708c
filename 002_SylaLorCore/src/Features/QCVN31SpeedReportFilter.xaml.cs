/*
 * Filter panel for the QCVN31 speed report, shown inside a bottom sheet: a checkbox mirrors the
 * "IsOptionData" filter entry, and the sheet's command event writes that entry back.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;

public partial class QCVN31SpeedReportFilter : ContentView
{
    public QCVN31SpeedReportFilter()
    {
        this.InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // The view model comes from the parent's binding context, not this view's own, so the
        // parent must hold a BottomSheetFilterViewModel.
        ViewModel = this.Parent.BindingContext as BottomSheetFilterViewModel;
        ViewModel.OnCommandEvent += OnCommandEvent;

        var items = ViewModel.FilterParameter;
        // First throws if no "IsOptionData" entry exists, and the cast requires its value to be a
        // bool.
        optionData.IsChecked = (bool)items.First(x => x.Key == "IsOptionData").ValueFilter;
    }

    private BottomSheetFilterViewModel ViewModel { get; set; }
    private void OnCommandEvent(object sender, bool e)
    {
        // True copies the checkbox state into the filter entry; false resets the entry to false,
        // whatever the checkbox shows.
        if (e)
        {
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "IsOptionData")
                {
                    item.ValueFilter = optionData.IsChecked;
                }
            }
        }
        else
        {
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "IsOptionData")
                {
                    item.ValueFilter = false;
                }
            }
        }
    }
}
