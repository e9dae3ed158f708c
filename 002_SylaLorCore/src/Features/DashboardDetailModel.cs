/*
 * Models driving totals and per-type violation counts, converting each count into its percentage
 * of TotalViolation. ListProgress pairs those percentages with fixed colors and returns one
 * ProgressPart for each nonzero type, in a fixed order.
 */
using System.Collections.Generic;
using PelleNix.Core.Widgets.ProgressSliderView;
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;

namespace SylaLor.Core.Features
{
    public partial class DashboardDetailModel : BaseModel
    {
        public string PrivateCode { get; set; }
        public double TotalKmGps { get; set; }
        public double TotalMinutesDriving { get; set; }
        public int TotalViolation { get; set; }
        public int CountOverSpeed { get; set; }
        public int CountSuddenAccelerations { get; set; }
        public int CountSuddenDecelerations { get; set; }
        public int CountTurnQuickly { get; set; }
        public int CountDrivingTimeContinuous4h { get; set; }
        public int CountDrivingTimeInDay10h { get; set; }
        /// <summary>
        /// Each share is its count divided by TotalViolation, times 100; for example, 2 over-speed
        /// events out of 8 violations gives 25. The double cast keeps integer division from
        /// truncating the result.
        /// </summary>
        public double OverSpeedPercentage => (double)CountOverSpeed / TotalViolation * 100;
        public double SuddenAccelerationsPercentage => (double)CountSuddenAccelerations / TotalViolation * 100;
        public double SuddenDecelerationsPercentage => (double)CountSuddenDecelerations / TotalViolation * 100;
        public double TurnQuicklyPercentage => (double)CountTurnQuickly / TotalViolation * 100;
        public double DrivingTimeContinuous4hPercentage => (double)CountDrivingTimeContinuous4h / TotalViolation * 100;
        public double DrivingTimeInDay10hPercentage => (double)CountDrivingTimeInDay10h / TotalViolation * 100;

        /// <summary>
        /// Converts minutes to hours; for example, 150 gives 2.5.
        /// </summary>
        public double TotalMinutesDrivingView => TotalMinutesDriving / 60;

        /// <summary>
        /// The toolkit's source generator turns this field into a ProgressWidth property that
        /// raises change notifications, which is why the class is partial.
        /// </summary>
        [ObservableProperty] public double progressWidth;

        /// <summary>
        /// The list is rebuilt on every read, so each caller gets a new list.
        /// </summary>
        public List<ProgressPart> ListProgress
        {
            get 
            {
                List<ProgressPart> progressParts = new List<ProgressPart>();
                // The percentages are only read when TotalViolation is positive, so their divisor
                // is never zero here; otherwise an empty list is returned.
                if (TotalViolation > 0)
                {
                    // The order of this array sets the order of the parts in the result.
                    var progresses = new[]
                    {
                        (OverSpeedPercentage, Color.FromArgb("#D95F59")),
                        (SuddenAccelerationsPercentage, Color.FromArgb("#FF6D1F")),
                        (SuddenDecelerationsPercentage, Color.FromArgb("#FF9A27")),
                        (TurnQuicklyPercentage, Color.FromArgb("#FFE627")),
                        (DrivingTimeContinuous4hPercentage, Color.FromArgb("#EEEE9E")),
                        (DrivingTimeInDay10hPercentage, Color.FromArgb("#9996F0")),
                    };

                    foreach (var (percentage, color) in progresses)
                    {
                        // Types with no occurrences are skipped, so the result holds from zero to
                        // six parts.
                        if (percentage > 0)
                        {
                            progressParts.Add(new ProgressPart
                            {
                                FillColor = color,
                                Value = percentage
                            });
                        }
                    }
                }
                return progressParts; 
            }
        }
    }
}
