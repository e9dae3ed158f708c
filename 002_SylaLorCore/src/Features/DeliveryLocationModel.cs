/*
 * Location for a delivery that views can bind to: the attribute generates an Address property that
 * raises change notifications, while the landmark key, coordinates, optional radius and
 * landmark-management flag are plain properties.
 */
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core.Features
{
    public partial class DeliveryLocationModel : BaseModel
    {
        [ObservableProperty]
        public string address;
        public int? PK_LandmarkID { get; set; }
        public float Lat { get; set; }
        public float Lng { get; set; }
        public int? Radius { get; set; }
        public bool IsLandmarkManagement { get; set; } = false;
    }
}
