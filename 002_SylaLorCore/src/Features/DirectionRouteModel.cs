using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.RequestEntity;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Directions as the screens show them: the server's answer (distance in metres, the legs,
    /// the toll gates, fuel) with the totals the screens work out and change in place (km, tolls,
    /// fuel, expenses and their sum).
    /// </summary>
    public partial class DirectionRouteModel : BaseModel
    {
        public int Distance { get; set; }
        public List<DirectionRouteSegment> Segments { get; set; }
        public List<DirectionRouteToll> TollList { get; set; }
        public int Duration { get; set; }
        public double? DefaulConstantNorms { get; set; }
        public double? DefaulFuelPrice { get; set; }

        [ObservableProperty]
        private double totalDistance;

        [ObservableProperty]
        private int totalToll;

        [ObservableProperty]
        private double totalTollFee;

        [ObservableProperty]
        private double totalFuel;

        [ObservableProperty]
        private double totalFuelFee;

        [ObservableProperty]
        private double totalExpensesFee;

        [ObservableProperty]
        private double totalFee;
    }
}
