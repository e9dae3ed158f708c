/*
 * Holds one mobile app version record, where the MVVM toolkit generates change-notifying
 * properties from the annotated private fields.
 */
using System;
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using System.ComponentModel.DataAnnotations;

namespace SylaLor.Core.Features
{
    public partial class MobileAppVersionModel: BaseModel
    {
        public Guid Id { get; set; }
        public int FK_AppID { get; set; }

        /// <summary>
        /// Defaults to the running app's build plus one, e.g. a build of "41" gives 42; int.Parse
        /// throws if the build string isn't an integer.
        /// </summary>
        [ObservableProperty]
        private int versionNumber = int.Parse(VersionTracking.CurrentBuild) + 1;

        /// <summary>
        /// The toolkit copies validation attributes onto the generated property.
        /// </summary>
        [Required(ErrorMessage = "LOGIN_MESSAGE_VERSIONNAME")]
        [ObservableProperty]
        private string versionName;

        [Required(ErrorMessage = "LOGIN_MESSAGE_NEWINTHISVERSION")]
        [ObservableProperty]
        private string newInThisVersion;

        [ObservableProperty]
        private string description;

        [ObservableProperty]
        private bool isMustUpdate;

        public string OS { get; set; }

        public Guid CreatedByUser { get; set; }

        public Guid? UpdatedByUser { get; set; }

    }
}
