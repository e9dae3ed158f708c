/*
 * Opens the add-or-edit form for a camera channel category. It fetches its view model through
 * ServiceHelpers.GetService, binds it, and hands it the given category. A nonzero
 * ChannelCategoryID means edit mode, which also picks the localized title; only the portrait
 * layout fills the actions area.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Entities.ResponseEntity;
using System;

namespace SylaLor.Core.Features
{
    public class ModifyCameraChannelCategoryPopup : BasePopup
    {
        #region [Fields]
        ModifyCameraChannelCategoryViewModel vm;
        #endregion

        #region [Constructors]
        public ModifyCameraChannelCategoryPopup(CameraChannelCategoryResponse cameraChannelCategory)
        {
            PopupMode = PopupMode.Medium;

            BindingContext = vm = ServiceHelpers.GetService<ModifyCameraChannelCategoryViewModel>();

            vm.SelectedCameraChannelCategory = cameraChannelCategory;
            // ID 0 marks a new category, so ID 7 gives IsUpdate true and the edit title.
            vm.IsUpdate = vm.SelectedCameraChannelCategory.ChannelCategoryID != 0;

            PopupTitle = vm.IsUpdate ? LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_TITLE_EDIT_CHANNEL_CAMERA"] : LocalizationResourceManager.Current[key: "CAMERA_CHANNEL_TITLE_ADD_CHANNEL_CAMERA"];
        }
        #endregion

        protected override void SetupLandscapeLayout()
        {
        }

        protected override void SetupPortraitLayout()
        {
            ActionsPlaceHolder = new ModifyCameraChannelCategoryPortrait();
        }
    }
}
