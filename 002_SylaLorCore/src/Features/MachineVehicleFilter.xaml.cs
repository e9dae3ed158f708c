/*
 * Binds an engine-status picker and a minutes entry to keyed filter entries held by the parent's
 * BottomSheetFilterViewModel. When the binding context changes, it loads the controls from those
 * entries and subscribes to the view model's command event, which either saves the control values
 * back into the entries or resets the entries to defaults.
 */
using PelleNix.Core.Models;
using PelleNix.Localization;
using System.Collections.Generic;
using System.Linq;

namespace SylaLor.Core.Features
{
    public partial class MachineVehicleFilter : ContentView
    {
        public MachineVehicleFilter()
        {
            InitializeComponent();
        }
        private BottomSheetFilterViewModel ViewModel { get; set; }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The view model is read from the parent's binding context, not this view's own, so
            // the parent must be bound to a BottomSheetFilterViewModel.
            ViewModel = this.Parent.BindingContext as BottomSheetFilterViewModel;
            
            ViewModel.OnCommandEvent += OnCommandEvent;
            var filterData = ViewModel.FilterParameter;
            // First throws if any of the three keys is missing from FilterParameter.
            statusEngine.ItemsSource = (List<ComboboxModel>)filterData.First(x => x.Key == "ListStatusEngines").ValueFilter;
            statusEngine.SelectedItem = (ComboboxModel)filterData.First(x => x.Key == "SelectedStatusEngine").ValueFilter;
            minutesCondition.Text = filterData.First(x => x.Key == "MinutesCondition").ValueFilter.ToString();
        }

        private void OnCommandEvent(object sender, bool e)
        {
            if(e)
            {
                foreach (var item in ViewModel.FilterParameter)
                {
                    if (item.Key == "SelectedStatusEngine")
                    {
                        item.ValueFilter = statusEngine.SelectedItem;
                    }
                    if (item.Key == "MinutesCondition")
                    {
                        // A failed parse leaves minutes at 0, so text such as "abc" is stored as
                        // 0.
                        int.TryParse(minutesCondition.Text, out var minutes);
                        item.ValueFilter = minutes;
                    }
                }
            }
            else
            {
                foreach (var item in ViewModel.FilterParameter)
                {
                    if (item.Key == "SelectedStatusEngine")
                    {
                        // The reset writes only the filter entries (Key 1 with the localized
                        // turn-on label, and zero minutes), not the controls.
                        item.ValueFilter = new ComboboxModel() { Key = 1, Value = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_TURNON"] };
                    }
                    if (item.Key == "MinutesCondition")
                    {
                        item.ValueFilter = 0;
                    }
                }
            }
            
        }
    }
}
