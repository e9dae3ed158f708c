/*
 * Edits two fuel filter values, a fuel status and a liter count, which are held as keyed entries
 * in the parent's bottom sheet filter view model. When the binding context changes, it subscribes
 * to the view model's command event and fills the controls from those entries. A true event writes
 * the controls back into the entries, and a false event resets them.
 */
using PelleNix.Localization;
using PelleNix.Core.Models;

namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PourFuelFilter : ContentView
{
    /// <summary>
    /// ViewModel chính cho màn hình PourFuelFilter.
    /// </summary>
    private BottomSheetFilterViewModel ViewModel { get; set; }

    /// <summary>
    /// Constructor mặc định cho PourFuelFilter.
    /// </summary>
    public PourFuelFilter()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Binding Context thay đổi.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        ViewModel = Parent.BindingContext as BottomSheetFilterViewModel;

        ViewModel.OnCommandEvent += OnCommandEvent;

        var filter = ViewModel.FilterParameter;

        // First throws if no entry has the key, so all three keys must already exist in
        // FilterParameter.
        fuelStatus.ItemsSource = (List<ComboboxModel>)filter.First(x => x.Key == "ListFuelStatuss").ValueFilter;

        fuelStatus.SelectedItem = (ComboboxModel)filter.First(x => x.Key == "SelectedFuelStatus").ValueFilter;

        liters.Text = filter.First(x => x.Key == "Liters").ValueFilter.ToString();
    }

    private void OnCommandEvent(object sender, bool e)
    {
        if (e)
        {
            foreach (var item in ViewModel.FilterParameter)
            {
                if(item.Key == "SelectedFuelStatus")
                {
                    item.ValueFilter = fuelStatus.SelectedItem;
                }

                if (item.Key == "Liters")
                {
                    // Text that is not a whole number, such as "12.5" or empty, is stored as 0.
                    item.ValueFilter = int.TryParse(liters.Text, out var value) ? value : 0;
                }
            }
        }
        else
        {
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "SelectedFuelStatus")
                {
                    // The reset status has key 0 and the localized pour label.
                    item.ValueFilter = new ComboboxModel
                    {
                        Key = 0,
                        Value = LocalizationResourceManager.Current["POURFUEL_LABEL_POUR"],
                    };
                }

                if (item.Key == "Liters")
                {
                    item.ValueFilter = 0;
                }
            }
        }
    }
}
