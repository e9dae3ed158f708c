/*
 * Handles user profile, image upload and settings calls. Each method delegates to an IUserService
 * obtained once from RestServiceFactory when the object is constructed. Arguments are forwarded as
 * given, and the awaited response, possibly null, is returned without inspection.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Service.Service
{
    public class UserService:IUserService
    {
        #region variable
        private readonly IUserService _userService;
        #endregion
        #region contructor
        public UserService() 
        {
            _userService = RestServiceFactory.CreateService<IUserService>();
        }
        #endregion

        #region method

        public async Task<ResponseBase<UserInfoResponse?>?> GetUserInfomation(Guid userID)
        {
            return await _userService.GetUserInfomation(userID);
        }

        /// <summary>
        /// Unlike its siblings, this method has the Async suffix, but it works the same way: one
        /// awaited pass-through call whose response describes the uploaded image file.
        /// </summary>
        public async Task<ResponseBase<ImageFileInfoResponse?>?> UploadImageAsync(UploadImageBase64Request request)
        {
            return await _userService.UploadImageAsync(request);
        }

        public async Task<ResponseBase<bool>?> UpdateUserInfo(UpdateUserInfoRequest request)
        {
            return await _userService.UpdateUserInfo(request);
        }

        public async Task<ResponseBase<bool>?> SetUserSettings(UserSettingsRequest request)
        {
            return await _userService.SetUserSettings(request);
        }

        /// <summary>
        /// Differs from SetUserSettings only in its request type. Both return a nullable
        /// ResponseBase&lt;bool&gt;.
        /// </summary>
        public async Task<ResponseBase<bool>?> SetAdminUserSettings(AdminUserSettingsRequest request)
        {
            return await _userService.SetAdminUserSettings(request);
        }
        #endregion
    }
}
