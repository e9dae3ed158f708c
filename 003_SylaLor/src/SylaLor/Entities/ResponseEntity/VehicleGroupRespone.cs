/*
 * A vehicle group's name, ID and vehicle count; only IsSelected is set through BaseModel's
 * SetProperty with a backing field, and the rest are plain auto-properties.
 */
using PelleNix.Entities.Models;

namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleGroupRespone : BaseModel
    {
        public string Name { get; set; }
        public int PK_VehicleGroupID { get; set; }
        public int NumberOfVehicle { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
