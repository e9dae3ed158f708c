/*
 * Holds one vehicle's hide-feature data for binding. The toolkit-generated properties raise change
 * notifications, while ID, plate and group IDs are plain properties that do not notify.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PelleNix.Core.Styles;
using PelleNix.Entities.Models;

namespace SylaLor.Core.Features.HideVehicle.Models;

public partial class VehicleHideModel : BaseModel
{
    public VehicleHideModel()
    {
        
    }

    [ObservableProperty]
    string privateCode;

    public long VehicleID { get; set; }
    public string VehiclePlate { get; set; }

    public List<int> GroupIDs { get; set; }

    [ObservableProperty]
    bool isBGTForward;

    [ObservableProperty]
    string hiddenFlagsName;

    /// <summary>
    /// The generator strips the leading underscore, exposing this as MCExpried.
    /// </summary>
    [ObservableProperty]
    DateTime _mCExpried;

    /// <summary>
    /// Starts as the app's primary text colour.
    /// </summary>
    [ObservableProperty]
    public Color _color = AppColors.TextPrimaryColor;
}
