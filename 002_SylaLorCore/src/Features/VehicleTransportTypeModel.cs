/*
 * Holds a vehicle's transport type and province and derives from them a localized prompt that
 * names whichever selection is still missing. Plain properties carry the loaded values, while
 * three toolkit-generated observable properties carry editable state with change notification.
 */
using System;
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core.Features
{
    public partial class VehicleTransportTypeModel : BaseModel
    {
        #region Common properties

        /// <summary>
        /// Get FK_VehicleID
        /// </summary>
        public int FK_VehicleID { get; set; }

        /// <summary>
        /// Get PrivateCode
        /// </summary>
        public string PrivateCode { get; set; }

        /// <summary>
        /// Get VehiclePlate
        /// </summary>
        public string VehiclePlate { get; set; }

        /// <summary>
        /// Get PK_ProvinceID
        /// </summary>
        public int PK_ProvinceID { get; set; }

        /// <summary>
        /// Get ProvinceName
        /// </summary>
        public string ProvinceName { get; set; }

        /// <summary>
        /// Get PK_TransportTypeID
        /// </summary>
        public int PK_TransportTypeID { get; set; }

        /// <summary>
        /// Get TranportTypeName
        /// </summary>
        public string TranportTypeName { get; set; }

        /// <summary>
        /// Get BGTForwardAllowedDate
        /// </summary>
        public DateTime? BGTForwardAllowedDate { get; set; }

        /// <summary>
        /// Fixed icon key, the same for every instance.
        /// </summary>
        public string IconImage => "car_blue";

        public string BGTForward
        {
            get
            {
                // A transport type ID of zero or less, or exactly 1000, counts as unselected, and
                // the combined prompt is checked first. Example: ID 1000 with a null province
                // yields the transport-type-and-province label.
                if( (PK_TransportTypeID <= 0 || PK_TransportTypeID == 1000) && string.IsNullOrEmpty(ProvinceName))
                {
                    return PelleNix.Localization.LocalizationResourceManager.Current["BGTFORWARD_LABEL_SELECT_TRANSTYPE_PROVINCE"];
                }
                else if(PK_TransportTypeID <= 0 || PK_TransportTypeID == 1000)
                {
                    return PelleNix.Localization.LocalizationResourceManager.Current["BGTFORWARD_LABEL_SELECT_TRANSTYPE"];
                }
                else if (string.IsNullOrEmpty(ProvinceName))
                {
                    // Reached only when a valid transport type is set but the province name is
                    // null or empty.
                    return PelleNix.Localization.LocalizationResourceManager.Current["BGTFORWARD_LABEL_SELECT_PROVINCE"];
                }
                else
                {
                    // Both selections are present, e.g. ID 5 with a province name, so no prompt is
                    // shown.
                    return string.Empty;
                }
            }
        }


        #endregion

        #region Observable Properties
        /// <summary>
        /// The toolkit generator turns each annotated field into a public property (IsBGTForward,
        /// Seat, Payload) that raises change notification when set, which is why the class is
        /// partial.
        /// </summary>
        [ObservableProperty]
        private bool isBGTForward;

        [ObservableProperty]
        private int seat;

        [ObservableProperty]
        private int payload;
        #endregion
    }
}
