/*
 * Describes a landmark group; the three display flags come from the toolkit's ObservableProperty
 * generator and raise change notifications, while the ID, Name and IsSystem are plain properties.
 */
namespace SylaLor.Core.Features
{
    using PelleNix.Entities.Models;
    using CommunityToolkit.Mvvm.ComponentModel;

    public partial class UserLandmarkGroupModel : BaseModel
    {
        public int PK_LandmarksGroupID { get; set; }

        public string Name { get; set; }

        public bool IsSystem { get; set; }

        [ObservableProperty]
        bool _isDisplayBound;

        [ObservableProperty]
        bool _isDisplayName;

        [ObservableProperty]
        bool _isVisible;
    }
}
