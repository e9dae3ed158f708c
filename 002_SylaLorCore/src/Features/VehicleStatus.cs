/*
 * Holds one vehicle status category for display; only CountCar goes through SetProperty, the other
 * properties are plain.
 */
namespace SylaLor.Core.Features
{
    using PelleNix.Entities.Models;

    public class VehicleStatus : BaseModel
    {
        private int countCar;

        public int ID { get; set; }

        public string Name { get; set; }

        public string Icon { get; set; }

        public bool IsEnable { get; set; }

        public int CountCar { get => countCar; set => SetProperty(ref countCar, value); }
    }
}
