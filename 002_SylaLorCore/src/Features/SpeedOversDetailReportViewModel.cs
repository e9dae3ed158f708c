/*
 * Holds the speed-over record shown on a detail page: Initialize takes it from the navigation
 * parameters under the "ReportDetail" key and stores it in an observable property that the view
 * can bind to.
 */
using PelleNix.Core;
using PelleNix.Core.ViewModels;
using PelleNix.Entities;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    public partial class SpeedOversDetailReportViewModel : GpsViewModelBase
    {
        /// <summary>
        /// The toolkit generates a public SpeedOvers property with change notification from this
        /// field.
        /// </summary>
        [ObservableProperty]
        SpeedOversResponse speedOvers;
        public SpeedOversDetailReportViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }
        public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // With null parameters or no matching entry, SpeedOvers keeps its earlier value.
            if (parameters != null)
            {
                if (parameters.TryGetValue("ReportDetail", out SpeedOversResponse _reportDetail))
                {
                    SpeedOvers = _reportDetail;
                }
            }
        }
    }
}
