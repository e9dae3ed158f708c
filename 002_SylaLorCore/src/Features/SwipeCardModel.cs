/*
 * Holds the driver name and licence number entered for a remote card swipe; each is required and
 * checked by DangerousCharsExpression.
 */
using System.ComponentModel.DataAnnotations;
using PelleNix.Entities.Models;
using PelleNix.Entities.Validations;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The driver signed in on the vehicle by a remote card swipe.
    /// </summary>
    public partial class SwipeCardModel : BaseModel
    {
        /// <summary>
        /// Each attribute reports its own ErrorMessage string when its check fails.
        /// </summary>
        [ObservableProperty]
        [Required(ErrorMessage = "SWIPECARD_VALIDATE_DRIVERNAME_REQUIRED")]
        [DangerousCharsExpression(ErrorMessage = "SWIPECARD_VALIDATE_DRIVERNAME_DANGEROUSCHARS")]
        private string driverName;

        [ObservableProperty]
        [Required(ErrorMessage = "SWIPECARD_VALIDATE_LICENSENUMBER_REQUIRED")]
        [DangerousCharsExpression(ErrorMessage = "SWIPECARD_VALIDATE_LICENSENUMBER_DANGEROUSCHARS")]
        private string driverLicense;
    }
}
