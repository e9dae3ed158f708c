/*
 * Mirrors the "IsByTime" filter entry of the parent's view model in the byTime checkbox. The value
 * is loaded when the binding context changes and written back on each command event: the checkbox
 * state when the flag is true, false otherwise.
 */
using System.Linq;

namespace SylaLor.Core.Features
{
    public partial class FuelChartFilter : ContentView
    {
        private BottomSheetFilterViewModel ViewModel { get; set; }

		public FuelChartFilter()
        {
			InitializeComponent();
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			this.ViewModel = Parent.BindingContext as BottomSheetFilterViewModel;
			ViewModel.OnCommandEvent += OnCommandEvent;
            var filter = ViewModel.FilterParameter;
            // First throws if no entry has the key "IsByTime", and the cast below needs its
            // ValueFilter to hold a bool.
            var isByTime= filter.First(x => x.Key == "IsByTime").ValueFilter;
            byTime.IsChecked = (bool)isByTime;
		}

		private void OnCommandEvent(object sender, bool e)
		{
            if (e)
			{
                foreach (var item in ViewModel.FilterParameter)
                {
					if(item.Key == "IsByTime")
					{
						item.ValueFilter = byTime.IsChecked;
					}
				}
            }
			else
			{
                foreach (var item in ViewModel.FilterParameter)
                {
					if(item.Key == "IsByTime")
					{
						item.ValueFilter = false;
					}
				}
			}
		}
	}
}
