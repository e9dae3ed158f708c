using PelleNix.Entities.Models;

namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// One kind of driving violation and its count in a driver's score.
    /// </summary>
    public class ViolateInfo : BaseModel
    {
        public string Name { get; set; }
        public double Value { get; set; }
        public string ValueDisplay { get; set; }

        private double _width;
        public double Width
        {
            get => _width;
            set => SetProperty(ref _width, value);
        }
    }
}
