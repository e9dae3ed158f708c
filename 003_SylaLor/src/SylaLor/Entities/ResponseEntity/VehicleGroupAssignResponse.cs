/*
 * A vehicle group with its own and its parent's group ID; only IsSelected, unlike the plain
 * fields, is set through BaseModel's SetProperty with a backing field.
 */
using PelleNix.Entities.Models;

namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleGroupAssignResponse : BaseModel
    {
        public int PK_VehicleGroupID { get; set; }
        public int ParentVehicleGroupID { get; set; }
        public string Name { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
