/*
 * Holds an activity summary report passed in by navigation, so a detail view can bind to it.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    public partial class ActivitySummariesDetailViewModel : GpsViewModelBase
    {
        /// <summary>
        /// The toolkit generates a notifying public ActivitySummariesRespone property from this
        /// field.
        /// </summary>
        [ObservableProperty]
        ActivitySummariesResponse _activitySummariesRespone;
        public ActivitySummariesDetailViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // With null parameters or no "ReportDetail" entry, the property keeps its prior value.
            if (parameters is { } && parameters.TryGetValue<ActivitySummariesResponse>("ReportDetail", out var reportDetail))
            {
                ActivitySummariesRespone = reportDetail;
            }
        }
    }
}
